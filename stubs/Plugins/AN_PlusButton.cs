/*
 * Stand-in for the Android +1 button of the native plugin, not the button itself: it keeps the
 * address, placement and whether it is shown, and counts its refreshes.
 */
using UnityEngine;

public class AN_PlusButton
{
	public readonly string url;
	public bool IsShowing;
	public int refreshes;
	public TextAnchor gravity;
	public int x, y;

	public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation) { this.url = url; }
	public void SetGravity(TextAnchor gravity) { this.gravity = gravity; }
	public void SetPosition(int x, int y) { this.x = x; this.y = y; }
	public void Show() { IsShowing = true; }
	public void Hide() { IsShowing = false; }
	public void Refresh() { refreshes++; }
}
