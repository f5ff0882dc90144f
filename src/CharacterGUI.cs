/*
 * Slides a menu panel (GUIR[1]) up from below the screen, lets the player drag sideways between
 * three pages 315 units apart, and slides the panel back down. OpenButton sets animWindowOn.
 * AnimWindowOn then resets the hero previews in CreateMyHero and eases the panel to y 0 before
 * setting etap_AnimWindowOn to 2. Only from then does Update run InputMoveing, which tracks the
 * drag, snaps to a page and swaps the page icons. Escape sets animWindowOff, and AnimWindowOff
 * moves the panel to its hidden y and clears both stage counters and both flags.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CharacterGUI : MonoBehaviour
{
	public JS_PointerEventData PED;

	public CreateMyHero			CreateMyHero;

	public GameObject			mask;

	public List<RectTransform>	GUIR;
	public List<RectTransform>	GUIB;
	public List<RectTransform>	GUITra;
	public List<Image>			GUIG;

	public List<GraphicTarget>	IconOpcion;

	public bool					animWindowOn;
	public bool					animWindowOff;

	public float				TransformX;
	public float				TransformToX;

	public int					InMenuId = 0;

	[HideInInspector]
	public int 					etap_AnimWindowOn = 0;

	private float 				TransformY;
	private float 				StaticTransformY;
	private int 				etap_AnimWindowOff = 0;
	
	public Vector2				InputMousePosition = Vector2.zero;
	public bool					Input = false;

	void Start ()
	{
		// Hidden y is -(GUIR[0] height/2) - (GUIR[2] height/2 + GUIR[2] y); for example, heights
		// 800 and 100 with GUIR[2] at y 0 give -450. The closing stages use the same value.
		GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,GUIR[0].sizeDelta.y/-2.0f-(GUIR[2].sizeDelta.y/2.0f+GUIR[2].localPosition.y),GUIR[1].localPosition.z);
	}
	
	void Update ()
	{
		// When both flags are set, closing runs instead of opening; dragging only starts after the
		// pop-up stage has reached 2.
		if(animWindowOn && !animWindowOff)
			AnimWindowOn();
		
		if(animWindowOn && animWindowOff)
			AnimWindowOff();

		if(animWindowOn && etap_AnimWindowOn==2)
			InputMoveing();

		Optimization();
	}

	void Optimization()
	{
		if(animWindowOn)
			GUIR[1].gameObject.SetActive(true);
		else
			GUIR[1].gameObject.SetActive(false);
	}

	//------- Open -------
	public void OpenButton()
	{
		animWindowOn = true;
	}
	//------- End Open -------

	//------- Animtion -------
	void AnimWindowOn()
	{
		if(etap_AnimWindowOn==0){//Reset

			// The reset drops unconfirmed colour previews. Each mode's IDSelect goes back to its
			// MyCharacterArt entry, so ListMode needs at least MyCharacterArt.Count entries.
			CreateMyHero.TextMode.text = CreateMyHero.ListMode[CreateMyHero.IDMode].Name;//Set Name mode

			for(int i = 0;i<CreateMyHero.MyCharacterArt.Count;i++){//Reset for Art
				CreateMyHero.ListMode[i].IDSelect = CreateMyHero.MyCharacterArt[i];

				for(int j = 0;j<CreateMyHero.ListMode[i].ModeGraphic.Count;j++){
					CreateMyHero.ListMode[i].ModeGraphic[j].color = CreateMyHero.ListMode[i].Colors[CreateMyHero.ListMode[i].IDSelect].color;
				}
			}
			if(CreateMyHero.ImageColor.color!= CreateMyHero.ListMode[CreateMyHero.IDMode].Colors[CreateMyHero.ListMode[CreateMyHero.IDMode].IDSelect].color){//Set color
				CreateMyHero.ImageColor.color = CreateMyHero.ListMode[CreateMyHero.IDMode].Colors[CreateMyHero.ListMode[CreateMyHero.IDMode].IDSelect].color;
			}

			TransformY = GUIR[1].localPosition.y;
			
			GameObject.Find("ManagerGUI").GetComponent<BackIcon>().OnBackGUI(5);

			etap_AnimWindowOn	= 1;//End Reset
		}else if(etap_AnimWindowOn==1){//PopUp
			// TransformY is negative and loses 13.2·deltaTime of itself per frame; from -450 at dt
			// 0.02 the first step gives -331.2. It snaps to 0 once above -0.1.
			TransformY-=TransformY*13.200001f*Time.deltaTime;
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			if(TransformY>-0.1f){
				TransformY = 0.0f;
				GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
				etap_AnimWindowOn	= 2;
			}
		}
	}
	
	void AnimWindowOff()
	{
		if(etap_AnimWindowOff==0){//Reset off
			TransformY = GUIR[1].localPosition.y;
			StaticTransformY = TransformY;
			
			GameObject.Find("ManagerGUI").GetComponent<BackIcon>().OffBackGUI(5);

			etap_AnimWindowOff	= 1;
		}else if(etap_AnimWindowOff==1){//PopUp off
			// The step grows as the panel moves away from where it started; the +0.5 gives it a
			// nonzero first step (0.24 at dt 0.02).
			TransformY-=(StaticTransformY-TransformY+0.5f)*24.0f*Time.deltaTime;
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			if(TransformY<=GUIR[0].sizeDelta.y/-2.0f-(GUIR[2].sizeDelta.y/2.0f+GUIR[2].localPosition.y))
				etap_AnimWindowOff	= 2;
		}else if(etap_AnimWindowOff==2){
			// Snapping to the exact hidden y and zeroing both counters lets the next OpenButton
			// start again from the reset stage.
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,GUIR[0].sizeDelta.y/-2.0f-(GUIR[2].sizeDelta.y/2.0f+GUIR[2].localPosition.y),GUIR[1].localPosition.z);

			etap_AnimWindowOff	= 0;
			etap_AnimWindowOn	= 0;
			animWindowOff	= false;
			animWindowOn	= false;
		}
	}
	//------- End Animation -------

	//------- Input Positin -------
	void InputMoveing()
	{
		// Drag input counts only while PED reports the mask as the dragged object.
		if(PED.PointerDrag==mask){//oczekuj ruchu
			Input = true;
		}else{
			Input = false;
		}


		// The page ranges overlap, so neighbouring pages stay active while sliding: page 0 covers
		// -70..311, page 1 covers 2..626 and page 2 covers 319..700.
		if(TransformX>-70.0f && TransformX<311.0f){
			GUIB[0].gameObject.SetActive(true);
		}else{
			GUIB[0].gameObject.SetActive(false);
		}
		
		if(TransformX>=2.0f && TransformX<626.0f){
			GUIB[1].gameObject.SetActive(true);
		}else{
			GUIB[1].gameObject.SetActive(false);
		}
		
		if(TransformX>=319.0f && TransformX<700.0f){
			GUIB[2].gameObject.SetActive(true);
		}else{
			GUIB[2].gameObject.SetActive(false);
		}

		if(animWindowOn){
			if(UnityEngine.Input.GetKeyDown(KeyCode.Escape) && animWindowOn)
				animWindowOff = true;
			
			// TransformX eases toward TransformToX by 12·deltaTime of the gap per frame.
			TransformX+=(TransformToX-TransformX)*12.0f*Time.deltaTime;
		}

		// Only x is used: the mouse x divided by the panel root's x scale.
		Vector2 mp = new Vector2(UnityEngine.Input.mousePosition.x/GUIR[0].localScale.x,Screen.height-UnityEngine.Input.mousePosition.y);//pozycja myszki
		if(UnityEngine.Input.GetKey(KeyCode.Mouse0)){
			if(Input){
				// Vector2.zero means no earlier sample, so the first held frame only records a
				// position. Dragging left raises TransformToX, which is clamped to -70..700.
				if(InputMousePosition==Vector2.zero)
					InputMousePosition = mp;
				
				
				TransformToX+=(InputMousePosition.x-mp.x);
				InputMousePosition = mp;
				
				if(TransformToX<=-70.0f)
					TransformToX = -70.0f;
				
				if(TransformToX>=700.0f)
					TransformToX = 700.0f;
			}
		}else{
			
			// On release, the page changes once TransformToX is more than 120 past the current
			// page's x; for example, page 0 at 150 goes to page 1 at 315. The clamp keeps the
			// result in 0..2, one page per release.
			if(TransformToX>(InMenuId*315+120))
				InMenuId++;
			else if(TransformToX<(InMenuId*315-120))
				InMenuId--;

			InputMousePosition = Vector2.zero;
			TransformToX = InMenuId*315;

			if(InMenuId==0){
				GUIG[0].sprite = IconOpcion[0].On;
				GUIG[1].sprite = IconOpcion[1].Off;
				GUIG[2].sprite = IconOpcion[2].Off;
			}else if(InMenuId==1){
				GUIG[0].sprite = IconOpcion[0].Off;
				GUIG[1].sprite = IconOpcion[1].On;
				GUIG[2].sprite = IconOpcion[2].Off;
			}else if(InMenuId==2){
				GUIG[0].sprite = IconOpcion[0].Off;
				GUIG[1].sprite = IconOpcion[1].Off;
				GUIG[2].sprite = IconOpcion[2].On;
			}
		}

		// GUITra[1] maps TransformX 0..630 onto -70..70; 315 gives 0.
		GUITra[0].localPosition = new Vector3(TransformX*-1.0f,GUITra[0].localPosition.y,GUITra[0].localPosition.z);
		GUITra[1].localPosition = new Vector3(TransformX*140.0f/630.0f-70.0f,GUITra[1].localPosition.y,GUITra[1].localPosition.z);
	}

	/// <summary>
	/// Jumps straight to a page: InputMoveing then eases TransformX there. Ids other than 0 to 2
	/// leave the icons unchanged.
	/// </summary>
	public void MoveTo(int IdMenu)
	{
		InMenuId = IdMenu;
		TransformToX = InMenuId*315;

		if(InMenuId==0){
			GUIG[0].sprite = IconOpcion[0].On;
			GUIG[1].sprite = IconOpcion[1].Off;
			GUIG[2].sprite = IconOpcion[2].Off;
		}else if(InMenuId==1){
			GUIG[0].sprite = IconOpcion[0].Off;
			GUIG[1].sprite = IconOpcion[1].On;
			GUIG[2].sprite = IconOpcion[2].Off;
		}else if(InMenuId==2){
			GUIG[0].sprite = IconOpcion[0].Off;
			GUIG[1].sprite = IconOpcion[1].Off;
			GUIG[2].sprite = IconOpcion[2].On;
		}

	}
}
