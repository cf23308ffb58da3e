/*
 * Instantiates a UI prefab from Resources under this object and returns it inactive, named by its
 * path, or returns null when the prefab is missing.
 */
using UnityEngine;
using System;

public class UIMng : MonoSingleton<UIMng> {

	public GameObject createUI(string strUI)
	{
		GameObject prefab = Resources.Load(strUI) as GameObject;
	
		if(prefab==null)
		{
			Debug.Log ("createUI() not exist "+strUI);
			return null;
	
		}
	
		GameObject ui = ((UnityEngine.Object)GameObject.Instantiate (prefab)) as GameObject;
	
		if (ui==null)
		{
	
			Debug.Log ("createUI() invalid UI prefab "+strUI);
			return null;
		}
		
		// NGUI hacking
		Transform prefab_trans = prefab.transform;
		// Reparenting keeps world placement, so the prefab's local position, rotation and scale
		// are copied back. The layer is taken from this object.
		Transform trans = ui.transform;
		
		trans.parent        = this.transform;
		trans.localPosition = prefab_trans.localPosition;
		trans.localRotation = prefab_trans.localRotation;
		trans.localScale    = prefab_trans.localScale;
		
		ui.layer = this.gameObject.layer;
		ui.name = strUI;
		ui.SetActive(false);
		
		return ui;
	}
}
