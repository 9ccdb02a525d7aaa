// Stand-in for Unity's UI package (UnityEngine.UI): the two components the menu uses; nothing is drawn.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
	}
}
