namespace WpfExt
{
    /// <summary>
    /// The check a numeric field applies before its value is stored: none, greater than zero,
    /// greater than or equal to zero, not zero.
    /// </summary>
    public enum CheckType
    {
        NoCheck, GZero, GEZero, NZero
    }
}
