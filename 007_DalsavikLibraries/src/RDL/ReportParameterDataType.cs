/*
 * Five data types that a report parameter value may take.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum ReportParameterDataType
    {
        Boolean,
        DateTime,
        Integer,
        Float,
        String
    }
}
