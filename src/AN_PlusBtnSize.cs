/// <summary>
/// Google+ Button Size
/// </summary>
public enum AN_PlusBtnSize
{
    /// <summary>
    /// Values are numbered from 0 in declaration order, so the default value is SIZE_SMALL.
    /// </summary>
    SIZE_SMALL,

    SIZE_MEDIUM,

    SIZE_TALL,

    SIZE_STANDARD

}
