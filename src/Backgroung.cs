/*
 * Scales a set of IMGUI rectangles, font sizes and content offsets from a 360 by 640 layout to the
 * screen size stored in PlayerPrefs. After half a second it fades out the first colour. Start
 * keeps the unscaled font sizes and offsets before overwriting the styles, and SGUI draws the
 * first rectangle as a box tinted with that colour.
 */
using UnityEngine;
using System.Collections.Generic;

public class Backgroung : MonoBehaviour 
{
    public List<Rect> GUI_R = new List<Rect>();
    public List<Rect> GUI_RS = new List<Rect>();
    public List<GUIStyle> GUI_S = new List<GUIStyle>();
    public List<int> GUI_S_Size = new List<int>();//size font
    public List<Vector2> GUI_SA = new List<Vector2>();//offset
    public List<Color> GUI_C= new List<Color>();//color
    public Rect wartosc;
    public Rect wynik;
    public float Pitagoras;
    public float textScale;
    private float time;

	void Start() 
    {
        for(int a=0;a<GUI_S.Count;a++)
        {
            GUI_S_Size.Add(GUI_S[a].fontSize);
        }

        for (int a = 0; a < GUI_S.Count; a++)
        {
            GUI_SA.Add(GUI_S[a].contentOffset);
        }

        // Diagonal of the stored screen size, used to scale fonts.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
     
        for (int i = 0; i < GUI_R.Count; i++)
        {
            // The two divisions give x * width / 360; for example, x 90 on a 720-wide screen gives
            // 360 / 90 = 4, then 720 / 4 = 180. A zero field gives infinity here and 0 below, so
            // it stays 0.
            wynik.x = 360 / GUI_R[i].x;
            wynik.y = 640 / GUI_R[i].y;
            wynik.width= 360 / GUI_R[i].width;
            wynik.height = 640 / GUI_R[i].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[i] = wartosc;

            // The stored przesunPosition offsets are added after scaling, so they are in screen
            // units.
            GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
        }

        //przeskalowanie rozmiaru czcionki
        for (int i = 0; i < GUI_S.Count; i++)
        {       
            // Font size grows with the screen diagonal: a diagonal of 734.3024 keeps it, twice
            // that doubles it, and the int cast truncates.
            textScale = GUI_S_Size[i] * Pitagoras / 734.3024f;
            GUI_S[i].fontSize = (int)textScale;
        }

        // GUI_RS keeps a copy of the scaled rectangles.
        for (int i = 0; i < GUI_R.Count; i++)
        {
            GUI_RS.Add(GUI_R[i]);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            Vector2 value = GUI_SA[i];
            Vector2 resulted = new Vector2(value.x * PlayerPrefs.GetFloat("Screen.w")/360, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 640);
            GUI_S[i].contentOffset = resulted;
        }
	}
    void Update()
    {
        time += 1 * Time.deltaTime;
        //transform background
        if (time >= 0.5f)
        {
            // Alpha drops by 4 per second, so the fade takes about 0.25 s; the component disables
            // itself once alpha reaches 0, which stops Update.
            GUI_C[0] -= new Color(0, 0, 0, 4f * Time.deltaTime);

            if (GUI_C[0].a <= 0)
                enabled = false;
        }
    }
    public void SGUI()
    {
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);
    }
}
