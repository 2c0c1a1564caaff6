// Stands in for NGUI's UIRoot: the top of a UI whose design height (768 by default) fills the
// screen. It scales itself so that one unit is one design pixel under an orthographic camera of
// size 1, and tells how many design pixels one screen pixel covers.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 768;

    public int activeHeight { get { return manualHeight; } }

    public float pixelSizeAdjustment { get { return (float)activeHeight / Screen.height; } }

    void Awake() { UpdateScale(); }

    void Update() { UpdateScale(); }

    void UpdateScale()
    {
        float size = 2f / activeHeight;
        transform.localScale = new Vector3(size, size, size);
    }
}
