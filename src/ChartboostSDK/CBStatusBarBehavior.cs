/*
 * Choices for handling the status bar during interstitials and more-apps screens. The values run
 * 0, 1, 2 in order, so default(CBStatusBarBehavior) is Ignore.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// Do not hide the status bar during interstitials and more apps. This is primarily meant for debugging and is not recommended for serious use.
        /// </summary>
        Ignore,


        /// <summary>
        /// Only hide the status bar if hardware buttons are present. ie. OS <= 5.5
        /// </summary>
        RespectButtons,


        /// <summary>
        /// Hide the status bar if possible
        /// (recommended)
        /// </summary>
        Respect,
    }
}
