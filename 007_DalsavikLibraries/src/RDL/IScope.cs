/*
 * Contract for anything that exposes a read-only Name.
 */
namespace Dalsavik.Libraries.RDL
{
    public interface IScope
    {
        string Name {
            get;
        }
    }
}
