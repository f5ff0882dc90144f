/*
 * While Background is active, each frame copies stored totals from PlayerPrefs into four labels
 * and splits the stored seconds into days, hours, minutes and seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterStatistics : MonoBehaviour
{
	public Text		Round;
	public Text		TheBest;
	public Text		Money;
	public Text		GameTime;

	public GameObject	Background;

	public float		TimeGame;

	void Start ()
	{}
	
	void Update ()
	{
		if(Background.active){
			TimeGame 		= PlayerPrefs.GetFloat("TimeGame");
			// For example, 90061 s gives 1d 1h 1m 1s; the days part is left out when it is zero.
			int days 		= (int)(TimeGame/86400);
			int hours 		= (int)(TimeGame/3600) 	- 	days*24;
			int minutes 	= (int)(TimeGame/60)	- 	days*24*60 - 	hours	* 60;
			int seconds 	= (int)(TimeGame) 		- 	days*24*60*60 - 	hours	* 60*60  -  minutes*60;
			
			
			Round.text 		=	string.Empty + PlayerPrefs.GetInt("Round");
			TheBest.text 	=	string.Empty + PlayerPrefs.GetInt("RecordGame");
			Money.text 		=	string.Empty + PlayerPrefs.GetInt("TotalEarnings") + " $";
						
			if(days>0)
			GameTime.text 	=	days+"d "+hours+"h "+minutes+"m "+seconds+"s";
			else
			GameTime.text 	=	      hours+"h "+minutes+"m "+seconds+"s";
		}
	}
}
