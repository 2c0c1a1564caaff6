/*
 * Letterboxes cameras on screens wider than a target aspect ratio. SetCameraRect narrows every
 * camera except CameraBg and ScreenShot to a centred 16:9 viewport cleared to black, and the other
 * helpers centre a viewport using the ratio from GetScreenWidthFit.
 */
using UnityEngine;

public class AndroidAdapter : MonoBehaviour {
	public static void SetCameraRect() {
		float curRatio = 1f * Screen.width / Screen.height;
		float maxRatio = 16 * 1.0f / 9;
		// This only applies when the screen is wider than 16:9. For example, 2400 by 1080 gives a
		// ratio of 2.22, so 1920 pixels are kept, giving a rect width of 0.8 and an x of 0.1.
		if (curRatio > maxRatio) {
			int keepWidth = (int)(maxRatio * Screen.height);
			float rectWidth = (float)keepWidth / Screen.width;
			float rectX = (1 - rectWidth) / 2;
			Camera[] cameras = Camera.allCameras;
			foreach (var cam in cameras) {
				// The background camera keeps its full-screen rect and only clears to black.
				if (cam.name == "CameraBg") {
					cam.clearFlags = CameraClearFlags.SolidColor;
					cam.backgroundColor = Color.black;
					continue;
				}
				if (cam.name == "ScreenShot") {
					continue;
				}
				Rect r = cam.rect;
				r.width = rectWidth;
				r.x = rectX;
				cam.rect = r;
				cam.clearFlags = CameraClearFlags.SolidColor;
				cam.backgroundColor = Color.black;
			}
		}
	}

	public static bool IsFullScreen() {
		float curRatio = 1f * Screen.width / Screen.height;
		float maxRatio = 16 * 1.0f / 9;
		return curRatio > maxRatio;
	}

	/// <summary>
	/// Screen width scaled to the design height, divided by the design width; a value above 1 means
	/// the screen is wider than the design.
	/// </summary>
	public static float GetScreenWidthFit() {
		float h = Screen.height;
		float w = Screen.width;
		float screenMaxWidth = w * GameShared.s_standardScreenHeight / h;
		return screenMaxWidth / GameShared.s_standardScreenWidth;
	}

	public static void ResetMainCameraRect() {
		float screenMaxWidth = GetScreenWidthFit();
		if (screenMaxWidth > 1) {
			// Centres a viewport 1/fit wide; a fit of 1.25 gives a width of 0.8 and an x of 0.1.
			float rectX = (1 - 1 / screenMaxWidth) / 2;
			Camera.main.rect = new Rect(rectX, 0f, 1 / screenMaxWidth, 1f);
		}
	}

	/// <summary>
	/// Applies the same centring as ResetMainCameraRect to the first Camera found under this
	/// object.
	/// </summary>
	private void Awake() {
		Camera cam = GetComponentInChildren<Camera>();
		if (cam) {
			cam.backgroundColor = Color.black;
			float screenMaxWidth = GetScreenWidthFit();
			if (screenMaxWidth > 1) {
				float rectX = (1 - 1 / screenMaxWidth) / 2;
				cam.rect = new Rect(rectX, 0f, 1 / screenMaxWidth, 1f);
			}
		}
	}
}
