/*
 * Controls an in-game button that offers a rewarded video once a countdown, kept in PlayerPrefs as
 * TimeNewAds, reaches 0. Update runs the countdown and greys out or enables the button. After
 * AdColonyConFig.instance reports Finish, it restores the hidden objects and restarts the
 * countdown at 600 s. AdsButton sets a flag that OnGUI turns into a playback request through
 * CreateButton, which hides the Test objects first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GamePlayAds : MonoBehaviour
{
    public LoadAnimationGame LoadAnimationGame;
    public FrontInterface FrontInterface;
    public AnimDeathPlayer AnimDeathPlayer;
    public List<GameObject> Test = new List<GameObject>();

    public float TimeNewAds;

    public Button GUIB;
    public Graphic GUIG;
    public Animator Animator;

    public bool button;

    void Start()
    {
        TimeNewAds = PlayerPrefs.GetFloat("TimeNewAds");
    }
    public void AdsButton()
    {
        if(AdColonyConFig.instance.isAds && !AdColonyConFig.instance.Finish)
        {
            button = true;
        }
    }
    void Update()
    {
        //timer
        TimeNewAds = TimeNewAds - Time.deltaTime * 1f;
        // Saved every frame so the remaining time carries over scene loads; StartsAds resets it to
        // 300.
        PlayerPrefs.SetFloat("TimeNewAds", TimeNewAds);

        //black game
        if (FrontInterface.animOn == false && AnimDeathPlayer.animDeath == false)
        {
            // The button state only updates when the stored TimeScale is below 1 and
            // Time.timeScale is not 10.
            if (PlayerPrefs.GetFloat("TimeScale") < 1 && Time.timeScale != 10)
            {
                if (AdColonyConFig.instance.Finish)
                {
                    for (int i = 0; i < Test.Count; i++)
                    {
                        Test[i].SetActive(true);
                    }

                    // Finish is consumed here, cleared so that this reset runs once per finished
                    // video.
                    TimeNewAds = 600;
                    button = false;
                    AdColonyConFig.instance.Finish = false;
                }

                //add
                if (TimeNewAds <= 0 && AdColonyConFig.instance.isAds)
                {
                    GUIG.color = new Color(1, 1, 1, 1);
                    GUIB.enabled = true;
                    Animator.enabled = true;                   
                }
                else
                {
                    // The button stays grey and non-interactive until the countdown ends and ads
                    // are available.
                    GUIG.color = new Color32(184, 184, 184, 255);
                    GUIB.enabled = false;
                    Animator.enabled = false;                    
                }
            }
        }
    }
    ////Create button

    void OnGUI()
    {
        this.CreateButton("Load Adcolony video",
        delegate() {
            Debug.Log("Button clicked...");
            AdColonyConFig.instance.PlayAdColonyVideo();
        });
    }

    delegate void OnButtonClicked();

    void CreateButton(string label, OnButtonClicked onClicked)
    {
        // While the flag stays set, each OnGUI call requests playback again; Update clears the
        // flag only once Finish is reported.
        if (AdColonyConFig.instance.isAds && !AdColonyConFig.instance.Finish && button)
        {
            for (int i = 0; i < Test.Count; i++)
            {
                Test[i].SetActive(false);
            }

            onClicked();
        }
    }
}
