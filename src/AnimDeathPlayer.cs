/*
 * Runs two per-frame fades over the screen and a staged death sequence, driven by the animStart
 * and animDeath flags. SGUI makes GUI calls, so it has to be called during a GUI pass; it draws
 * the boxes GUIR[1] and GUIR[2] tinted by GUIC[1] and GUIC[2] while either flag is set. AnimDeath
 * advances through etap 0 to 4. In order, it flashes GUIC[1] in, updates the health state, waits
 * on WindMenager.animOff and fades the flash out. If health is gone, it then tilts the player,
 * slows Time.timeScale, fades GUIC[2] to opaque, stores the record and reloads the scene.
 * AnimStart fades GUIC[2] back out after half a second.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimDeathPlayer : MonoBehaviour
{
	public WindMenager		WindMenager;

	public RotacjaAllinOne	 Rotations;
	public StatisticsManager statisticsManager;
	public PlayerMovement	 playerMovement;
	public PlayerPoints		 playerPoints;

	public List<Rect>		 GUIR;
	public List<GUIStyle> 	 GUIS;
	public List<Color>		 GUIC;

	public bool				 animStart;
	public bool				 animDeath;

	private float 			 rot;
	private float			 time;
	private float 			 scale;

	public int  			 etap;
	private float			 timeOn;
	
	void Start ()
	{
		// The sizes are taken once, from the screen size at Start.
		GUIR[0] = new Rect(0.0f,0.0f,Screen.width,Screen.height);
		GUIR[1] = new Rect(0.0f,0.0f,Screen.width,Screen.height);
		GUIR[2] = new Rect(0.0f,0.0f,Screen.width,Screen.height);
		// rot is the tilt offset that stage 2 decays, time is stage 2's length in seconds, and
		// scale is where stage 3's time-scale ramp starts.
		rot		= 90.0f;
		time	= 0.5f;
		scale	= 1.0f;
	}
	
	void Update ()
	{
		if(animDeath)
			AnimDeath();

		if(animStart)
			AnimStart();
	}

	public void SGUI()
	{
		if(animDeath || animStart){
			GUI.BeginGroup(GUIR[0]);
			Window();
			GUI.EndGroup();
		}
	}

	void Window()
	{
		GUI.BringWindowToFront(99);
		
		GUI.backgroundColor = GUIC[1];
		GUI.Box(GUIR[1],string.Empty,GUIS[1]);

		GUI.backgroundColor = GUIC[2];
		GUI.Box(GUIR[2],string.Empty,GUIS[2]);
	}

	void AnimDeath()
	{
		if(etap==0){
			// At 9 alpha per second the flash is opaque in about 0.11 s.
			GUIC[1]+=new Color(0.0f,0.0f,0.0f,9.0f*Time.deltaTime);//Color GUI czarne pas
			if(GUIC[1].a>=1.0f){
				GUIC[1] = new Color(1.0f,1.0f,1.0f,1.0f);

				// Remove is raised only while health is above zero; animOff is raised only when
				// health is exactly 1, and stage 1 then holds until animOff is cleared.
				if(statisticsManager.health>0)
					statisticsManager.Remove = true;

				if(statisticsManager.health==1)
					WindMenager.animOff = true;

				etap = 1;
			}
		}else if(etap==1){
			if(!WindMenager.animOff){
				GUIC[1]-=new Color(0.0f,0.0f,0.0f,9.0f*Time.deltaTime);//Color GUI czarne pas
				if(GUIC[1].a<=0.0f){
					GUIC[1] = new Color(1.0f,1.0f,1.0f,0.0f);

					// Health is read again once the fade ends: if any is left, the sequence resets
					// for the next death; otherwise the tilt starts.
					if(statisticsManager.health>0){
						etap = 0;
						animDeath = false;
					}else{
						Rotations.Rotations[0].enabled = false;
						playerMovement.SpeedV = -6.0f;
						etap = 2;
					}
				}
			}
		}else if(etap==2){
			// The z angle is 270+rot, so it eases from 360 toward 270 as rot loses 3·deltaTime of
			// itself each frame.
			rot-=rot*3.0f*Time.deltaTime;

			playerMovement.gameObject.transform.eulerAngles = new Vector3(0,0,360-(90-rot));

			time-=1.0f*Time.deltaTime;
			if(time<=0.0f)
				etap = 3;
		}else if(etap==3){
			// Time.deltaTime is scaled by timeScale, so the ramp slows as it goes; the black fade
			// starts once scale reaches 0.3.
			Time.timeScale = scale;
			scale-=scale*1.0f*Time.deltaTime;
			if(scale<=0.3f){
				GUIC[2]+=new Color(0.0f,0.0f,0.0f,15.0f*Time.deltaTime);//Color GUI czarne
				if(GUIC[2].a>=1.0f){
					GUIC[2] = new Color(GUIC[2].r,GUIC[2].g,GUIC[2].b,1.0f);
					etap = 4;
				}
			}
		}else if(etap==4){
			// timeScale is global and stays set across scene loads, so it is restored before
			// reloading.
			if(Time.timeScale!=1.0f)
				Time.timeScale = 1.0f;

			// Record is 1 only when the new score strictly beats the stored best; a tie stores 0.
			if(playerPoints.point>PlayerPrefs.GetInt("RecordGame")){
				PlayerPrefs.SetInt("RecordGame",playerPoints.point);
				PlayerPrefs.SetInt("Record",1);
			}else PlayerPrefs.SetInt("Record",0);

			Application.LoadLevel(Application.loadedLevel);
		}
	}

	void AnimStart()
	{
		// After 0.5 s, alpha drops 4 per second, so it clears in about 0.25 s; timeOn is reset so
		// the fade can run again.
		timeOn+=1.0f*Time.deltaTime;
		if(timeOn>=0.5f){
			GUIC[2]-=new Color(0.0f,0.0f,0.0f,4.0f*Time.deltaTime);//Color GUI czarne
			if(GUIC[2].a<=0.0f){
				animStart = false;
				timeOn = 0.0f;
			}
		}
	}
}
