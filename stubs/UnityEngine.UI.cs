// Stand-in for Unity's UI (UnityEngine.UI): only the members that src/ calls; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour { public Color color = Color.white; }
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic { public string text = string.Empty; }
	public class Image : MaskableGraphic { public Sprite sprite; }
	public class Selectable : UIBehaviour { }
	public class Button : Selectable { }
	public class Scrollbar : Selectable { public float value; }
	public class InputField : Selectable { public string text = string.Empty; }
	public class ScrollRect : UIBehaviour { public bool vertical = true; }
}
