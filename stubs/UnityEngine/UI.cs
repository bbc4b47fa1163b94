// A plain stand-in for the Unity engine's UI: an image's sprite and colour.
namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}
}
