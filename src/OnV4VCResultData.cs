/*
 * Holds a name, success flag and amount as one serializable record.
 */
using UnityEngine;

[System.Serializable]
public class OnV4VCResultData
{
	public string Name;
	public bool Success;
	public int Amount;
}
