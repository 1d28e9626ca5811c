/*
 * Runs a shop tile for skins or, when IS_ITEM is set, for accessories. The tile's saved state
 * under SKIN<ID_> or ITEM_<ID_> is 0 for not bought, 1 for bought and 2 for applied. Selecting a
 * tile grays it, stores its id in the static ID and sets BUY_ and APPLY from that state. BUY and
 * APPLY_ then act on the static ID and COST, so a selection must come first. After a change,
 * REPAINT makes every tile tagged "SKIN" rerun OnEnable, which redraws its label and resets its
 * color and buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SKIN_ : MonoBehaviour 
{
	public Button BUY_;
	public Button APPLY;
	public Sprite IMAGE_;
	public Text TEXT_;
	public int COST_;
	public int ID_;
	/// <summary>
	/// Shared by all tiles: ID and COST come from the last selection, and SHOW_ITEM holds the
	/// previewed accessory id, set to 0 by UPD2.
	/// </summary>
	public static int ID;
	public static int COST;
	public static int SHOW_ITEM;
	public bool IS_ITEM;
 
	 public void UPD()
	{
		OnEnable();
	}
	
	 public void UPD2()
	{
		SHOW_ITEM = 0;
		OnEnable();
	}
	
 public void SELECT_ITEM()
 {
	// Resets every tile to white so only the selected one shows gray; each object tagged "SKIN"
	// needs an Image component for this loop.
	GameObject[] tiles = GameObject.FindGameObjectsWithTag("SKIN");
	
	foreach (GameObject tile in tiles)
	{
		tile.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f); 
	}
	
	ID = ID_;
	this.gameObject.GetComponent<Image>().color = new Color (0.5f, 0.5f, 0.5f, 1f); 
	
	// As for a skin, APPLY is offered only for a bought accessory, whatever an earlier selection
	// left.
	if(PlayerPrefs.GetInt("ITEM_"+ID_) == 1)
	{
		APPLY.interactable = true;
	}
	else
	{
		APPLY.interactable = false;
	}
	
	ACCSESUAR.chk = 1;
	
	SHOW_ITEM = ID_;
	
	// COST changes only when an unbought tile is selected; a bought tile keeps the earlier COST
	// but disables BUY_.
	if(PlayerPrefs.GetInt("ITEM_"+ID_) == 0)
	{
	COST = COST_;
	BUY_.interactable = true;
	}
	
	else
	{
	BUY_.interactable = false;
	}
 }
 
    public void SELECT()
	{
	
	GameObject[] tiles = GameObject.FindGameObjectsWithTag("SKIN");
	
	foreach (GameObject tile in tiles)
	{
		tile.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f); 
	}
	
    ID = ID_;
	this.gameObject.GetComponent<Image>().color = new Color (0.5f, 0.5f, 0.5f, 1f); 
	
	// Outcomes by state: 1 enables APPLY and disables BUY_; 0 enables BUY_ and disables APPLY; 2
	// disables both.
	if(PlayerPrefs.GetInt("SKIN"+ID_) == 1)
	{
		APPLY.interactable = true;
	}
	
	if(PlayerPrefs.GetInt("SKIN"+ID_) == 0)
	{
	COST = COST_;
	BUY_.interactable = true;
	APPLY.interactable = false;
	}
	
	else
	{
	BUY_.interactable = false;
	}
	
	if(PlayerPrefs.GetInt("SKIN"+ID_) == 2)
	{
	BUY_.interactable = false;
	APPLY.interactable = false;
	}
	
	}

 /// <summary>
 /// The buy button: takes the chosen tile's price and saves the money and the tile as bought (1).
 /// </summary>
 public void BUY()
 {
	// COST is the price of the last unbought tile selected; the new balance and the bought state
	// are saved together.
	GAME.PLAYER_MONEY -= COST;
	PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
	PlayerPrefs.SetInt(KEY(), 1);
	PlayerPrefs.Save();
	REPAINT();
 }

 /// <summary>
 /// The apply button: saves the chosen tile as applied (2). For a skin, the skin applied before goes
 /// back to bought and CURRENT_SKIN keeps the new one.
 /// </summary>
 public void APPLY_()
 {
	if(IS_ITEM == false)
	{
		// CURRENT_SKIN reads 0 when never set, which gives "SKIN0". Only a state of 2 is set back
		// to 1, so an unbought skin is never marked as bought.
		string BEFORE = "SKIN"+PlayerPrefs.GetInt("CURRENT_SKIN");
		if(PlayerPrefs.GetInt(BEFORE) == 2)
		{
		PlayerPrefs.SetInt(BEFORE, 1);
		}
	PlayerPrefs.SetInt("CURRENT_SKIN", ID);
	}
	PlayerPrefs.SetInt(KEY(), 2);
	PlayerPrefs.Save();
	REPAINT();
 }

 // The saved state's key of the chosen tile: SKIN<ID>, or ITEM_<ID> on an accessory page.
 string KEY()
 {
	return IS_ITEM ? "ITEM_"+ID : "SKIN"+ID;
 }

 /// <summary>
 /// Each object tagged "SKIN" must carry a SKIN_ component; UPD reruns its OnEnable.
 /// </summary>
 void REPAINT()
 {
	foreach (GameObject tile in GameObject.FindGameObjectsWithTag("SKIN"))
	{
		tile.GetComponent<SKIN_>().UPD();
	}
 }

 private void OnEnable()
	{ 
	
	// Starts by whitening all tiles, so a REPAINT also clears the selection highlight.
	GameObject[] tiles = GameObject.FindGameObjectsWithTag("SKIN");
	
	foreach (GameObject tile in tiles)
	{
		tile.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f); 
	} 
	
	if(IS_ITEM == false)
	{
	// When tiles share the same BUY_ and APPLY buttons, the last tile to run this decides their
	// state.
	BUY_.interactable = false;
	APPLY.interactable = false;
	this.gameObject.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f); 
	
		if(PlayerPrefs.GetInt("SKIN"+ID_) == 0)
		{
			if(GAME.LANGUAGE == "RUSSIAN")
			{
			TEXT_.text = COST_ + " Руб";
			}
			
			else
			{
			TEXT_.text = COST_ + " Rub";
			}
			
		// Every unbought tile writes its price here, so CTO_COLORS.COST_ ends up holding the price
		// of the last one enabled.
		CTO_COLORS.COST_ = COST_;
		}
		
		else
		{
		// The price is cleared before the state label is set; any state other than 1 or 2 leaves
		// the label empty.
		TEXT_.text = string.Empty;
				
			if(PlayerPrefs.GetInt("SKIN"+ID_) == 1)
			{
				
				if(GAME.LANGUAGE == "RUSSIAN")
				{
				TEXT_.text = "Куплено";
				}
				
				else
				{
				TEXT_.text = "Purchased";
				}
				
			APPLY.interactable = true;
			}
			
			if(PlayerPrefs.GetInt("SKIN"+ID_) == 2)
			{
				if(GAME.LANGUAGE == "RUSSIAN")
				{
				TEXT_.text = "Применено";
				}
				
				else
				{
				TEXT_.text = "Applied";
				}
			}
		}
		
	this.gameObject.GetComponent<Image>().sprite = IMAGE_;
	
	}
//------------------------------------ITEM---------------------
	
	else
	{
	// The accessory branch follows the same rules under the key ITEM_<ID_>.
	BUY_.interactable = false;
	APPLY.interactable = false;
	this.gameObject.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f); 
	
		if(PlayerPrefs.GetInt("ITEM_"+ID_) == 0)
		{
			if(GAME.LANGUAGE == "RUSSIAN")
			{
			TEXT_.text = COST_ + " Руб";
			}
			
			else
			{
			TEXT_.text = COST_ + " Rub";
			}
			
		CTO_COLORS.COST_ = COST_;
		}
		
		else
		{
		TEXT_.text = string.Empty;
				
			if(PlayerPrefs.GetInt("ITEM_"+ID_) == 1)
			{
				
				if(GAME.LANGUAGE == "RUSSIAN")
				{
				TEXT_.text = "Куплено";
				}
				
				else
				{
				TEXT_.text = "Purchased";
				}
				
			APPLY.interactable = true;
			}
			
			if(PlayerPrefs.GetInt("ITEM_"+ID_) == 2)
			{
				if(GAME.LANGUAGE == "RUSSIAN")
				{
				TEXT_.text = "Применено";
				}
				
				else
				{
				TEXT_.text = "Applied";
				}
			}
		}
		
	this.gameObject.GetComponent<Image>().sprite = IMAGE_;
	}
	
	}
	 
	 
}
