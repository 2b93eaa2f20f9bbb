using UnityEngine;

public class ScaleController {

	/// <summary>
	/// A rect laid out for a 1280-wide screen, scaled to the screen's width.
	/// </summary>
	public static Rect scaledRect(float x, float y, float width, float height) {
		float scale = Screen.width / 1280f;
		return new Rect(x * scale, y * scale, width * scale, height * scale);
	}
}
