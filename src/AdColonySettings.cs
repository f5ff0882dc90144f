/*
 * On Start, creates a "Main" object carrying AdColonyConFig and initializes it with the Android
 * settings.
 */
using UnityEngine;

public class AdColonySettings : MonoBehaviour 
{
	public string version;

	public string iOS_appId;
	public string iOS_zoneId1;

	public string Android_appId;
	public string Android_zoneId1;
	public bool gifs;
	
	void Start () 
	{
		// The Find check skips creation when a "Main" object already exists.
		if ( GameObject.Find( "Main" )== null )
		{
			GameObject obj = new GameObject( "Main" );
			AdColonyConFig adconig = obj.AddComponent<AdColonyConFig>();
            adconig.name = "Main";
			adconig.Initialize( version, Android_appId, Android_zoneId1, gifs );
		}
	}
}
