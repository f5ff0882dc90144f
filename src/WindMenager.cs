using UnityEngine;

public class WindMenager : MonoBehaviour
{
	public Wind		wind;
	public float	strength;
	public float	speed = 1.0f;

	public bool		animOn;
	public bool		animOff;

	void Update ()
	{
		// animOff wins: the wind dies down, then both flags clear for AnimDeathPlayer.
		if(animOff){
			wind.WindInGame = Mathf.MoveTowards(wind.WindInGame,0.0f,speed*Time.deltaTime);
			if(wind.WindInGame==0.0f){
				animOff = false;
				animOn = false;
			}
		}else if(animOn){
			wind.WindInGame = Mathf.MoveTowards(wind.WindInGame,strength,speed*Time.deltaTime);
		}
	}
}
