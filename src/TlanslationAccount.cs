using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


[System.Serializable]
public class TlanslationText //  Legendary Speedrun    //  Каждая строчка гуишного  типа в игре по моментно Тексты , Textures UI-text ,Распложенные в Canvas в разных моментах игры получают из данного сценария
{
    public string text;//     <----    прототип не используем это для отладки
    public int IDLine;
    public Text UIText;
}


public class TlanslationAccount : MonoBehaviour// Legendary Speedrun   //  Рабочий сценарий присоединенный на Canvas - страницы Account
{


    public List<TlanslationText> TlanslationTextUI;// Это массив для всех текстовых строчек внутри данного canvasa находишся на горячему подключению с редактора 
    /// <summary>
    /// Hides MonoBehaviour.enabled; this field, not the component switch, gates the refresh.
    /// </summary>
    public bool enabled;//             <----    прототип не используем это для отладки
	void Start () 
	{
	    
	}
	
	void Update ()  //  Legendary Speedrun    //  При открытии canvas идет обновления текста Line из языкового сценария в игровой 
	{
	    // One-shot refresh: setting it true rewrites every text on the next frame, then it clears
	    // itself.
	    if(enabled)
        {
            for(int i = 0; i < TlanslationTextUI.Count; i++)    // <----    по кол-ву строчек из массива
            {
                TlanslationTextUI[i].UIText.text = TlanslationVoid(TlanslationTextUI[i].text, TlanslationTextUI[i].IDLine);
            }
            enabled = false;
        }


	}
    private string TlanslationVoid(string text, int id)   //  Legendary Speedrun   <-----   Void Тексти, Textures будет присваеваться следующий текст на языке setLanguage
    {
        // An unsaved key returns 0, so the first language is the default.
        int setLanguage = PlayerPrefs.GetInt("Language"); // <----- Язык
        Languages languages = GameObject.Find("Languages").GetComponent<Languages>();//   Прикрепление игрового сценария из GameObject
        // Indexes Tlanslation by position; both id and language must be in range or this throws.
        string line = languages.Tlanslation[id].TlanslationLine[setLanguage];// Когда срабатает функция обновления getText  <--------// Получить следующий текст на языке setLanguage
        return line;//               <------            этот Текст будет использован для  getText.text
    }

}
