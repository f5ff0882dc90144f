/*
 * Each frame, activates the first GUITra object while blockCreateHero is set and hides it
 * otherwise; AccountMyHero clears that flag during hero creation.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BlockClick : MonoBehaviour {
	public Messeng messeng;

	/// <summary>
	/// Update reads element 0 every frame, so it must be assigned.
	/// </summary>
	public List<Transform> GUITra;
	//
	//  не статичные данные
	//
	public bool blockCreateHero;

	public void Update() {
		if(blockCreateHero) {
			GUITra[0].gameObject.SetActive(true);
		}else{
			GUITra[0].gameObject.SetActive(false);
		}
	}
}
