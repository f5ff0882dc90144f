/*
 * Keeps a colour choice per hero mode. ListMode holds each mode's colour options and the browsed
 * index IDSelect, MyCharacterArt holds the committed index, and the PlayerMode graphics show the
 * committed colour. Browsing buttons only change IDSelect, the ListMode preview graphics and
 * ImageColor. ButtonChooseBuy commits the browsed colour, buying it first if needed, and stores
 * LM[i].ID, LM[i].C[j].B and MCA[i] in PlayerPrefs. Update labels and toggles the action button
 * from ownership and money.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class CreateMyHero : MonoBehaviour
{
	public StatisticsManager 		  statisticsManager;
	public List<DataListMode>  		  ListMode;
	public List<PlayerMode>			  PlayerMode;

	public Text						  TextMode;
	public Text						  TextButtonOn;
	public Text						  TextButtonOn2;
	public Text						  TextButtonOff;
	public Image					  ImageColor;
	public int		  				  IDMode;
	public GameObject				  ButtonOn;
	public GameObject				  ButtonOff;

	public List<int>				  MyCharacterArt;

	void Start ()
	{
		// Order matters: RestesSave zeroes the keys and clears NoLoad, so Load then reads those
		// zeros.
		RestesSave();
		Load();
	}
	
	void Update ()
	{
		// The action button is enabled when the browsed colour is owned, or when it is not owned
		// and money covers its price.
		if((!ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY && statisticsManager.money>=ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].Price) || ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY){

			if(ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY && MyCharacterArt[IDMode]!=ListMode[IDMode].IDSelect){
				TextButtonOn.text 	= TlanslationGame.T("WYBIERZ",103);
				TextButtonOn2.text 	= TlanslationGame.T("WYBIERZ",103);
			}else if(ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY && MyCharacterArt[IDMode]==ListMode[IDMode].IDSelect){
				TextButtonOn.text 	= TlanslationGame.T("WYBRANO",102);
				TextButtonOn2.text 	= TlanslationGame.T("WYBRANO",102);
			}else{
				TextButtonOn.text 	= TlanslationGame.T("KUP",105)+"\n"+"("+ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].Price+"$)";
				TextButtonOn2.text 	= TlanslationGame.T("KUP",105)+"\n"+"("+ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].Price+"$)";
			}

			ButtonOn.SetActive(true);
			ButtonOff.SetActive(false);
		}else if(statisticsManager.money<ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].Price){
			if(statisticsManager.money < ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].Price)
				TextButtonOff.text = TlanslationGame.T("BRAK FUNDUSZY",104)+"\n"+"("+ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].Price+"$)";
			ButtonOn.SetActive(false);
			ButtonOff.SetActive(true);
		}
	}

	//Buton
	public void ButtonChooseBuy()
	{
		// Choosing a colour that is already owned commits and stores it without touching money.
		if( ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY && MyCharacterArt[IDMode]!= ListMode[IDMode].IDSelect){
			//wybierz
			MyCharacterArt[IDMode] = ListMode[IDMode].IDSelect;
			
			PlayerPrefs.SetInt("LM["+IDMode+"].ID",ListMode[IDMode].IDSelect);
			PlayerPrefs.SetInt("LM["+IDMode+"].C["+ListMode[IDMode].IDSelect+"].B",Convert.ToInt32(ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY));
			PlayerPrefs.SetInt("MCA["+IDMode+"]",MyCharacterArt[IDMode]);
			
			for(int i = 0;i<PlayerMode[IDMode].ModeGraphic.Count;i++){
				PlayerMode[IDMode].ModeGraphic[i].color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
			}
		}else if((!ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY)||(ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY && MyCharacterArt[IDMode]!= ListMode[IDMode].IDSelect)){
			//kup
			MyCharacterArt[IDMode] = ListMode[IDMode].IDSelect;
			ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY = true;
			// The price is subtracted from the Money pref.
			PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].Price);
			
			PlayerPrefs.SetInt("LM["+IDMode+"].ID",ListMode[IDMode].IDSelect);
			PlayerPrefs.SetInt("LM["+IDMode+"].C["+ListMode[IDMode].IDSelect+"].B",Convert.ToInt32(ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].BUY));
			PlayerPrefs.SetInt("MCA["+IDMode+"]",MyCharacterArt[IDMode]);
			
			for(int i = 0;i<PlayerMode[IDMode].ModeGraphic.Count;i++){
				PlayerMode[IDMode].ModeGraphic[i].color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
			}
		}
	}


	public void ButtonModeNext()
	{
		// The index wraps from the last mode back to 0; ButtonModeBack wraps the other way.
		IDMode++;
		if(IDMode>ListMode.Count-1)
			IDMode=0;

		TextMode.text = ListMode[IDMode].Name;

		if(ImageColor.color!= ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color){
			ImageColor.color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
		}
		
		// Switching mode discards unconfirmed previews in every mode by resetting IDSelect to the
		// committed index.
		for(int i = 0;i<MyCharacterArt.Count;i++){
			
			ListMode[i].IDSelect = MyCharacterArt[i];

			for(int j = 0;j<ListMode[i].ModeGraphic.Count;j++){
				ListMode[i].ModeGraphic[j].color = ListMode[i].Colors[ListMode[i].IDSelect].color;
			}

		}
	}

	public void ButtonModeBack()
	{
		IDMode--;
		if(IDMode<0)
			IDMode=ListMode.Count-1;

		TextMode.text = ListMode[IDMode].Name;

		if(ImageColor.color!= ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color){
			ImageColor.color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
		}

		for(int i = 0;i<MyCharacterArt.Count;i++){
			
			ListMode[i].IDSelect = MyCharacterArt[i];
			
			for(int j = 0;j<ListMode[i].ModeGraphic.Count;j++){
				ListMode[i].ModeGraphic[j].color = ListMode[i].Colors[ListMode[i].IDSelect].color;
			}
			
		}
	}

	public void ButtonModeColorNext()
	{
		// Wraps within the mode's colours and updates only the preview graphics and ImageColor;
		// PlayerMode keeps the committed colour.
		ListMode[IDMode].IDSelect++;

		if(ListMode[IDMode].IDSelect>ListMode[IDMode].Colors.Count-1)
			ListMode[IDMode].IDSelect=0;

		for(int j = 0;j<ListMode[IDMode].ModeGraphic.Count;j++){
			ListMode[IDMode].ModeGraphic[j].color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
		}

		if(ImageColor.color!= ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color){
			ImageColor.color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
		}
	}
	
	public void ButtonModeColorBack()
	{
		ListMode[IDMode].IDSelect--;
		
		if(ListMode[IDMode].IDSelect<0)
			ListMode[IDMode].IDSelect=ListMode[IDMode].Colors.Count-1;
		
		for(int j = 0;j<ListMode[IDMode].ModeGraphic.Count;j++){
			ListMode[IDMode].ModeGraphic[j].color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
		}
		
		if(ImageColor.color!= ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color){
			ImageColor.color = ListMode[IDMode].Colors[ListMode[IDMode].IDSelect].color;
		}
	}

	void Load()
	{
		// PlayerPrefs.GetInt returns 0 for missing keys, so a fresh save selects colour 0
		// everywhere.
		if(PlayerPrefs.GetInt("NoLoad")==0){

			for(int i = 0;i<ListMode.Count;i++){
				ListMode[i].IDSelect = PlayerPrefs.GetInt("LM["+i+"].ID");

				// j starts at 1, so colour 0's ownership keeps its inspector value and is never
				// stored.
				for(int j = 1;j<ListMode[i].Colors.Count;j++){
					ListMode[i].Colors[j].BUY = Convert.ToBoolean(PlayerPrefs.GetInt("LM["+i+"].C["+j+"].B"));
				}
			}

			for(int i = 0;i<MyCharacterArt.Count;i++){
				MyCharacterArt[i] = PlayerPrefs.GetInt("MCA["+i+"]");
			}

			for(int i = 0;i<MyCharacterArt.Count;i++){

				ListMode[i].IDSelect = MyCharacterArt[i];
				
				for(int j = 0;j<ListMode[i].ModeGraphic.Count;j++){
					ListMode[i].ModeGraphic[j].color = ListMode[i].Colors[ListMode[i].IDSelect].color;
				}
				
			}

			//PlayerMode
			for(int i = 0;i<MyCharacterArt.Count;i++){

				// MyCharacterArt.Count indexes ListMode and PlayerMode, so both lists need at
				// least that many entries.
				for(int j = 0;j<PlayerMode[i].ModeGraphic.Count;j++){
					PlayerMode[i].ModeGraphic[j].color = ListMode[i].Colors[ListMode[i].IDSelect].color;
				}
				
			}

		}
	}

	void RestesSave()
	{
		// Writes zeros to the same keys Load reads, then clears NoLoad so the reset runs once.
		if(PlayerPrefs.GetInt("NoLoad")==1){
			
			for(int i = 0;i<ListMode.Count;i++){
				PlayerPrefs.SetInt("LM["+i+"].ID",0);

				for(int j = 1;j<ListMode[i].Colors.Count;j++){
					PlayerPrefs.SetInt("LM["+i+"].C["+j+"].B",0);
				}
			}

			for(int i = 0;i<MyCharacterArt.Count;i++){
				PlayerPrefs.SetInt("MCA["+i+"]",0);
			}

			PlayerPrefs.SetInt("NoLoad",0);
		}
	}
}

/// <summary>
/// Serializable so each mode's name, colours and graphics can be set in the inspector.
/// </summary>
[Serializable]
public class DataListMode{
	public string			Name;
	public int			IDSelect;
	public List<AllColorBUY>	Colors;
	public List<Image>		ModeGraphic;
}
