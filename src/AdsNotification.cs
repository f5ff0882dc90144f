/*
 * Shows a reward notification panel for each entry queued in the DataList of the AdColonyConFig on
 * the object named Main, one entry at a time. Update starts the slide-in when the list has entries
 * and the panel is idle, and removes one entry per showing. AnimWindowOn eases GUIR[1] up from a
 * hidden Y to 0. Setting animWindowOff, through AkceptButton, runs AnimWindowOff, which grants the
 * reward, slides the panel back down and resets every flag and stage so the next entry can start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class AdsNotification : MonoBehaviour
{
    /// <summary>
    /// GUIR[0] and GUIR[2] only supply sizes and a position for computing the hidden Y; GUIR[1] is
    /// the panel that moves and is switched active.
    /// </summary>
    public List<RectTransform> GUIR = new List<RectTransform>();  

    public bool animWindowOn;
    public bool animWindowOff;
    public bool notClose;

    //animWindowOn
    public int etap_AnimWindowOn;
    /// <summary>
    /// Current animated Y, carried between frames while a stage is running.
    /// </summary>
    private float TransformY;

    private float StaticTransformY;
    private int etap_AnimWindowOff;

    void Start()
    {
        // Hidden Y = -(GUIR[0] height / 2) - (GUIR[2] height / 2 + GUIR[2] Y); for example,
        // heights 1280 and 400 with GUIR[2] at Y 0 give -640 - 200 = -840.
        GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
    }
    void Update()
    {
        if (animWindowOn && !animWindowOff)
        {
            AnimWindowOn();
        }

        // Closing only runs while animWindowOn is also true, so setting animWindowOff on an idle
        // panel has no effect until the panel is shown.
        if (animWindowOn && animWindowOff)
        {
            AnimWindowOff();
        }

        Optimization();

        // Idle means both flags are false, which is restored only by AnimWindowOff's final stage,
        // so queued entries never overlap.
        if (GameObject.Find("Main").GetComponent<AdColonyConFig>().DataList.Count > 0 && !animWindowOn && !animWindowOff)
        {
            GameObject.Find("Main").GetComponent<AdColonyConFig>().DataList.RemoveAt(0);
            animWindowOn = true;
        }
   
    }

    void Optimization()
    {
        if (animWindowOn)
        {
            GUIR[1].gameObject.SetActive(true);
        }
        else
        {
            GUIR[1].gameObject.SetActive(false);
        }
    }
    //Button

    public void AkceptButton()
    {
        // notClose marks this close as accepted, so AnimWindowOff pays the reward.
        notClose = true;
        animWindowOff = true;
    }

    //animWindowOn
    void AnimWindowOn()
    {
        if (etap_AnimWindowOn == 0)
        {
            TransformY = GUIR[1].localPosition.y;
            etap_AnimWindowOn = 1;
        }
        else if (etap_AnimWindowOn == 1)
        {
            // Exponential ease toward 0: at 60 fps the factor is about 1 - 0.22 = 0.78, so -500
            // becomes -390, then about -304.
            TransformY = TransformY - TransformY * 13.200001f * Time.deltaTime;
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);

            // The ease never reaches 0 exactly, so Y snaps to 0 once it is within 0.1, and stage 2
            // stops further easing.
            if (TransformY > -0.1f)
            {
                TransformY = 0;
                GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
                etap_AnimWindowOn = 2;
            }
        }
    }

    //animWindowOff
    void AnimWindowOff()
    {
        if (etap_AnimWindowOff == 0)
        {
            TransformY = GUIR[1].localPosition.y;
            StaticTransformY = TransformY;

            // The reward is granted once per close, in stage 0, and only for an accepted close:
            // Money and TotalEarnings each gain 50 and AdsRun gains 1.
            if (notClose)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 50);
                PlayerPrefs.SetInt("TotalEarnings", PlayerPrefs.GetInt("TotalEarnings") + 50);
                PlayerPrefs.SetInt("AdsRun", PlayerPrefs.GetInt("AdsRun") + 1);
            }

            etap_AnimWindowOff = 1;
        }
        else if (etap_AnimWindowOff == 1)
        {
            // Speed grows with the distance travelled; starting from 0 at 60 fps, the first step
            // is 0.5 * 24 * 0.0167 = 0.2 and the next is (0.2 + 0.5) * 0.4 = 0.28.
            TransformY = TransformY - (StaticTransformY - TransformY + 0.5f) * 24f * Time.deltaTime;
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);

            if (TransformY <= GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y))
            {
                etap_AnimWindowOff = 2;
            }
        }
        else if (etap_AnimWindowOff == 2)
        {
            // Snaps exactly to the hidden Y, since the last step may overshoot, and clears all
            // stages and flags, which lets Update pick up the next queued entry.
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
            etap_AnimWindowOff = 0;
            etap_AnimWindowOn = 0;
            animWindowOff = false;
            animWindowOn = false;
            notClose = false;
        }
    }
}
