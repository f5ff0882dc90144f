/*
 * Each frame switches two pairs of buy buttons between an on and an off state. One pair is for a
 * 200$ health purchase, available while health is below 3. The other is for a one-time 5000$
 * purchase, marked by ExtraLife in PlayerPrefs. Affordability is read from
 * statisticsManager.money, while each purchase subtracts from the Money pref.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterUpgrading : MonoBehaviour
{
	public StatisticsManager 	statisticsManager;

	public Text				TextButtonOn;
	public Text				TextButtonOn2;
	public Text				TextButtonOff;
	public GameObject			ButtonOn	;
	public GameObject			ButtonOff	;

	public Text				TextButtonOnNext;
	public Text				TextButtonOn2Next;
	public Text				TextButtonOffNext;
	public GameObject			ButtonOnNext	;
	public GameObject			ButtonOffNext	;

	void Start ()
	{}
	
	void Update ()
	{
		// Health is capped at 3 for purchases; at 3 the off button is shown with its own label.
		if(statisticsManager.health<3){
			if(statisticsManager.money < 200){
				TextButtonOff.text = "BRAK FUNDUSZY\n"+"(200$)";
				ButtonOn.SetActive(false);
				ButtonOff.SetActive(true);
			}else{
				TextButtonOn.text 	= "KUP\n"+"(200$)";
				TextButtonOn2.text 	= "KUP\n"+"(200$)";
				ButtonOn.SetActive(true);
				ButtonOff.SetActive(false);
			}
		}else{
			TextButtonOff.text = "WYKORZYSTANO";
			ButtonOn.SetActive(false);
			ButtonOff.SetActive(true);
		}

		if(PlayerPrefs.GetInt("ExtraLife")==0){
			if(statisticsManager.money < 5000){
				TextButtonOffNext.text = "BRAK FUNDUSZY\n"+"(5000$)";
				ButtonOnNext.SetActive(false);
				ButtonOffNext.SetActive(true);
			}else{
				TextButtonOnNext.text 	= "KUP\n"+"(5000$)";
				TextButtonOn2Next.text 	= "KUP\n"+"(5000$)";
				ButtonOnNext.SetActive(true);
				ButtonOffNext.SetActive(false);
			}
		}else{
			TextButtonOffNext.text = "WYKORZYSTANO";
			ButtonOnNext.SetActive(false);
			ButtonOffNext.SetActive(true);
		}
	}

	//button
	public void ButtonBuy()
	{
		// The guards are checked again here, so a click passes only when the same conditions
		// Update tests still hold.
		if(statisticsManager.health<3 && statisticsManager.money>=200){
			PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-200);
			statisticsManager.health++;
		}
	}

	public void ButtonBuyNext()
	{
		// ExtraLife is set to 1 even when no life is added; a life is added only while health is
		// below 2.
		if(statisticsManager.money>=5000){
			PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-5000);
			PlayerPrefs.SetInt("ExtraLife",1);
			if(statisticsManager.health<2)
				statisticsManager.health++;
		}
	}
}
