/*
 * Lists ten border line styles, with None as the zero value and default.
 */
using System;

namespace Dalsavik.Libraries.RDL
{
    public enum BorderStyleType
    {
        None,
        Dotted,
        Dashed,
        Solid,
        Double,
        Groove,
        Ridge,
        Inset,
        WindowInset,
        Outset
    }
}
