/*
 * Draws a draggable wheel texture with IMGUI and exposes its rotation in degrees through the
 * static angle, for other scripts to read.
 */
using UnityEngine;

public class steering : MonoBehaviour
{
    public Vector2 size = new Vector2(128, 128);
    Vector2 pos = new Vector2(0, 0);
    public Texture2D texture;
    Rect rect;
    Vector2 pivot;
    public static float angle = 0;
    bool rotating;
    float initialMouseAngle;
    bool nowLerp;

    void Start()
    {
        UpdateSettings();

    }

    void UpdateSettings()
    {
        pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
        // The rectangle is centred on the object's local x/y, which is used directly as GUI pixel
        // coordinates. The pivot is its centre.
        rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
        pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
    }

    private void OnGUI()
    {
        if (Application.isEditor)
            UpdateSettings();

        Vector2 mousePos = Input.mousePosition;
        // Input uses a bottom-left origin and GUI a top-left one, so y is flipped.
        mousePos.y = Screen.height - mousePos.y;

        if (Input.GetMouseButtonDown(0) && rect.Contains(mousePos))
        {
            Vector2 dir = mousePos - pivot;
            // Stores the grab offset so the wheel doesn't jump. With angle 30° and the mouse at 0
            // rad, the offset is -0.52; dragging to 0.5 rad then gives about 58.6°.
            initialMouseAngle = Mathf.Atan2(dir.y, dir.x) - angle * Mathf.Deg2Rad;
            rotating = true;
        }
        else if (Input.GetMouseButton(0) && rotating)
        {
            Vector2 dir = mousePos - pivot;
            angle = (Mathf.Atan2(dir.y, dir.x) - initialMouseAngle) * Mathf.Rad2Deg;
            print("value of angle" + angle);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Releasing snaps the wheel almost straight.
            angle = 0.1f;
            
            rotating = false;

        }
        
        // The matrix is saved and restored so only this texture is drawn rotated.
        Matrix4x4 matrix = GUI.matrix;
        GUIUtility.RotateAroundPivot(angle, pivot);
        GUI.DrawTexture(rect, texture);
        GUI.matrix = matrix;
    }

    void Update()
    {
       
    }
}
