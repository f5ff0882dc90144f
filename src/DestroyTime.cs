/*
 * Counts Destroy_Time down only while the TimeScale pref is at least 1, then destroys its
 * GameObject.
 */
using UnityEngine;

public class DestroyTime : MonoBehaviour
{
	public float Destroy_Time = 10.0f;

	void Update () {
		if(PlayerPrefs.GetFloat("TimeScale")>=1.0f)
			Destroy_Time-=1.0f*Time.deltaTime;

		if(Destroy_Time<=0.0f){
			GameObject.Destroy(gameObject);
		}
	}
}
