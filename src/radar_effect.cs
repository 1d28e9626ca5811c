/*
 * Fades a radar sprite out about 1.8 seconds after it is enabled, as alpha drops from 2 below 0.2.
 * The sprite is tinted green for checkpoints, black for damage (which overrides green) and white
 * otherwise, and it hides in camera mode 1.
 */
using UnityEngine;

public class radar_effect : MonoBehaviour {
	private float alpha;
	public bool checkpoint,damage;
	
	void OnEnable(){
		alpha=2;
	}
	
void Update () {
	if (RCC_Camera.camera_mod==1) {
			gameObject.SetActive(false);	
		}
	
	if (checkpoint) {
			gameObject.GetComponent<SpriteRenderer>().color=new Color(0,1,0,alpha);
		}else{
			gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,alpha);	
		}
	
	if (damage) {
		gameObject.GetComponent<SpriteRenderer>().color=new Color(0,0,0,alpha);	
	}
	
		if (alpha>0) {
			alpha-=Time.deltaTime;
			if (alpha<0.2f) {
				gameObject.SetActive(false);
			}
		}
		
	}
}
