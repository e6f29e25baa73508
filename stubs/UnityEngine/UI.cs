// Stands in for the Unity engine: the UI components.
namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}

	public class InputField : MonoBehaviour {
		public string text = "";
	}

	public class Slider : MonoBehaviour {
		public float value;
	}

	public class Image : MonoBehaviour {
		public Color color = new Color(1, 1, 1, 1);
	}
}
