/*
 * Drives a settings window that slides up into view, lets the user swipe horizontally between
 * three pages, and slides back down. Update runs a staged state machine: setting animWindowOn
 * plays the open animation, and only after it reaches stage 2 is drag input handled; setting
 * animWindowOff as well plays the close animation, which clears both flags. While open, a drag on
 * the mask or the scroll area first locks to one axis. Horizontal drags move a target offset that
 * snaps to pages 315 units apart. The highlighted page icon follows that page.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SettingsGUI : MonoBehaviour
{
	public JS_PointerEventData PED;

	public VolumeSettings volumeSettings;
	public LanguageSettings languageSettings;

	public GameObject mask;
	public GameObject scroll;
	public ScrollRect ScrollComponent;
	public Scrollbar ScrollComponentBar;

	public List<RectTransform> GUIB = new List<RectTransform>();
	public List<RectTransform> GUIR = new List<RectTransform>();
	public List<RectTransform> GUITra = new List<RectTransform>();
	public List<Image> GUIG = new List<Image>();
	public List<GraphicTarget> IconOpcion = new List<GraphicTarget>();

	public bool animWindowOn = false;
	public bool animWindowOff = false;

	public float TransformX = 0;
	public float TransformToX = 0;

	public int InMenuId = 0;

	/// <summary>
	/// Open animation stage: 0 captures the start height, 1 eases upward, 2 means fully open and
	/// accepting input.
	/// </summary>
	public int etap_AnimWindowOn = 0;

	float TransformY = 0;
	float StaticTransformY = 0;
	
	int etap_AnimWindowOff = 0;

	/// <summary>
	/// Vector2.zero marks these positions as not yet recorded.
	/// </summary>
	Vector2 InputMousePosition = Vector2.zero;
	Vector2 InputDownMousePosition = Vector2.zero;
	Vector2 MovementMousePosition = Vector2.zero;

	bool XMove = false;
	bool YMove = false;
	bool Input = false;
	
	public float last = 0;
	public float now = 0;
	public float Ron = 0;

	void Start()
	{
		// Parks the window at its hidden height, below the parent's bottom edge. With a parent
		// height of 1000 and GUIR[2] of height 200 at y 300, that is -500 - (100 + 300) = -900.
		GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
	}

	void Update()
	{
		if (animWindowOn && animWindowOff == false) AnimWindowOn();

		if (animWindowOn && animWindowOff) AnimWindowOff();
		
		if (animWindowOn && etap_AnimWindowOn == 2) InputMoveing();

		Optimization();
	}

	void Optimization()
	{
		// The window object is active only while animWindowOn is set, so it disappears on the
		// frame after the close animation clears the flag.
		if (animWindowOn) GUIR[1].gameObject.SetActive(true);
		else GUIR[1].gameObject.SetActive(false);
	}

	public void OpenButton()
	{
		animWindowOn = true;
	}
	
	void AnimWindowOn()
	{
		if (etap_AnimWindowOn == 0)
		{
			TransformY = GUIR[1].localPosition.y;
			
			GameObject.Find("ManagerGUI").GetComponent<BackIcon>().OnBackGUI(6);
			
			etap_AnimWindowOn = 1;
		}
		else if (etap_AnimWindowOn == 1)
		{
			// Exponential ease toward 0: each frame removes 13.2 × deltaTime of the remaining
			// negative height.
			TransformY -= TransformY * 11f * 1.2f * Time.deltaTime;
			
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);

			if (TransformY > -0.1f)
			{
				TransformY = 0;
				GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);

				etap_AnimWindowOn = 2;
			}
		}
	}

	void AnimWindowOff()
	{
		if (etap_AnimWindowOff == 0)
		{
			TransformY = GUIR[1].localPosition.y;
			StaticTransformY = TransformY;
			
			GameObject.Find("ManagerGUI").GetComponent<BackIcon>().OffBackGUI(6);
			
			etap_AnimWindowOff = 1;
		}
		else if (etap_AnimWindowOff == 1)
		{
			// Speed starts at 0.5 × 24 = 12 units per second and grows with the distance already
			// travelled, so the window accelerates downward.
			TransformY -= ((StaticTransformY - TransformY) + 0.5f) * 24f * Time.deltaTime;
			
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
			
			if (TransformY <= GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y))
			{
				etap_AnimWindowOff = 2;
			}
		}
		else if (etap_AnimWindowOff == 2)
		{
			// Snaps to exactly the hidden height that Start uses, since the last step usually
			// overshoots it.
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
			
			etap_AnimWindowOff = 0;
			etap_AnimWindowOn = 0;
			animWindowOff = false;
			animWindowOn = false;
		}
	}

	void InputMoveing()
	{
		// X is divided by the root scale, while Y is only flipped to count from the top edge.
		Vector2 Mouse = new Vector2(UnityEngine.Input.mousePosition.x / GUIR[0].localScale.x, Screen.height - UnityEngine.Input.mousePosition.y);

		if (PED.PointerDrag == mask || PED.PointerDrag == scroll)
		{
			if (InputDownMousePosition == Vector2.zero)
			{
				InputDownMousePosition = Mouse;
			}

			if (XMove == false && YMove == false)
			{
				MovementMousePosition = new Vector2(Mouse.x - InputDownMousePosition.x, Mouse.y - InputDownMousePosition.y);
			
				// A 5-unit sideways move locks the gesture as a page swipe and disables vertical
				// scrolling.
				if (MovementMousePosition.x >= 5f || MovementMousePosition.x <= -5f)
				{
					XMove = true;
					ScrollComponent.vertical = false;
				}
			
				// Vertical locking applies only when the drag started on the scroll area.
				if (PED.PointerDrag == scroll)
				{
					if (MovementMousePosition.y >= 5f || MovementMousePosition.y <= -5f)
					{
						YMove = true;
						ScrollComponent.vertical = true;
					}
				}
			}

			Input = true;
		}
		else
		{	
			if (InputDownMousePosition != Vector2.zero)
			{
				InputDownMousePosition = Vector2.zero;
			}
			if (MovementMousePosition != Vector2.zero)
			{
				MovementMousePosition = Vector2.zero;
			}

			now = ScrollComponentBar.value;
			Ron = last - now;

			// Once the scrollbar value changes by less than 0.0003 between frames, vertical
			// scrolling is switched off until the next vertical lock.
			if (now - last < 0.0003f && now - last > -0.0003f) ScrollComponent.vertical = false;

			last = ScrollComponentBar.value;
			
			XMove = false;
			YMove = false;
			Input = false;
		}

		// Pages sit at offsets 0, 315 and 630. Each is active only while the offset is within
		// reach of it.
		if (TransformX > -70 && TransformX < 311) GUIB[0].gameObject.SetActive(true);
		else GUIB[0].gameObject.SetActive(false);
		
		if (TransformX >= 2 && TransformX < 626) GUIB[1].gameObject.SetActive(true);
		else GUIB[1].gameObject.SetActive(false);
		
		if (TransformX >= 319 && TransformX < 700) GUIB[2].gameObject.SetActive(true);
		else GUIB[2].gameObject.SetActive(false);

		if (animWindowOn)
		{
			if (UnityEngine.Input.GetKeyDown(KeyCode.Escape) && animWindowOn) animWindowOff = true;

			TransformX += (TransformToX - TransformX) * 12f * Time.deltaTime;
		}

		if (UnityEngine.Input.GetKey(KeyCode.Mouse0))
		{
			if (Input) {
				if (InputMousePosition == Vector2.zero)
				{
					InputMousePosition = Mouse;
				}

				// Dragging left increases the target offset, which moves the content forward.
				TransformToX += InputMousePosition.x - Mouse.x;
				InputMousePosition = Mouse;

				if (TransformToX <= -70) TransformToX = -70;
				if (TransformToX >= 700) TransformToX = 700;
			}
		}
		else
		{
			// After release, the page changes by one if the target is more than 120 past the
			// current page. For example, 150 on page 0 exceeds 120, so the window snaps to page 1
			// at 315.
			if (TransformToX > InMenuId * 315 + 120)
			{
				InMenuId++;
			}
			else if (TransformToX < InMenuId * 315 - 120)
			{
				InMenuId--;
			}
			
			InputMousePosition = Vector2.zero;
			
			TransformToX = InMenuId * 315;

			if (InMenuId == 0)
			{
				GUIG[0].sprite = IconOpcion[0].On;
				GUIG[1].sprite = IconOpcion[1].Off;
				GUIG[2].sprite = IconOpcion[2].Off;
			}
			else if (InMenuId == 1)
			{
				GUIG[0].sprite = IconOpcion[0].Off;
				GUIG[1].sprite = IconOpcion[1].On;
				GUIG[2].sprite = IconOpcion[2].Off;
			}
			else if (InMenuId == 2)
			{
				GUIG[0].sprite = IconOpcion[0].Off;
				GUIG[1].sprite = IconOpcion[1].Off;
				GUIG[2].sprite = IconOpcion[2].On;
			}
		}
		
		GUITra[0].localPosition = new Vector3(TransformX * -1, GUITra[0].localPosition.y, GUITra[0].localPosition.z);
		// The indicator maps offsets 0, 315 and 630 to -70, 0 and 70.
		GUITra[1].localPosition = new Vector3(TransformX * 140 / 630 - 70, GUITra[1].localPosition.y, GUITra[1].localPosition.z);
	}



	/// <summary>
	/// Jumps the target to a page without dragging. TransformX then eases there during input
	/// handling.
	/// </summary>
	public void MoveTo(int IdMenu)
	{
		InMenuId = IdMenu;

		TransformToX = InMenuId * 315;
		
		if (InMenuId == 0)
		{
			GUIG[0].sprite = IconOpcion[0].On;
			GUIG[1].sprite = IconOpcion[1].Off;
			GUIG[2].sprite = IconOpcion[2].Off;
		}
		else if (InMenuId == 1)
		{
			GUIG[0].sprite = IconOpcion[0].Off;
			GUIG[1].sprite = IconOpcion[1].On;
			GUIG[2].sprite = IconOpcion[2].Off;
		}
		else if (InMenuId == 2)
		{
			GUIG[0].sprite = IconOpcion[0].Off;
			GUIG[1].sprite = IconOpcion[1].Off;
			GUIG[2].sprite = IconOpcion[2].On;
		}
	}
}

/// <summary>
/// Holds the selected and unselected sprite for one page icon.
/// </summary>
[System.Serializable]
public class GraphicTarget
{
	public Sprite On;
	public Sprite Off;
}
