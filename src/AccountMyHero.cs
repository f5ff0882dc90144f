using System.Collections; using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AccountMyHero : MonoBehaviour {
	//
	//  прообраз важно иметь его, так как за clickClick не возможно закрепить 
	//  скриот равному самому себе, поэтому BlockClick.cs нужен 
	//  тунель для работы со скриптами других объектов в сценце
	//
	public BackIcon backIcon;
	public BlockClick blockClick;
	//
	//  GUI Система
	//
	//  Rect = List, вторая оболочка для RectTransform
	//  его размер и позицию трансформации невозможно увидеть, только через инспектор
	//  нам нужны эти данные в любой момент
	//
	public List<RectTransform> GUIR;
	public List<InputField>  GUIIF;
	public List<Button>  GUIB;
	public List<Graphic>   GUIG;
	public List<Text>      GUIT;
	public List<Transform> GUITra;
	//
	//  не статичные данные
	//
	public string Heroname;
    public string Username;
	public string Password;
	//
	//  Анимация
	//
	public bool animWindowOn;
	public bool animWindowOff;
	public bool animCreateHero;
	//
	//  переменные для внутреннего использования в анимации
	//
	public int etap_AnimWindowOn;
	private float TransformY;
	private float StaticTransformY;
	private int etap_AnimWindowOff;
	//
	public int etap_AnimCreateHero;

	void Start() {
		//
		//  определить позицию экрана перемещением по
		//  спавна по Y * (высота GUIR[0], в котором
		//  содержит GUIR[2]) + (высота GUIR[2]).y 
		//
		GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, 
		((GUIR[0].sizeDelta.y / -2f) - ((GUIR[2].sizeDelta.y / 2) + (GUIR[2].localPosition.y))), 
		GUIR[1].localPosition.z);
	}

	void Update() {
		// Both flags set means closing; the close routine clears both flags when done, so the
		// opening branch does not run again.
		if(animWindowOn && !animWindowOff) { AnimWindowOn(); }
		if(animWindowOn && animWindowOff) { AnimWindowOff(); }
		if(animCreateHero) { AnimCreateHero(); }
		//
		//  для работы удобно присвоить значиния
		//
		Heroname = GUIIF[0].text;
		Optimization();
	}
	
	void Optimization() {
		// An empty name disables the create button and greys it out, so a hero is never created
		// without a name.
		if(Heroname == string.Empty) {
			GUIB[0].enabled = false;
			GUIG[0].color = new Color32(230, 230, 230, 255);
			GUIT[0].color = new Color32(230, 230, 230, 255);
		}else{
			GUIB[0].enabled = true;
			GUIG[0].color = new Color32(0, 204, 204, 255);
			GUIT[0].color = new Color32(0, 204, 204, 255);
		}
		//
		if(animWindowOn) {
			GUITra[0].gameObject.SetActive(true);
		}else{
			GUITra[0].gameObject.SetActive(false);
		}
	}
	//
	//  после нажатия на кнопку создание героя
	//  запустить анимацию создания
	//
	public void CreateButton() { animCreateHero = true; }
	//
	//  анимация создания нового героя
	//  во время начала создания включить,
	//  чтобы игрок не мог повторно нажать на кнопку
	//  и создать ещё одну папку с аккаунтом
	//
	void AnimCreateHero() {
		// Step 0 writes the whole new profile in a single frame and then moves on, so the save
		// runs only once per creation.
		if(etap_AnimCreateHero == 0) {
			PlayerPrefs.SetInt("NoLoad", 1);
			PlayerPrefs.SetString("HeroName", Heroname);
			PlayerPrefs.SetString("UserName", "guest");
			//
			PlayerPrefs.SetInt("LevelHero", 1);
			PlayerPrefs.SetInt("Money", 0); // Gold

			PlayerPrefs.SetInt("RecordGame", 0);
			PlayerPrefs.SetInt("Round", 0);

			PlayerPrefs.SetFloat("TimeGame", 0);
            PlayerPrefs.SetInt("LastGame", 0);
			PlayerPrefs.SetInt("ExtraLife", 0);
			PlayerPrefs.SetInt("TotalEarnings", 0);

			PlayerPrefs.SetInt("HaveAccount", 1);
			etap_AnimCreateHero = 1;
		}else
		if(etap_AnimCreateHero == 1) {
			// Releases the click blocker and starts closing the window; step 2 waits until the
			// close routine has cleared both window flags.
			blockClick.blockCreateHero = false;
			animWindowOff = true;
			etap_AnimCreateHero = 2;
		}else
		if(etap_AnimCreateHero == 2) {
			if(!animWindowOff && !animWindowOn) {
				GUIG[1].gameObject.SetActive(true);
				etap_AnimCreateHero = 3;
			}
		}else
		if(etap_AnimCreateHero == 3) {
			// Alpha grows by 4 per second, so the overlay is half opaque after about 0.125 s and
			// the text starts fading in then.
			GUIG[1].color += new Color(0, 0, 0, 4) * Time.deltaTime;
			if(GUIG[1].color.a > 0.5f) {
				GUIT[2].color += new Color(0, 0, 0, 4) * Time.deltaTime;
			}
			// Alpha rises above 1 here; the threshold of 3 just keeps the overlay visible for
			// roughly another half second before the next scene loads.
			if(GUIT[2].color.a >= 3) {
				etap_AnimCreateHero = 4;
			}
		}else
		if(etap_AnimCreateHero == 4) {
			// Loads the scene that follows this one in the build order.
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
	//
	//  анимация открытия окна
	//  появления на экране
	//
	void AnimWindowOn() {
		if(etap_AnimWindowOn == 0) {
			// Clears the name when opening, but Update copies the input field's text back on every
			// frame.
			Heroname = string.Empty;
			//
			TransformY = GUIR[1].localPosition.y;
			etap_AnimWindowOn = 1;
		}else
		if(etap_AnimWindowOn == 1) {
			// Eases toward 0 by 13.2 times the remaining offset each second. From -600 at 60 fps,
			// the first step moves by about 132.
			TransformY -= (TransformY * 13.200001f) * Time.deltaTime;
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
			//
			if(TransformY > -0.1f) {
				TransformY = 0;
				GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
				etap_AnimWindowOn = 2;
			}
		}
	}
	
	void AnimWindowOff() {
		if(etap_AnimWindowOff == 0) {
			TransformY = GUIR[1].localPosition.y;
			StaticTransformY = TransformY;
			etap_AnimWindowOff = 1;
		}else
		if(etap_AnimWindowOff == 1) {
			// Speed grows with the distance already travelled plus 0.5, so the window accelerates
			// downward. The 0.5 keeps it from stalling on the first frame, when the distance is
			// still 0.
			TransformY -= (StaticTransformY - TransformY + 0.5f) * 24 * Time.deltaTime;
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
			//
			if(TransformY <= ((GUIR[0].sizeDelta.y / -2f) - ((GUIR[2].sizeDelta.y / 2) + (GUIR[2].localPosition.y)))) {
				etap_AnimWindowOff = 2;
			}
		}else
		if(etap_AnimWindowOff == 2) {
			//
			//  определить позицию экрана перемещением по
			//  спавна по Y * (высота GUIR[0], в котором
			//  содержит GUIR[2]) + (высота GUIR[2]).y 
			//
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, 
			((GUIR[0].sizeDelta.y / -2f) - ((GUIR[2].sizeDelta.y / 2) + (GUIR[2].localPosition.y))), 
			GUIR[1].localPosition.z);
			//
			etap_AnimWindowOff = 0; etap_AnimWindowOn = 0;
			// Clearing both flags is the signal that other scripts poll to know the close has
			// finished.
			animWindowOff = false; animWindowOn = false;
		}
	}
}
