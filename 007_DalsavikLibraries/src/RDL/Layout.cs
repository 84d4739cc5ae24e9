/*
 * Three arrangements, Column, Row or Table, with Column as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Layout
    {
        Column,
        Row,
        Table
    }
}
