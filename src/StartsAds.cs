/*
 * Runs a countdown screen before loading the next scene, offering a video once 10 seconds or fewer
 * remain. Start resets the TimeNewAds countdown that GamePlayAds reads to 300.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartsAds : MonoBehaviour 
{
    public Text SkipText;
    public float TimeSkip;
    public GameObject Loading;
    void Start()
    {
        PlayerPrefs.SetFloat("TimeNewAds", 300);
    }
    void Update()
    {
        TimeSkip = TimeSkip - 1f * Time.deltaTime;
        // The f0 format rounds the remaining time to whole seconds.
        SkipText.text = "Skip: " + TimeSkip.ToString("f0") + "s";

        // Leaves when the countdown ends or a video has finished: it shows Loading, counts one
        // more AdsRun and loads the scene at the next build index.
        if (TimeSkip <= 0 || AdColonyConFig.instance.Finish)
        {
            Loading.SetActive(true);
            PlayerPrefs.SetInt("AdsRun", PlayerPrefs.GetInt("AdsRun") + 1);
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
    ////Create button

    void OnGUI()
    {
        this.CreateButton("Load Adcolony video",
        delegate () {
            Debug.Log("Button clicked...");
            AdColonyConFig.instance.PlayAdColonyVideo();
        });
    }

    delegate void OnButtonClicked();

    void CreateButton(string label, OnButtonClicked onClicked)
    {
        // Requests playback on every OnGUI call while 10 s or fewer remain, ads are available and
        // no video has finished.
        if (AdColonyConFig.instance.isAds && !AdColonyConFig.instance.Finish && TimeSkip <= 10)
        {

            onClicked();
        }
    }
}
