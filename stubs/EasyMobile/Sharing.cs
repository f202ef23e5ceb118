// Stand-in for EasyMobile's Sharing: a screenshot is a blank texture the size of the screen; sharing prints what would be shared.
using UnityEngine;

namespace EasyMobile {
	public static class Sharing {
		public static Texture2D CaptureScreenshot() { return new Texture2D(Screen.width, Screen.height); }

		public static void ShareTexture2D(Texture2D texture, string filename, string message, string subject) {
			string size = texture == null ? "no image" : texture.width + "x" + texture.height + " image";
			Debug.Log("Share: " + size + " \"" + filename + "\", message \"" + message + "\", subject \"" + subject + "\"");
		}
	}
}
