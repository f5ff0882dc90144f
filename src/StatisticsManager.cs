using UnityEngine;

public class StatisticsManager : MonoBehaviour
{
	public int		health;
	public int		money;
	public bool		Remove;

	void Start ()
	{
		// The one-time extra life bought in CharacterUpgrading adds to every round's lives.
		health += PlayerPrefs.GetInt("ExtraLife");
	}

	void Update ()
	{
		money = PlayerPrefs.GetInt("Money");

		// AnimDeathPlayer asks for one life to be taken.
		if(Remove){
			health--;
			Remove = false;
		}
	}
}
