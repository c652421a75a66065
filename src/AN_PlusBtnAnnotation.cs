/// <summary>
/// Used to show annotation besides G+ button
/// </summary>
public enum AN_PlusBtnAnnotation
{

    /// <summary>
    /// do not show annotation
    /// </summary>
    ANNOTATION_NONE,

    /// <summary>
    /// async load annotation suggestion
    /// </summary>
    ANNOTATION_BUBBLE,

    /// <summary>
    /// async load the app's creator name which will become part of the button's body
    /// </summary>
    ANNOTATION_INLINE
}
