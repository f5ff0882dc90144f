/*
 * Drives the main menu's intro and its handoff into play through two per-frame state machines that
 * Update runs. AnimOn starts when animOn is set: it grows and fades in the main panel, flies four
 * icons out from the centre to their recorded positions, then enables the buttons and animators.
 * PlayButton is refused while that intro runs; otherwise it counts a round and sets StartRunGame.
 * StartGame then raises the stored TimeScale preference from 0.1 to 1, fading the menu out and the
 * play overlay in. Start must run first, since it records the icon positions that AnimOn returns
 * the icons to.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class FrontInterface : MonoBehaviour {
    public WindMenager WindMenager;
    public AnimDeathPlayer animDeathPlayer;
    public PlayerPoints playerPoints;
    public SettingsGUI settingsGUI;

    public GameObject NewRecortText;
    public List<RectTransform> GUITra;
    public List<Graphic> GUIG;    
    public List<Animator> animator;
    public List<Button> GUIB;
    public SpriteRenderer Background;
    public Graphic GUIGP;
    public Text GUITP;

    public bool StartRunGame;
    public bool animOn;
    int AnimOn_Etap;
    public float scaleGUI;
    /// <summary>
    /// Resting positions of icons 1 to 4, captured in Start before AnimOn moves every icon to zero;
    /// stage 4 and its final snap use them as targets.
    /// </summary>
    Vector2 TransformOryginlIcon1;
    Vector2 TransformOryginlIcon2;
    Vector2 TransformOryginlIcon3;
    Vector2 TransformOryginlIcon4;    
    /// <summary>
    /// Remaining offset of each icon from its resting position; it decays toward zero during stage
    /// 4, and the icon is drawn at resting position minus this offset.
    /// </summary>
    Vector2 TransformIcon1;
    Vector2 TransformIcon2;
    Vector2 TransformIcon3;
    public Vector2 TransformIcon4;
    int etap;
    float scale;

    void Start () 
    {
        GUITra[0].localPosition = new Vector3(0.01f, 0.01f, 0);
        TransformOryginlIcon1 = new Vector2(GUITra[1].localPosition.x, GUITra[1].localPosition.y);
        TransformOryginlIcon2 = new Vector2(GUITra[2].localPosition.x, GUITra[2].localPosition.y);
        TransformOryginlIcon3 = new Vector2(GUITra[3].localPosition.x, GUITra[3].localPosition.y);
        TransformOryginlIcon4 = new Vector2(GUITra[4].localPosition.x, GUITra[4].localPosition.y);
        // The stored time scale starts at 0; StartGame raises it later.
        PlayerPrefs.SetFloat("TimeScale", 0);
    }
		
	void Update () 
    {
        if (StartRunGame) { StartGame(); }
        if (animOn) { AnimOn(); }
    }

    public void PlayButton()
    {
        if (animOn == false)
        {
            // The Round counter in PlayerPrefs, read as 0 when absent, rises once per accepted
            // press.
            PlayerPrefs.SetInt("Round", PlayerPrefs.GetInt("Round") + 1);
            StartRunGame = true;
        }
    }

    void AnimOn()
    {
        if (AnimOn_Etap == 0)
        {
            // Stage 0 runs once to set up: the panel starts at one hundredth scale and every
            // element starts at the centre.
            scaleGUI = 0.01f;

            GUITra[0].localPosition = Vector3.zero;
            GUITra[1].localPosition = Vector3.zero;
            GUITra[2].localPosition = Vector3.zero;
            GUITra[3].localPosition = Vector3.zero;
            GUITra[4].localPosition = Vector3.zero;

            // Negative alphas stagger the icons, since all four rise at 4 per second in stage 4:
            // icon 1 reaches 0 at once, icon 2 after 0.25 s, icon 3 after 0.5 s and icon 4 after
            // 0.75 s, and each icon starts moving only once its alpha reaches 0.
            GUIG[1].color = new Color(1, 1, 1, 0);
            GUIG[2].color = new Color(1, 1, 1, -1f);
            GUIG[3].color = new Color(GUIG[3].color.r, GUIG[3].color.g, GUIG[3].color.b, -2f);
            GUIG[4].color = new Color(GUIG[4].color.r, GUIG[4].color.g, GUIG[4].color.b, -3f);

            AnimOn_Etap = 1;
        }
        else if (AnimOn_Etap == 1)
        {
            GUIG[0].color += new Color(0, 0, 0, 6f * Time.deltaTime);
            // Growth is proportional to the current size, so from 0.01 at rate 18 per second the
            // scale passes 1.1 after about ln(110)/18 ≈ 0.26 s. The stage also waits until the
            // panel's alpha reaches 1 before moving on.
            scaleGUI += scaleGUI * 18f * Time.deltaTime;

            GUITra[0].localScale = new Vector3(scaleGUI, scaleGUI,1);

            if (scaleGUI >= 1.1f)
            {
                if (GUIG[0].color.a >= 1)
                {
                    GUIG[0].color = new Color(1, 1, 1, 1);
                    GUITra[0].localScale = new Vector3(scaleGUI, scaleGUI, 1);
                    AnimOn_Etap = 2;
                }
            }
        }
        else if (AnimOn_Etap == 2)
        {
            // The panel shrinks by 1.8 per second of its current scale, so an overshoot near 1.1
            // settles to 1 in roughly 0.05 s and is then clamped exactly to 1.
            scaleGUI -= scaleGUI * 1.8f * Time.deltaTime;

            GUITra[0].localScale = new Vector3(scaleGUI, scaleGUI, 1);

            if (scaleGUI <= 1)
            {
                scaleGUI = 1;
                GUITra[0].localScale = new Vector3(scaleGUI, scaleGUI, 1);
                AnimOn_Etap = 3;
            }
        }
        else if (AnimOn_Etap == 3)
        {
            // Starting each offset at the full resting position places every icon at resting
            // position minus itself, which is the centre.
            TransformIcon1 = TransformOryginlIcon1;
            TransformIcon2 = TransformOryginlIcon2;
            TransformIcon3 = TransformOryginlIcon3;
            TransformIcon4 = TransformOryginlIcon4;
            AnimOn_Etap = 4;
        }
        else if (AnimOn_Etap == 4)
        {
            GUIG[1].color += new Color(0, 0, 0, 4f * Time.deltaTime);
            GUIG[2].color += new Color(0, 0, 0, 4f * Time.deltaTime);
            GUIG[3].color += new Color(0, 0, 0, 4f * Time.deltaTime);
            GUIG[4].color += new Color(0, 0, 0, 4f * Time.deltaTime);

            if (GUIG[1].color.a >= 0)
            {
                // X decays at 12 per second and y at 6, so each icon reaches its target x sooner
                // than its target y and travels on a curve.
                TransformIcon1 -= new Vector2(TransformIcon1.x * 12f * Time.deltaTime, 0);
                TransformIcon1 -= new Vector2(0, TransformIcon1.y * 6f * Time.deltaTime);
            }
            if (GUIG[2].color.a >= 0)
            {
                TransformIcon2 -= new Vector2(TransformIcon2.x * 12f * Time.deltaTime, 0);
                TransformIcon2 -= new Vector2(0, TransformIcon2.y * 6f * Time.deltaTime);
            }
            if (GUIG[3].color.a >= 0)
            {
                TransformIcon3 -= new Vector2(TransformIcon3.x * 12f * Time.deltaTime, 0);
                TransformIcon3 -= new Vector2(0, TransformIcon3.y * 6f * Time.deltaTime);
            }
            if (GUIG[4].color.a >= 0)
            {
                TransformIcon4 -= new Vector2(TransformIcon4.x * 12f * Time.deltaTime, 0);
                TransformIcon4 -= new Vector2(0, TransformIcon4.y * 6f * Time.deltaTime);
            }

            GUITra[1].localPosition = new Vector3(TransformOryginlIcon1.x - TransformIcon1.x, TransformOryginlIcon1.y - TransformIcon1.y, 0);
            GUITra[2].localPosition = new Vector3(TransformOryginlIcon2.x - TransformIcon2.x, TransformOryginlIcon2.y - TransformIcon2.y, 0);
            GUITra[3].localPosition = new Vector3(TransformOryginlIcon3.x - TransformIcon3.x, TransformOryginlIcon3.y - TransformIcon3.y, 0);
            GUITra[4].localPosition = new Vector3(TransformOryginlIcon4.x - TransformIcon4.x, TransformOryginlIcon4.y - TransformIcon4.y, 0);

            // Icon 4 starts last, so its offset is the stop test. Once its x is below 1 and its y
            // above -1, every icon is snapped to full alpha and to its resting position.
            if (TransformIcon4.x < 1 && TransformIcon4.y > -1)
            {
                GUIG[1].color = new Color(1, 1, 1, 1);
                GUIG[2].color = new Color(1, 1, 1, 1);
                GUIG[3].color = new Color(GUIG[3].color.r, GUIG[3].color.g, GUIG[3].color.b, 1);
                GUIG[4].color = new Color(GUIG[4].color.r, GUIG[4].color.g, GUIG[4].color.b, 1);
                GUITra[1].localPosition = new Vector3(TransformOryginlIcon1.x, TransformOryginlIcon1.y, 0);
                GUITra[2].localPosition = new Vector3(TransformOryginlIcon2.x, TransformOryginlIcon2.y, 0);
                GUITra[3].localPosition = new Vector3(TransformOryginlIcon3.x, TransformOryginlIcon3.y, 0);
                GUITra[4].localPosition = new Vector3(TransformOryginlIcon4.x, TransformOryginlIcon4.y, 0);

                AnimOn_Etap = 5;
            }
        }
        else if (AnimOn_Etap == 5)
        {
            // Buttons and animators are switched on only after the layout has settled.
            GUIB[0].enabled = true;
            GUIB[1].enabled = true;
            GUIB[2].enabled = true;

            animator[0].enabled = true;
            animator[1].enabled = true;
            animator[2].enabled = true;            

            AnimOn_Etap = 6;
            // Clearing animOn stops Update from calling AnimOn and lets PlayButton accept presses.
            animOn = false;
        }
    }

    void StartGame()
    {
        if (etap == 0)
        {
            // Stage 0 lasts a single frame and starts the stored time scale at 0.1.
            PlayerPrefs.SetFloat("TimeScale", 0.1f);
            etap = 1;
        }
        else if (etap == 1)
        {
            // The +0.02 lets growth begin even from a scale of 0. At 60 fps the first step from 0
            // adds about 0.017, and the proportional growth reaches 1 in about seven frames,
            // roughly a tenth of a second.
            scale += (scale + 0.02f) * 50f * Time.deltaTime;
            if (scale >= 1) { scale = 1; }
            PlayerPrefs.SetFloat("TimeScale", scale);
            WindMenager.animOn = true;
            Background.color -= new Color(0, 0, 0, 4f * Time.deltaTime);
            GUITP.color += new Color(0, 0, 0, 4f * Time.deltaTime);
            GUIGP.color += new Color(0, 0, 0, 1f * Time.deltaTime);
            // The overlay graphic fades in at 1 per second and is held at alpha 0.196.
            if (GUIGP.color.a >= 0.196f)
            {
                GUIGP.color = new Color(GUIGP.color.r, GUIGP.color.g, GUIGP.color.b, 0.196f);
            }
            if (NewRecortText.active) { NewRecortText.SetActive(false); }
            GUIG[0].color -= new Color(0, 0, 0, 8f * Time.deltaTime);
            GUIG[1].color -= new Color(0, 0, 0, 4f * Time.deltaTime);
            GUIG[2].color -= new Color(0, 0, 0, 4f * Time.deltaTime);
            GUIG[3].color -= new Color(0, 0, 0, 4f * Time.deltaTime);
            GUIG[4].color -= new Color(0, 0, 0, 4f * Time.deltaTime);

            // The run ends only when the time scale is full, the last icon has faded out and the
            // overlay graphic sits at its cap. Final alphas are then written exactly, because the
            // per-frame steps overshoot.
            if (scale >= 1)
            {
                if (GUIG[4].color.a <= 0)
                {
                    if (GUIGP.color.a >= 0.196f)
                    {
                        GUITP.color = new Color(GUITP.color.r, GUITP.color.g, GUITP.color.b, 1);
                        GUIGP.color = new Color(GUIGP.color.r, GUIGP.color.g, GUIGP.color.b, 0.196f);
                        GUIG[0].color = new Color(GUIG[0].color.r, GUIG[0].color.g, GUIG[0].color.b, 0);
                        GUIG[1].color = new Color(GUIG[1].color.r, GUIG[1].color.g, GUIG[1].color.b, 0);
                        GUIG[2].color = new Color(GUIG[2].color.r, GUIG[2].color.g, GUIG[2].color.b, 0);
                        GUIG[3].color = new Color(GUIG[3].color.r, GUIG[3].color.g, GUIG[3].color.b, 0);
                        GUIG[4].color = new Color(GUIG[4].color.r, GUIG[4].color.g, GUIG[4].color.b, 0);
                        StartRunGame = false;
                    }
                }
            }
        }
    }    
}
