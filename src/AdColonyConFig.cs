/*
 * Keeps one ad handler that survives scene loads, with the latest instance in a static field.
 * Initialize sets up one zone, hooks both callbacks and caches availability in isAds. Playing only
 * happens when a video is available; the callbacks set Finish and append each reward to DataList.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdColonyConFig : MonoBehaviour
{
	public static AdColonyConFig	instance;

	public bool						isAds;
	public bool						Finish;
	public List<OnV4VCResultData>	DataList = new List<OnV4VCResultData>();

	private string					zoneId;

	void Awake ()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void Initialize(string version, string appId, string zoneId, bool gifs)
	{
		this.zoneId = zoneId;
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.OnV4VCResult = OnV4VCResult;
		AdColony.Configure(version, appId, zoneId);
		isAds = AdColony.IsVideoAvailable(zoneId);
	}

	public void PlayAdColonyVideo()
	{
		if(isAds)
			AdColony.ShowV4VC(zoneId);
	}

	void OnVideoFinished(bool adShown)
	{
		Finish = true;
	}

	void OnV4VCResult(bool success, string name, int amount)
	{
		DataList.Add(new OnV4VCResultData{Success = success, Name = name, Amount = amount});
	}
}
