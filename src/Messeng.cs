/*
 * Shows a two-button message window that slides up from a hidden position and back down, recording
 * which button closed it. Text for the title, description and buttons comes from public strings
 * copied into GUIT[0] to GUIT[4] every frame, so changing the strings at any time updates the
 * window. Opening and closing follow the same staged animation as AdsNotification. AnimWindowOn
 * eases GUIR[1] to Y 0, and a button press sets animWindowOff, which slides the window down and
 * resets all stages and flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Messeng : MonoBehaviour
{
    public BlockClick blockClick;

    public List<Text> GUIT = new List<Text>();
    public List<Transform> GUITra = new List<Transform>();
    public List<RectTransform> GUIR = new List<RectTransform>();  

    public bool animWindowOn;
    public bool animWindowOff;
    public string Username;
    /// <summary>
    /// Holds Left or Right after a button press and keeps that value until the next press.
    /// </summary>
    public string Return;
    public Vector2 Mouse;

    public string TitleGreen;
    public string Title;
    public string Description;
    public string ButtonLeft;
    public string ButtonRight;

    //animWindowOn
    public int etap_AnimWindowOn;
    private float TransformY;

    private float StaticTransformY;
    private int etap_AnimWindowOff;
    
    void Start()
    {
        // Starts at the hidden Y: -(GUIR[0] height / 2) - (GUIR[2] height / 2 + GUIR[2] Y).
        GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
    }
    void Update()
    {
        if (animWindowOn && !animWindowOff)
        {
            AnimWindowOn();
        }

        // Closing only runs while animWindowOn is also true.
        if (animWindowOn && animWindowOff)
        {
            AnimWindowOff();
        }

        Optimization();
	}
    
    void Optimization()
    {
        // Mouse position with Y flipped so that 0 is the top of the screen, matching IMGUI
        // coordinates.
        Mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        GUIT[0].text = TitleGreen;
        GUIT[1].text = Title;
        GUIT[2].text = Description;
        GUIT[3].text = ButtonLeft;
        GUIT[4].text = ButtonRight;
        

        // The window object is active only while animWindowOn is set; the final close stage clears
        // it, so it hides in the same frame.
        if (animWindowOn)
        {
            GUITra[0].gameObject.SetActive(true);
        }
        else
        {
            GUITra[0].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Any id other than Left or Right is ignored and leaves the window open.
    /// </summary>
    public void MessengButton(string ButtonId)
    {
        if (ButtonId == "Left")
        {
            Return = "Left";
            animWindowOff = true;
        }
        else if (ButtonId == "Right")
        {
            Return = "Right";
            animWindowOff = true;
        }
    }

    //animWindowOn
    void AnimWindowOn()
    {
        if(etap_AnimWindowOn == 0)
        {
            TransformY = GUIR[1].localPosition.y;
            etap_AnimWindowOn = 1;
        }
        else if(etap_AnimWindowOn == 1)
        {
            // Exponential ease: at 60 fps about 0.78 of the remaining distance is kept each frame.
            TransformY = TransformY - TransformY * 13.200001f * Time.deltaTime;
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);

            // Snaps to 0 once within 0.1, since the ease never reaches it.
            if(TransformY > -0.1f)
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
            etap_AnimWindowOff = 1;
        }
        else if (etap_AnimWindowOff == 1)
        {
            // Moves down faster the farther it has gone, starting at 0.5 * 24 = 12 units per
            // second.
            TransformY = TransformY - (StaticTransformY - TransformY + 0.5f) * 24f * Time.deltaTime;
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);

            // Stage 2 then snaps exactly to the hidden Y, since the last step may overshoot.
            if (TransformY <= GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y))
            {
                etap_AnimWindowOff = 2;
            }
        }
        else if (etap_AnimWindowOff == 2)
        {
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, GUIR[0].sizeDelta.y / -2f - (GUIR[2].sizeDelta.y / 2f + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
            etap_AnimWindowOff = 0;
            etap_AnimWindowOn = 0;
            animWindowOff = false;
            animWindowOn = false;
        }
    }
}
