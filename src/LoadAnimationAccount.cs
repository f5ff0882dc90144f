/*
 * Plays each account window's open and close animation once at one hundred times speed, then
 * restores normal time and fades out a text and graphic. Update steps through a numbered sequence:
 * for each window it sets animWindowOn and waits for its open stage. It then sets animWindowOff
 * and waits until both flags read false before moving on. After the last window it waits one
 * second of real time and resets Time.timeScale to 1. It then fades the text and graphic, hides
 * GUITra, sets accountGUIMenager.start and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadAnimationAccount : MonoBehaviour 
{   
    public AccountGUIMenager accountGUIMenager;
    public AccountChoice accountChoice;
    public AccountMyHero accountMyHero;
    public AccountMyProfile accountMyProfile;	
    public BackIcon backIcon;
    public BlockClick blockClick;
    public LanguageChoice languageChoice;

    public Graphic GUIG;
    public Text GUIT;
    public RectTransform GUITra;
    public float time;

    public float etap;
	
	void Start () 
	{
        // Record is reset to 0 each time this object starts.
        PlayerPrefs.SetInt("Record", 0);
	}
    void Update()
    { 
        // Dividing by timeScale undoes the scaling of deltaTime, so time tracks roughly real
        // seconds even at timeScale 100.
        time += 1f / Time.timeScale * Time.deltaTime;

        if (etap == 0)
        {
            // Speeds up all scaled time so the animations below finish in a fraction of their
            // usual time.
            Time.timeScale = 100;
            etap = 1;
        }
        else if (etap == 1)
        {
            if (!accountChoice.animWindowOn)
            {
                accountChoice.animWindowOn = true;
            }

            // The open is complete when the window reports stage 2; the close is requested in the
            // next stage.
            if(accountChoice.etap_AnimWindowOn == 2)
            {
                etap += 1;
            }
        }
        else if (etap == 2)
        {
            if (!accountChoice.animWindowOff)
            {
                accountChoice.animWindowOff = true;
            }
            // Advances right after requesting the close; the next stage does the waiting.
            etap += 1;
        }
        else if (etap == 3)
        {
            if (!accountChoice.animWindowOff && !accountChoice.animWindowOn)
            {
                etap += 1;
            }
        }
        else if (etap == 4)
        {
            if (!accountMyHero.animWindowOn)
            {
                accountMyHero.animWindowOn = true;
            }

            if (accountMyHero.etap_AnimWindowOn == 2)
            {
                etap += 1;
            }
        }
        else if (etap == 5)
        {
            if (!accountMyHero.animWindowOff)
            {
                accountMyHero.animWindowOff = true;
            }
            etap += 1;
        }
        else if (etap == 6)
        {
            if (!accountMyHero.animWindowOff && !accountMyHero.animWindowOn)
            {
                etap += 1;
            }
        }
        else if (etap == 7)
        {
            if (!accountMyProfile.animWindowOn)
            {
                accountMyProfile.animWindowOn = true;
            }

            if (accountMyProfile.etap_AnimWindowOn == 2)
            {
                etap += 1;
            }
        }
        else if (etap == 8)
        {
            if (!accountMyProfile.animWindowOff)
            {
                accountMyProfile.animWindowOff = true;
            }
            etap += 1;
        }
        else if (etap == 9)
        {
            if (!accountMyProfile.animWindowOff && !accountMyProfile.animWindowOn)
            {
                etap += 1;
            }
        }
        else if (etap == 10)
        {
            if (!backIcon.animBackOn)
            {
                backIcon.animBackOn = true;
            }

            // The back icon counts as open once it reports stage 1 rather than 2.
            if (backIcon.etap_AnimBackOn == 1)
            {
                etap += 1;
            }
        }
        else if (etap == 11)
        {
            if (!backIcon.animBackOff)
            {
                backIcon.animBackOff = true;
            }
            etap += 1;
        }
        else if (etap == 12)
        {
            if (!backIcon.animBackOff && !backIcon.animBackOn)
            {
                etap += 1;
            }
        }
        else if (etap == 13)
        {
            // blockCreateHero is raised for one frame and lowered on the next.
            blockClick.blockCreateHero = true;
            etap += 1;
        }
        else if (etap == 14)
        {
            blockClick.blockCreateHero = false;
            etap += 1;
        }
        else if (etap == 15)
        {
            if (!languageChoice.animWindowOn)
            {
                languageChoice.animWindowOn = true;
            }

            // The language window counts as open at stage 1.
            if (languageChoice.etap_AnimWindowOn == 1)
            {
                etap += 1;
            }
        }
        else if (etap == 16)
        {
            if (!languageChoice.animWindowOff)
            {
                languageChoice.animWindowOff = true;
            }
            etap += 1;
        }
        else if (etap == 17)
        {
            if (!languageChoice.animWindowOff && !languageChoice.animWindowOn)
            {
                etap += 1;
            }
        }
        else if (etap == 18 && time >= 1f)
        {
            if (Time.timeScale != 1)
            {
                Time.timeScale = 1;
                etap += 1;
            }
        }
        else if (etap == 19)
        {   
            // With timeScale back at 1, the text fades in about 0.125 s and the graphic in about
            // 0.25 s; cleanup waits for both.
            GUIT.color -= new Color(0, 0, 0, 8 * Time.deltaTime);
            GUIG.color -= new Color(0, 0, 0, 4 * Time.deltaTime);

            if (GUIT.color.a <= 0)
            {
                if (GUIG.color.a <= 0)
                {
                    GUITra.gameObject.SetActive(false);
                    accountGUIMenager.start = true;
                    Destroy(gameObject);
                }
            }
        }
    }
}
