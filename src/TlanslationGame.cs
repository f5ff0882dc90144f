using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class TlanslationGame : MonoBehaviour // Легендарный Speedrun  //  Рабочий сценарий присоединенный MainMenegerGame Canvase
{
    public CreateMyHero createMyHero;//          <----   findScript // Находим CreateMyHero.cs c gameObject;
    public List<TlanslationText> TlanslationTextUI;// Это массив для всех текстовых строчек внутри данного canvasa находишся на горячему подключению с редактора 
    /// <summary>
    /// Hides MonoBehaviour.enabled; set it true to refresh all texts once.
    /// </summary>
    public bool enabled;//           <----     для отладке прототипа // можно изменить данную переменную просто из-за инспектора

    void Start () 
	{
	
	}
	
	void Update ()// Легендарный Speedrun  //  При открытии canvas идет обновления текста Line из языкового сценария в игровой 
	{
	    if(enabled)
        {
            for(int i = 0; i < TlanslationTextUI.Count; i++)    // <----    по кол-ву строчек из массива
            {
                TlanslationTextUI[i].UIText.text = TlanslationVoid( TlanslationTextUI[i].text, TlanslationTextUI[i].IDLine);
            }


            // Mode names come from rows 88 onward: the third mode (i = 2) reads row 90, so the
            // table needs at least 88 + ListMode.Count rows.
            for (int i = 0; i < createMyHero.ListMode.Count; i++) // Leghendary Speedrun  //  [ CreateMyHero.cs ]  Массив в  GUIMyMyHero
            {
                createMyHero.ListMode[i].Name = T("", 88 + i);    // Leghendary Speedrun  //  Текст name [Body,Tail,Head ...] 
            }
            enabled = false;
        }

        
    }

    private string TlanslationVoid(string text, int id)   //  Legendary Speedrun   <-----   Void Тексти, Textures будет присваеваться следующий текст на языке setLanguage
    {
        // An unsaved key returns 0, so the first language is the default.
        int setLanguage = PlayerPrefs.GetInt("Language"); // <----- Язык
        Languages languages = GameObject.Find("Languages").GetComponent<Languages>();//   Прикрепление игрового сценария из GameObject
       

        // id is a list position in Tlanslation; an id or language out of range throws.
        string line = languages.Tlanslation[id].TlanslationLine[setLanguage];// Когда срабатает функция обновления getText  <--------// Получить следующий текст на языке setLanguage
        return line;//               <------            этот Текст будет использован для  getText.text
    }

    /// <summary>
    /// Static so other scripts can translate one row without an instance; it looks up the Languages
    /// object on every call.
    /// </summary>
    public static string T(string text, int id)     // Leghendary Speedrun  //  Данную функцию будет очень удобно использовать в момен такого как например сложение двух переменных где в строчке целостности одна іли обе переменные так назв, надо "Открыть текст"
    {
        int setLanguage = PlayerPrefs.GetInt("Language"); // <----- Язык
        Languages languages = GameObject.Find("Languages").GetComponent<Languages>();//   Прикрепление игрового сценария из GameObject
        string line = languages.Tlanslation[id].TlanslationLine[setLanguage];// Когда срабатает функция обновления getText  <--------// Получить следующий текст на языке setLanguage
        return line;//               <------            этот Текст будет использован для  getText.text
    }
}
