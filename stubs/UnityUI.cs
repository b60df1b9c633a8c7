// Stand-in for Unity's UI and event-system types (UnityEngine.UI, UnityEngine.EventSystems): plain
// values, nothing is drawn.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
		public int fontSize = 14;
	}
	public class Slider : Behaviour {
		public float value;
	}
	public class Image : Behaviour { }
}

namespace UnityEngine.EventSystems {
	public class BaseEventData { }
}
