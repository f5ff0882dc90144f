/*
 * Shows which language is selected on the settings window's two language buttons and stores the
 * player's choice. While the settings window's animWindowOn is set, Update gives the button
 * matching the stored Language preference teal text on a white image, and gives the other button
 * grey. LanguageButton saves the chosen index and enables TlanslationGame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class LanguageSettings : MonoBehaviour {
    public TlanslationGame TlanslationGame;
    public SettingsGUI settingsGUI;

    public List<Image> GUIG;
    public List<Text> GUIT;

    void Start () 
    {
	    
	}
	
    void Update () 
    {
        if (settingsGUI.animWindowOn == true)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                // Each color is written only when it differs from its target, so a frame with no
                // change does not reassign it.
                if (GUIT[0].color != new Color32(0, 204, 204, 255)) { GUIT[0].color = new Color32(0, 204, 204, 255); }
                if (GUIG[0].color != new Color32(255, 255, 255, 255)) { GUIG[0].color = new Color32(255, 255, 255, 255); }
            }
            else
            {
                if (GUIT[0].color != new Color32(128, 128, 128, 255)) { GUIT[0].color = new Color32(128, 128, 128, 255); }
                if (GUIG[0].color != new Color32(200, 200, 200, 255)) { GUIG[0].color = new Color32(200, 200, 200, 255); }
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                if (GUIT[1].color != new Color32(0,204,204,255)) { GUIT[1].color = new Color32(0,204,204,255);}
                if (GUIG[1].color != new Color32(255, 255, 255, 255)) { GUIG[1].color = new Color32(255, 255, 255, 255);}
            }
            else
            {
                if (GUIT[1].color != new Color32(128, 128, 128, 255)) { GUIT[1].color = new Color32(128, 128, 128, 255); }
                if (GUIG[1].color != new Color32(200, 200, 200, 255)) { GUIG[1].color = new Color32(200, 200, 200, 255); }
            }
        }
    }

    public void LanguageButton(int id)
    {
        if (id == 0)
        {
            PlayerPrefs.SetInt("Language", 0); //eng
        }
        else if (id == 1)
        {
            PlayerPrefs.SetInt("Language", 1); //pl
        }

        // TlanslationGame is enabled even for an id other than 0 or 1, which leaves the stored
        // language unchanged.
        TlanslationGame.enabled = true;
    }
}
