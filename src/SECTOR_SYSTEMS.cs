/*
 * Acts as a trigger volume for one map sector and follows the car tagged "Player2" with a
 * three-state counter: 0 not loaded, 1 loaded, and 2 re-entered while an unload is pending.
 * Entering records the sector in GAME.CURRENT_SECTOR and flags DPS_PATRUL during a chase. With
 * dynamic_loading on, scene MAP_NAME is loaded additively on the first entry. It is unloaded 60
 * seconds after an exit, unless a re-entry in the meantime moved the state to 2.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class SECTOR_SYSTEMS : MonoBehaviour 
{

	public bool dynamic_loading;
	public int current_sector;
	private float distance;
	
	public string MAP_NAME;
	private int current_map_loaded;
	public GameObject LOAD_ICON;
	
	public void UNLOAD_MAP()
	{
		StartCoroutine (UNLOAD());
	}
	
	IEnumerator UNLOAD()
	{
		// Every exit in state 1 starts its own 60 second wait; the state at the moment the wait
		// ends decides what happens.
		yield return new WaitForSeconds(60f);
		
		if(current_map_loaded == 1)
		{
			if(dynamic_loading)
			{
				SceneManager.UnloadSceneAsync(MAP_NAME);
			}
			
			current_map_loaded = 0;
		}
		
		// A re-entry during the wait set state 2; this drops it back to 1 instead of unloading.
		// The check sits after the first one, so a state just set to 0 is not touched.
		if(current_map_loaded == 2)
		{
			current_map_loaded = 1;
		}
		
	}

	private void OnTriggerExit(Collider car)
	{
		if(car.gameObject.tag == "Player2" &&  current_map_loaded == 1)
		{
			UNLOAD_MAP();
		}
		// Leaving again after a re-entry: the unload already pending from the first exit runs.
		if(car.gameObject.tag == "Player2" &&  current_map_loaded == 2)
		{
			current_map_loaded = 1;
		}
	}
	
	
	private void OnTriggerEnter(Collider car)
	{
		if(car.gameObject.tag == "Player2" && current_map_loaded == 1)
		{
			current_map_loaded = 2;
			
			GAME.OLD_SECTOR = GAME.CURRENT_SECTOR;
			GAME.CURRENT_SECTOR = current_sector;
			
			if(DPS_PATRUL.CHASE == true)
			{
				DPS_PATRUL.SECTOR_CHANGED = true;
			}
		}
		
		
		if(car.gameObject.tag == "Player2" && current_map_loaded == 0)
		{
			GAME.OLD_SECTOR = GAME.CURRENT_SECTOR;
			GAME.CURRENT_SECTOR = current_sector;
			
			if(DPS_PATRUL.CHASE == true)
			{
				DPS_PATRUL.SECTOR_CHANGED = true;
			}
			
			// Only entering a sector that is not loaded clears a positive BENZIN_SERVICE.BLOW_.
			if(BENZIN_SERVICE.BLOW_ > 0)
			{
				BENZIN_SERVICE.BLOW_ = 0;
			}
			

			
			if(dynamic_loading)
			{
				SceneManager.LoadSceneAsync(MAP_NAME, LoadSceneMode.Additive);
				
				// The load icon is skipped while the active level index is 3.
				if(Application.loadedLevel != 3)
				{
					LOAD_ICON.SetActive(true);
				}
			}
		
			
			current_map_loaded = 1;
		}
		
		
	

	}	

}
