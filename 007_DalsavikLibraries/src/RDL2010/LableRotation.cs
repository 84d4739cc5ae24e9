namespace Dalsavik.Libraries.RDL2010
{
    public enum LableRotation // CA1717 only FlagsAttribute enums should have plural names
    {
        /// <summary>
        /// Rotation choices for labels; None means no rotation.
        /// </summary>
        Rotate90,
        Rotate30,
        Rotate45,
        None
    }
}
