// Stand-in for Unity's event system (UnityEngine.EventSystems): it reports the object the pointer drags, as the host tells it.
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }

	public class PointerEventData
	{
		public GameObject pointerDrag;
	}

	public abstract class BaseInputModule : UIBehaviour { }

	public abstract class PointerInputModule : BaseInputModule
	{
		public const int kMouseLeftId = -1;
		/// <summary>The host's side: the left button's pointer as the host reports it.</summary>
		public static readonly PointerEventData Pointer = new PointerEventData();

		protected PointerEventData GetLastPointerEventData(int id) { return id == kMouseLeftId ? Pointer : null; }
	}

	public class StandaloneInputModule : PointerInputModule { }
}
