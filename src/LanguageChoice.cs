using System.Collections; using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LanguageChoice : MonoBehaviour {
	//
	//
	public TlanslationAccount TlanslationAccount;
	//
	//  GUI Система
	//
	//  Rect = List, вторая оболочка для RectTransform
	//  его размер и позицию трансформации невозможно увидеть, только через инспектор
	//  нам нужны эти данные в любой момент
	//
	public List<RectTransform> GUIR;
	public List<Transform>     GUITra;
	public List<Image>         GUIG;
	public List<Text>          GUIT;
	//
	//  Анимация
	//
	public bool animWindowOn;
	public bool animWindowOff;
	//
	//  переменные для внутреннего использования в анимации
	//
	public int etap_AnimWindowOn;
	private float TransformY;
	private float StaticTransformY;
	private int etap_AnimWindowOff;
	//
	//  не статичные данные
	//
	public int IdSelect;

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
		if(animWindowOn && !animWindowOff) { AnimWindowOn(); }
		if(animWindowOn && animWindowOff) { AnimWindowOff(); }
		Optimization();
	}
	
	void Optimization() {
		//
		//  вкл или выкл 2 кружка 
		//
		if(animWindowOn) {
			//
			if(IdSelect == 0) {
				if(GUIT[0].color != new Color32(0, 204, 204, 255)) {
					GUIT[0].color = new Color32(0, 204, 204, 255);
				}
				if(GUIG[0].color != new Color32(255, 255, 255, 255)) {
					GUIG[0].color = new Color32(255, 255, 255, 255);
				}
			}else{
				if(GUIT[0].color != new Color32(128, 128, 128, 255)) {
					GUIT[0].color = new Color32(128, 128, 128, 255);
				}
				if(GUIG[0].color != new Color32(200, 200, 200, 255)) {
					GUIG[0].color = new Color32(200, 200, 200, 255);
				}
			}
			//
			//  вкл или выкл 1 кружка 
			//
			if(IdSelect == 1) {
				if(GUIT[1].color != new Color32(0, 204, 204, 255)) {
					GUIT[1].color = new Color32(0, 204, 204, 255);
				}
				if(GUIG[1].color != new Color32(255, 255, 255, 255)) {
					GUIG[1].color = new Color32(255, 255, 255, 255);
				}
			}else{
				if(GUIT[1].color != new Color32(128, 128, 128, 255)) {
					GUIT[1].color = new Color32(128, 128, 128, 255);
				}
				if(GUIG[1].color != new Color32(200, 200, 200, 255)) {
					GUIG[1].color = new Color32(200, 200, 200, 255);
				}
			}
		}
		//
		//
		if(animWindowOn) {
			GUITra[0].gameObject.SetActive(true);
		}else{
			GUITra[0].gameObject.SetActive(false);
		}
	}
	//
	//  анимация открытия окна
	//  появления на экране
	//
	void AnimWindowOn() {
		if(etap_AnimWindowOn == 0) {
			TransformY = GUIR[1].localPosition.y;
			etap_AnimWindowOn = 1;
		}else
		if(etap_AnimWindowOn == 1) {
			// Eases upward to y = 0 and snaps once within 0.1, the same as the other windows.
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
			// Accelerating slide down to the hidden position, then clears both flags.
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
			animWindowOff = false; animWindowOn = false;
		}
	}
	//
	//
	public void LanguageButton(int id) {
		// A second click on the option that is already selected confirms it: it saves the
		// language, marks the choice as made and closes the window.
		if(IdSelect == id) {
			if(id == 0) {
				PlayerPrefs.SetInt("Language", 0);
			}else 
			if(id == 1) {
				PlayerPrefs.SetInt("Language", 1);
			}
			PlayerPrefs.SetInt("LanguageChoice", 1);
			//
			animWindowOff = true;
			TlanslationAccount.enabled = true;
		}
		//
		//  проверка на клик 
		//  срабатывает только тогда когда клик через 1 калик будет
		//
		if(IdSelect != id) {
			if(id == 0) {
				PlayerPrefs.SetInt("Language", 0);
			}else 
			if(id == 1) {
				PlayerPrefs.SetInt("Language", 1);
			}

			GUITra[1].gameObject.SetActive(false);
			GUITra[2].gameObject.SetActive(true);

			TlanslationAccount.enabled = true;
		}
		// Updated last, so the checks above compare against the previous selection.
		IdSelect = id;
	}
}
