using System.Collections; using System.Collections.Generic;
using UnityEngine; using UnityEngine.UI;

public class BackIcon : MonoBehaviour {
	//
	//  прообраз важно иметь его, так как за clickClick не возможно закрепить 
	//  скриот равному самому себе, поэтому BlockClick.cs нужен 
	//  тунель для работы со скриптами других объектов в сценце
	//
	public AccountChoice      accountChoice;
	public AccountMyHero      accountMyHero;
	public AccountMyProfile   accountMyProfile;
	public CharacterGUI       CharacterGUI;
	public SettingsGUI        SettingsGUI;
	//
	//  GUI Система
	//
	public List<Graphic>   GUIG;
	public List<Transform> GUITra;
	//
	//  обязательно переменная, важна для работы окна 
	//  когда переменная равна N'ой переменной
	//  начинается другой функционал и действия с другой страницей
	//  
	public int MenuID;
	//
	//  анимация на перемещение окна
	//  Появление
	//
	public bool animBackOn;
	public bool animBackOff;
	//
	//  Триггер Кнопка Back
	//
	public bool buttonBack;
	//
	//  не удалять сообщение 
	//  сообщениия после Success Messeng
	//  false
	//
	public bool DontDeleteMesseng;
	public int etap_AnimBackOn;
	private int etap_AnimBackOff;
	public int etap;

	void Update() {
		//
		//  когда нажимают кнопку Back
		//  плавное появление на экране главного меню
		//  в зависимости от нашего MenuID
		//
		if(animBackOn && !animBackOff) { AnimBackOn(); }
		//
		//  когда нажимают кнопку Back
		//  плавное закрытие нашего меню
		//  в зависимости от нашего MenuID
		//
		if(animBackOn && animBackOff) { AnimBackOff(); }
		//
		//  До тех пор пока не будет == 2, действие не закончена
		//  заджисываем ButtonBack > 0
		//
		if(buttonBack) { ButtonBack(); }
		//
		Optimization();
	}

	void Optimization() {
		// Escape works only once the icon is fully shown and not fading out, matching the click
		// path in BackButton.
		if(GUIG[0].color.a >= 1 && Input.GetKeyDown(KeyCode.Escape) && !animBackOff) {
			buttonBack = true;
		}
		//
		if(GUIG[0].color.a > 0) {
			GUITra[0].gameObject.SetActive(true);
		}else{
			GUITra[0].gameObject.SetActive(false);
		}
	}
	//
	//  когда кликают по кнопке Back
	//
	public void BackButton() {
		if(!animBackOff) {
			buttonBack = true;
		}
	}
	//
	//  кнопка BackButton которая работает на кликах
	//  будет плавно редактировать и появляться на 
	//  экране меню с выбора героя
	//
	void AnimBackOn() {
		if(etap_AnimBackOn == 0) {
			// Fades in at 6 alpha per second, about 0.17 s, and is clamped to exactly 1.
			GUIG[0].color += new Color(0, 0, 0, 6) * Time.deltaTime;
			if(GUIG[0].color.a >= 1) {
				GUIG[0].color = new Color(GUIG[0].color.r, GUIG[0].color.g, GUIG[0].color.b, 1);
				//
				etap_AnimBackOn = 1;
			}
		}
	}
	//
	//  кнопки типо идти назад работает на кликах
	//  именно здесь работу превидит
	//
	void AnimBackOff() {
		if(etap_AnimBackOff == 0) {
			// Fades out at the same rate, is clamped to 0, and on the next frame resets both flags
			// so the icon can be shown again.
			GUIG[0].color -= new Color(0, 0, 0, 6) * Time.deltaTime;
			if(GUIG[0].color.a <= 0) {
				GUIG[0].color = new Color(GUIG[0].color.r, GUIG[0].color.g, GUIG[0].color.b, 0);
				//
				etap_AnimBackOff = 1;
			}
		}else
		if(etap_AnimBackOff == 1) {
			etap_AnimBackOn = 0; etap_AnimBackOff = 0; 
			animBackOn = false; animBackOff = false;
		}
	}
	//
	//  при обращении к окну назад
	//  MenuID указывает куда идти и важно как нас точно определить
	//  какое даём окно
	//
	public void OnBackGUI(int idProgramerButton) {
		MenuID = idProgramerButton;
		// Shows the icon and records which window a Back press should close.
		animBackOn = true; animBackOff = false;
		etap = 0;
	}
	//
	//  идти на окно назад
	//  и закрыть последнее окно
	//
	public void OffBackGUI(int idProgramerButton) {
		MenuID = idProgramerButton;
		// Starts the fade-out and cancels any Back sequence that is running, so ButtonBack stops
		// calling itself.
		animBackOn = true; animBackOff = true;
		buttonBack = false;
		etap = 0;
	}
	//
	//  меняем информацию страницы
	//
	public void StaticBackGUI(int idProgramerButton) {
		MenuID = idProgramerButton;
		// Changes the target without fading the icon and ends the current Back sequence.
		DontDeleteMesseng = false; 
		buttonBack = false;
		etap = 0;
	}
	//
	//
	//  нужные действие стоит задать здесь
	//  с учётом ID
	//
	void ButtonBack() {
		//
		//  определить ID для кликов
		//  работа уже происходит там
		//
		if(MenuID == 2) {
			if(etap == 0) {
				accountMyHero.animWindowOff = true;
				etap = 1;
			}else
			if(etap == 1) {
				if(!accountMyHero.animWindowOff && !accountMyHero.animWindowOn) {
					etap = 2;
				}
			}else
			if(etap == 2) {
				accountChoice.animWindowOn = true;
				// Hides the icon only after the account choice window has been told to open.
				OffBackGUI (0);
			}
		}else

		if(MenuID == 3) {
				OffBackGUI (0);
		}else
		//
		//  From CreateHero back Choice account
		// 
		if(MenuID == 4) {
			if(etap == 0) {
				accountMyHero.animWindowOff = true;
				etap = 1;
			}else
			if(etap == 1) {
				if(!accountMyHero.animWindowOff && !accountMyHero.animWindowOn) {
					etap = 2;
				}
			}else
			if(etap == 2) {
				// Leaves the icon visible and retargets to MenuID 1, which this method does not
				// handle, so a later Back press does nothing here.
				StaticBackGUI(1);
			}
		}else
		if(MenuID == 5) {
			if(etap == 0) {
				CharacterGUI.animWindowOff = true;
				etap = 1;
			}else
			if(etap == 1) {
				if(!CharacterGUI.animWindowOff && !CharacterGUI.animWindowOn) {
					etap = 2;
				}
			}else
			if(etap == 2) {
				StaticBackGUI(0);
			}
		}else
		if(MenuID == 6) {
			if(etap == 0) {
				SettingsGUI.animWindowOff = true;
				etap = 1;
			}else
			if(etap == 1) {
				if(!SettingsGUI.animWindowOff && !SettingsGUI.animWindowOn) {
					etap = 2;
				}
			}else
			if(etap == 2) {
				StaticBackGUI(0);
			}
		}
	}
}
