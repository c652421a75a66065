/// <summary>
/// Toggles between windowed and fullscreen from an on-screen button. Start records the full
/// resolution and a windowed size, and OnGUI switches between them, showing toWin or toFS to match
/// the current mode.
/// </summary>
public class JSwitchFS:UnityEngine.MonoBehaviour
{
public UnityEngine.Texture2D toFS;
public UnityEngine.Texture2D toWin;
int winx,winy,fsx,fsy,refresh;
void Start()
{
UnityEngine.Resolution res=UnityEngine.Screen.currentResolution;
fsx=res.width;fsy=res.height;refresh=res.refreshRate;
winx=UnityEngine.Screen.width;winy=UnityEngine.Screen.height;
if (UnityEngine.Screen.fullScreen)
    {
    // If the game starts fullscreen, Screen.width equals the full width, so a smaller window is
    // derived: 1920x1080 gives 640x480, and 600x500 gives 592x460.
    winx=winx<680?winx-8:640;winy=winy<520?winy-40:480;
    }
}
void OnGUI()
    {
    if (UnityEngine.GUI.Button(new UnityEngine.Rect(16,16+0,34,24),UnityEngine.Screen.fullScreen?toWin:toFS,UnityEngine.GUIStyle.none))
        {
        // Leaving fullscreen reuses the windowed size from Start; entering fullscreen reuses the
        // resolution and refresh rate recorded there.
        if (UnityEngine.Screen.fullScreen) UnityEngine.Screen.SetResolution(winx,winy,false,refresh);
        else UnityEngine.Screen.SetResolution(fsx,fsy,true,refresh);
        }
    }
}
