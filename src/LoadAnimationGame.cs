/*
 * Runs a start-up sequence at ten times speed, opening and closing the CharacterGUI, SettingsGUI
 * and AdsNotification windows in turn through their animWindowOn and animWindowOff flags. For each
 * window it asks it to open, waits until its etap_AnimWindowOn reaches 2, asks it to close, and
 * waits until both flags are cleared. It then restores normal speed and fades out its own overlay.
 * Finally it hands over to FrontInterface by setting animOn and destroys its own game object.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadAnimationGame : MonoBehaviour {

    public CharacterGUI CharacterGUI;
    public SettingsGUI SettingsGUI;
    public FrontInterface FrontInterface;
    public AdsNotification AdsNotification;

    public Graphic GUIG;
    public Text GUIT;
    public RectTransform GUITra;
    public float time;
    public float etap;

    // etap 0 = inicjacja
    void Start () 
    {
        Time.timeScale = 10f;
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Dividing by the time scale turns scaled frame time back into real seconds: at scale 10,
        // a 0.016 s frame reports a deltaTime of 0.16, and 0.016 is added.
        time += (1f/Time.timeScale) * Time.deltaTime;
        if (etap == 0)
        {
            Time.timeScale = 10f;
            etap = 1;
        }
        else if (etap == 1)
        {
            if (CharacterGUI.animWindowOn == false)
            {
                CharacterGUI.animWindowOn = true;
            }
            if (CharacterGUI.etap_AnimWindowOn == 2)
            {
                etap = 2;
            }
        }
        else if (etap == 2)
        {
            if (CharacterGUI.animWindowOff == false)
            {
                CharacterGUI.animWindowOff = true;
            }
            // The stage moves on in the same frame as the close request; stage 3 does the waiting.
            etap = 3;
        }
        else if (etap == 3)
        {
            if (CharacterGUI.animWindowOff == false && CharacterGUI.animWindowOn == false)
            {
                etap = 4;
            }
        }
        else if (etap == 4)
        {
            if (SettingsGUI.animWindowOn == false)
            {
                SettingsGUI.animWindowOn = true;
            }
            if (SettingsGUI.etap_AnimWindowOn == 2)
            {
                etap = 5;
            }
        }
        else if (etap == 5)
        {
            if (SettingsGUI.animWindowOff == false)
            {
                SettingsGUI.animWindowOff = true;
            }
            etap = 6;
        }
        else if (etap == 6)
        {
            if (SettingsGUI.animWindowOff == false && SettingsGUI.animWindowOn == false)
            {
                etap = 7;
            }
        }

        else if (etap == 7)
        {
            if (AdsNotification.animWindowOn == false)
            {
                AdsNotification.animWindowOn = true;
            }
            if (AdsNotification.etap_AnimWindowOn == 2)
            {
                etap = 8;
            }
        }
        else if (etap == 8)
        {
            if (AdsNotification.animWindowOff == false)
            {
                AdsNotification.animWindowOff = true;
            }
            etap = 9;
        }
        else if (etap == 9)
        {
            if (AdsNotification.animWindowOff == false && AdsNotification.animWindowOn == false)
            {
                etap = 10;
            }
        }

        else if (etap == 10)
        {
            // Normal speed is held back until about one real second has passed since start, even
            // if the windows finished sooner.
            if (time >= 1)
            {
                if (Time.timeScale != 1)
                {
                    Time.timeScale = 1f;
                    etap = 11;
                }
            }
        }
        else if (etap == 11)
        {
            GUIT.color -= new Color(0, 0, 0, 8f * Time.deltaTime);
       
            GUIG.color -= new Color(0, 0, 0, 4f * Time.deltaTime);

            // The text fades at 8 per second and the graphic at 4, so both alphas must reach 0
            // before the overlay is hidden.
            if (GUIT.color.a <= 0)
            {
                if (GUIG.color.a <= 0)
                {
                    GUITra.gameObject.SetActive(false);
                    // Starting the menu intro and destroying this object end the sequence, so none
                    // of these stages runs again.
                    FrontInterface.animOn = true;
                    Destroy(this.gameObject);
                }
            }
        }
	}
}
