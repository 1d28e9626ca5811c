/*
 * Destroys this object on Awake when the saved "SHADOW" setting is 0, which PlayerPrefs also
 * returns for a key never set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using PixelCrushers.DialogueSystem;

public class SHADOW : MonoBehaviour 
{ 

	
	private void Awake()
	{
	
		if(PlayerPrefs.GetInt("SHADOW") == 0)
		{
			Destroy(this.gameObject);
		}
	
	}
}
