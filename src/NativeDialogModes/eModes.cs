/*
 * Native dialog modes, numbered explicitly from 1 so that no member equals 0.
 */
namespace NativeDialogModes
{
    public enum eModes
    {

        WEBVIEW_DIALOG_MODE = 1,

        FAST_APP_SWITCH_SHARE_DIALOG = 2
    }
}
