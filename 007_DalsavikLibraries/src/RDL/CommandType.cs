/*
 * Three command kinds: plain text, stored procedure or table direct.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum CommandType
    {
        Text,
        StoredProcedure,
        TableDirect
    }
}
