/*
 * Values passed to Helpers.AddProperty; Style passes Optional for every property.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Cardinality // see Helpers.AddProperty
    {
        Optional,
        Required,
        Multiple,
        Any
    }
}
