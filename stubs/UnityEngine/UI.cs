// Stand-in for Unity's UI and event system, which are not rebuilt: only the members that the
// scripts, the example and the tests call. Presses reach a button when its handler is called.
namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}

namespace UnityEngine.EventSystems {
	public class UIBehaviour : MonoBehaviour {
	}

	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}

	public interface IPointerExitHandler {
		void OnPointerExit (PointerEventData eventData);
	}
}
