/*
 * Origin kinds, External, Embedded or Database, with External as zero.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Source
    {
        External,
        Embedded,
        Database
    }
}
