using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class TlanslationStyle   //  Legendary Speedrun    //  Каждая строчка гуишного  типа в игре по моментно Тексты , Textures UI-text ,Распложенные в Canvas в разных моментах игры получают из данного сценария , Текст ОДНОЙ строчки который скачиваеться из GameObject.Find("Languages")
{
    public int IDLine;
    /// <summary>
    /// Read by the saved Language index, so every line needs one entry per language, kept in the
    /// same order.
    /// </summary>
    public List<string> TlanslationLine;
}
