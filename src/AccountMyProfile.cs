using System.Collections; using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AccountMyProfile : MonoBehaviour {
	//
	//  прообраз важно иметь его, так как за clickClick не возможно закрепить 
	//  скриот равному самому себе, поэтому BlockClick.cs нужен 
	//  тунель для работы со скриптами других объектов в сценце
	//
	public BlockClick blockClick;
	public AccountChoice accountChoice;
	public AccountMyHero accountMyHero;
	//
	//  GUI Система
	//
	//  Rect = List, вторая оболочка для RectTransform
	//  его размер и позицию трансформации невозможно увидеть, только через инспектор
	//  нам нужны эти данные в любой момент
	//
	public List<RectTransform> GUIR;
	public List<Text>         GUIT;
	public List<Transform>    GUITra;
	public List<Graphic>      GUIG;
	//
	//  не статичные данные
	//
	public string UserName;
	public string HeroName;
	//
	//  Анимация
	//
	public bool animWindowOn;
	public bool animWindowOff;
	public bool animLogin;
	public bool animLogout;
	//
	//  переменные для внутреннего использования в анимации
	//
	public int etap_AnimLogout;
	public int etap_AnimLogin;
	public int etap_AnimWindowOn;
	private float TransformY;
	private float StaticTransformY;
	private int etap_AnimWindowOff;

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
		// Same window state machine as AccountMyHero: both flags set means the window is closing.
		if(animWindowOn && !animWindowOff) { AnimWindowOn(); }
		if(animWindowOn && animWindowOff) { AnimWindowOff(); }
		if(animLogin) { AnimLogin(); }
		if(animLogout) { AnimLogout(); }
		Optimization();
	}

	void Optimization() {
		if(animWindowOn) {
			GUITra[0].gameObject.SetActive(true);
		}else{
			GUITra[0].gameObject.SetActive(false);
		}
		//
		GUIT[0].text = HeroName;
		GUIT[1].text = "@"+ UserName;
	}
	//
	//  нажал на кнопку вызывает анимацию перехода на следующую сцену
	//  после загрузки сцены открывается полная информация об аккаунте
	//
	public void LoginButton() { animLogin = true; }
	//
	//  нажал на кнопку вызывает анимацию выхода из аккаунта
	//  после неё открывается выбор аккаунта
	//
	public void LogOutButton() { animLogout = true; }
	//
	//  анимация выхода из аккаунта
	//
	void AnimLogout() { 
		if(etap_AnimLogout == 0) {
			animWindowOff = true;
			etap_AnimLogout = 1;
		}else
		if(etap_AnimLogout == 1) {
			// Account flags are cleared only after the window has fully closed, and then the
			// account choice window is opened.
			if(!animWindowOff) {
				PlayerPrefs.SetInt("NewLoad", 0);
				PlayerPrefs.SetInt("HaveAccount", 0);
				etap_AnimLogout = 2;
			}
		}else
		if(etap_AnimLogout == 2) {
			accountChoice.animWindowOn = true;
			// etap_AnimLogout is never reset here, so a second logout in the same scene skips
			// straight to step 2.
			animLogout = false;
		}
	}
	//
	void AnimLogin() { 
		if(etap_AnimLogin == 0) {
			animWindowOff = true;
			etap_AnimLogin = 1;
		}else
		if(etap_AnimLogin == 1) {
			// Waits for the close routine to clear both window flags before fading in the overlay.
			if(!animWindowOff && !animWindowOn) {
				GUIG[0].gameObject.SetActive(true);
				etap_AnimLogin = 2;
			}
		}else
		if(etap_AnimLogin == 2) {
			// Same fade as hero creation: the text starts at overlay alpha 0.5, and the next scene
			// loads once the text alpha reaches 3.
			GUIG[0].color += new Color(0, 0, 0, 4) * Time.deltaTime;
			if(GUIG[0].color.a > 0.5f) {
				GUIT[2].color += new Color(0, 0, 0, 4) * Time.deltaTime;
			}
			if(GUIT[2].color.a >= 3) {
				etap_AnimLogin = 3;
			}
		}else
		if(etap_AnimLogin == 3) {
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
	//
	//  анимация открытия окна
	//  появления на экране
	//
	void AnimWindowOn() {
		if(etap_AnimWindowOn == 0) {
			//
			//  определить информацию об аккаунте
			//  перепросмотреть её в любое время сейчас можно
			//  И легко добавить функцию изменения информации
			//
			HeroName = PlayerPrefs.GetString("HeroName");
			UserName = PlayerPrefs.GetString("UserName");
			//
			TransformY = GUIR[1].localPosition.y;
			etap_AnimWindowOn = 1;
		}else
		if(etap_AnimWindowOn == 1) {
			// Same easing toward y = 0 as in AccountMyHero, snapping to 0 within 0.1.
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
			// Accelerating fall to the hidden position, which is then set exactly in step 2.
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
			// Both flags cleared: AnimLogout and AnimLogin wait for this.
			animWindowOff = false; animWindowOn = false;
		}
	}
}
