/*
 * Runs once at startup: opens the language window while the "LanguageChoice" preference is 0,
 * otherwise waits for that window to close, then opens either the account choice or the profile
 * window depending on "HaveAccount".
 */
using UnityEngine;

public class AccountGUIMenager : MonoBehaviour 
{
    public LanguageChoice LanguageChoice;
    public AccountChoice accountChoice;
    public AccountMyProfile accountMyProfile;

    public bool start = true;
    private int etap;

    void Update ()
    {
        if(start)
        {
            if(PlayerPrefs.GetInt("LanguageChoice") == 0)
            {
                // etap makes the language window open once, not every frame.
                if(etap == 0)
                {
                    LanguageChoice.animWindowOn = true;
                    etap = 1;
                }
            }
            else
            if (LanguageChoice.animWindowOff == false && LanguageChoice.animWindowOn == false)
            {
                if (PlayerPrefs.GetInt("HaveAccount") == 0)
                {
                    accountChoice.animWindowOn = true;
                    accountChoice.ThisIsStartWindow = true;
                }
                else
                {
                    accountMyProfile.animWindowOn = true;
                }
                // Clearing start stops this routine after one window is opened.
                start = false;
            }
                
        }
	}
}
