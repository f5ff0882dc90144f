/*
 * Each Update copies the left-button pointer's drag object, or null, into PointerDrag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JS_PointerEventData : StandaloneInputModule
{
	public GameObject	PointerDrag;

	void Update ()
	{
		PointerEventData data = GetLastPointerEventData(kMouseLeftId);
		PointerDrag = data != null ? data.pointerDrag : null;
	}
}
