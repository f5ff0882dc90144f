/*
 * Slides the GUIR[1] panel up into view and back down, driven each frame by two public flags, and
 * keeps GUITra[0] active only while animWindowOn is set. ChoiceButton starts the exit, which hands
 * over to accountMyHero and BackIcon, then clears both flags so the window can open again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class AccountChoice : MonoBehaviour 
{
    public AccountMyHero accountMyHero;

    public List<RectTransform> GUIR;
    public List<Transform> GUITra;

    public bool ThisIsStartWindow;

    public bool animWindowOn;
    public bool animWindowOff;

    public int etap_AnimWindowOn;
    private float TransformY;
    private float StaticTransformY;
    private int etap_AnimWindowOff;

    void Start()
	{
        // Parks the panel at its hidden y; e.g. with GUIR[0] height 1000 and GUIR[2] height 200 at
        // y 0, this gives -500 - 100 = -600. The exit animation stops at and snaps back to this
        // same value.
        GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, ((GUIR[0].sizeDelta.y / -2) - ((GUIR[2].sizeDelta.y / 2) + GUIR[2].localPosition.y)), GUIR[1].localPosition.z);

    }
	
	void Update ()
	{
        if(animWindowOn && animWindowOff == false)
        {
            AnimWindowOn();
        }
        // Closing also needs animWindowOn, so ChoiceButton has no effect while the window is shut.
        if (animWindowOn && animWindowOff)
        {
            AnimWindowOff();
        }
        Optimization(); //       <-----   отключает canvas для лучшой оптимизации
    }
    private void Optimization()         // Оптимизация присоединенных canvas и очередность их открытия
    {
        if (animWindowOn)
        {
            GUITra[0].gameObject.SetActive(true);

        }
        else
        {
            GUITra[0].gameObject.SetActive(false);
        }
    }
    public void ChoiceButton()
    {
        animWindowOff = true;
    }



    private void AnimWindowOn()
    {

        if (etap_AnimWindowOn == 0)
        {
            TransformY = GUIR[1].localPosition.y;
            etap_AnimWindowOn = 1;
        }
        else

        if (etap_AnimWindowOn == 1)
        {
            // Each frame removes 13.2 × deltaTime of the remaining distance to 0; from -600 at
            // deltaTime 0.02 that is 0.264, giving -441.6, so the panel eases in.
            TransformY -= (TransformY) * 220 * 0.06f * Time.deltaTime;
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
            // The easing never exactly reaches 0, so the panel snaps once within 0.1 and stays at
            // stage 2 until closing resets it.
            if(TransformY > -0.1f)
            {
                TransformY = 0;
                GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
                etap_AnimWindowOn = 2; 
            }
        }
    }

    private void AnimWindowOff()
    {
        if (etap_AnimWindowOff == 0)
        {
            TransformY = GUIR[1].localPosition.y;
            StaticTransformY = TransformY;
            etap_AnimWindowOff = 1;

        }
        else
        if (etap_AnimWindowOff == 1)
        {
            // The step grows with the distance already travelled; the 0.5 makes the first step 12
            // × deltaTime instead of zero.
            TransformY -= (StaticTransformY - TransformY + 0.5f) * 400 * 0.06f * Time.deltaTime;
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
            if (TransformY <= ((GUIR[0].sizeDelta.y / -2) - ((GUIR[2].sizeDelta.y / 2) + GUIR[2].localPosition.y)))
            {
                accountMyHero.animWindowOn = true;
                gameObject.GetComponent<BackIcon>().OnBackGUI(2);
                etap_AnimWindowOff = 2;
                
            }
        }
        else
        if(etap_AnimWindowOff == 2)
        {
            // Resetting both stages and flags lets the next opening start from stage 0, and
            // clearing animWindowOn makes Optimization deactivate GUITra[0].
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, ((GUIR[0].sizeDelta.y / -2) - ((GUIR[2].sizeDelta.y / 2) + GUIR[2].localPosition.y)), GUIR[1].localPosition.z);
            etap_AnimWindowOff = 0;
            etap_AnimWindowOn = 0;
            animWindowOff = false;
            animWindowOn = false;
        }

    }
}
