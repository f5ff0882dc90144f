using UnityEngine;
using System.Collections.Generic;

public class Languages : MonoBehaviour
{
	public List<TlanslationStyle>	Tlanslation = new List<TlanslationStyle>();

	void Awake ()
	{
		// Resources/Tlanslation.txt: one row a line, English then Polish, split by a tab.
		string[] lines = Resources.Load<TextAsset>("Tlanslation").text.Replace("\r", string.Empty).Split('\n');
		for(int i = 0;i<lines.Length;i++){
			Tlanslation.Add(new TlanslationStyle{IDLine = i, TlanslationLine = new List<string>(lines[i].Split('\t'))});
		}
	}
}
