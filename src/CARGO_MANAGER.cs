using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The base's cargo offers. On the base (with its CARGO_CATEGORY_LIST) it makes the offers anew at
/// the start and whenever GENERATE is 1: copies of OFFER, tagged "ITEM", under each category list,
/// each with a job of its own. On an offer, SELECT (the offer's button) makes its job the one the
/// truck takes. A MAFIA offer rolls a mafia job each time its panel opens.
/// </summary>
public class CARGO_MANAGER : MonoBehaviour {

	public static int GENERATE;
	public static int SELECT_GRUZ;
	public CARGO_MODE CARGO;
	public GameObject[] CARGO_CATEGORY_LIST;
	public GameObject OFFER;
	public int OFFERS = 3;
	public bool MAFIA;
	public Text NAME_TEXT, KUDA_TEXT, MONEY_TEXT, TIME_TEXT;

	private string NAME, KUDA;
	private int CATEGORY, ID, TIME, MONEY, MASSA, XRUPKOST, KUZOV;
	private int BONUS_SPEED, BONUS_HEIGHT, BONUS_DANGER, BONUS_XRUPK;

	// The destinations that CARGO_MODE.SET_WAYPOINT knows, in both languages.
	private static readonly string[] KUDA_RUS = { "с.Нижнегорское", "г. Южный", "г. Озерск", "Месторождение \"Северное\"", "Морской порт", "Медвежья гора",
		"Военная база \"Заря\"", "д. Лесная роща", "Карьер \"Дружба\"", "с. Каменное", "Леспромхоз \"Южный\"", "Леспромхоз \"Восточный\"" };
	private static readonly string[] KUDA_ENG = { "v. Nizhnegorskoye", "South city", "Ozersk city", "North oilfield", "Sea port", "Bear mountain",
		"Military base", "v. Forest grove", "Career", "v. Stone", "South Sawmill", "East Sawmill" };

	void Start () {
		if (CARGO_CATEGORY_LIST.Length > 0)
			GENERATE = 1;
	}

	void OnEnable () {
		if (MAFIA)
			ROLL (11);
	}

	void Update () {
		if (GENERATE == 1 & CARGO_CATEGORY_LIST.Length > 0) {
			GameObject[] OLD = GameObject.FindGameObjectsWithTag ("ITEM");
			foreach (GameObject O in OLD)
				Destroy (O);
			for (int c = 0; c < CARGO_CATEGORY_LIST.Length; c++) {
				if (CARGOS (c + 1).Length == 0)
					continue;
				for (int o = 0; o < OFFERS; o++) {
					GameObject NEW_OFFER = Instantiate (OFFER);
					NEW_OFFER.name = "OFFER_" + (c + 1) + "_" + o;
					NEW_OFFER.tag = "ITEM";
					NEW_OFFER.transform.SetParent (CARGO_CATEGORY_LIST [c].transform, false);
					NEW_OFFER.SetActive (true);
					CARGO_MANAGER OFFER_ = NEW_OFFER.GetComponent<CARGO_MANAGER> ();
					OFFER_.CARGO = CARGO;
					OFFER_.ROLL (c + 1);
				}
			}
			GENERATE = 0;
		}
	}

	GameObject[] CARGOS (int category) {
		if (category == 1) return CARGO.CARGOS;
		if (category == 2) return CARGO.CARGOS2;
		if (category == 3) return CARGO.CARGOS3;
		if (category == 4) return CARGO.CARGOS4;
		if (category == 5) return CARGO.CARGOS5;
		if (category == 6) return CARGO.CARGOS6;
		if (category == 7) return CARGO.CARGOS7;
		if (category == 8) return CARGO.CARGOS8;
		if (category == 9) return CARGO.CARGOS9;
		if (category == 10) return CARGO.CARGOS10;
		return new GameObject[] { CARGO.MAFIA_CARGO };
	}

	/// <summary>
	/// A job of this category: one of its cargos, a destination, a time, a weight and a fragility;
	/// each bonus on one offer in four. The pay, in hundreds, grows with the weight, the fragility and the bonuses.
	/// Category 4 cargos 3, 5, 6 and 7 go in the tanker (body 3).
	/// </summary>
	void ROLL (int category) {
		CATEGORY = category;
		ID = Random.Range (0, CARGOS (category).Length);
		NAME = CARGOS (category) [ID].name;
		KUDA = GAME.LANGUAGE == "RUSSIAN" ? KUDA_RUS [Random.Range (0, KUDA_RUS.Length)] : KUDA_ENG [Random.Range (0, KUDA_ENG.Length)];
		TIME = Random.Range (6, 16);
		MASSA = Random.Range (1, 9);
		BONUS_SPEED = Random.Range (0, 4) == 1 ? 1 : 0;
		BONUS_HEIGHT = Random.Range (0, 4) == 1 ? 1 : 0;
		BONUS_DANGER = Random.Range (0, 4) == 1 ? 1 : 0;
		BONUS_XRUPK = Random.Range (0, 4) == 1 ? 1 : 0;
		XRUPKOST = BONUS_XRUPK == 1 ? Random.Range (10, 21) : Random.Range (2, 8);
		KUZOV = (category == 4 & (ID == 3 | ID == 5 | ID == 6 | ID == 7)) ? 3 : 1;
		MONEY = 2000 + MASSA * 300 + XRUPKOST * 100 + (BONUS_SPEED + BONUS_HEIGHT + BONUS_DANGER + BONUS_XRUPK) * 1000;
		if (MAFIA)
			MONEY *= 2;
		if (NAME_TEXT != null) NAME_TEXT.text = NAME;
		if (KUDA_TEXT != null) KUDA_TEXT.text = KUDA;
		if (MONEY_TEXT != null) MONEY_TEXT.text = MONEY + (GAME.LANGUAGE == "RUSSIAN" ? " Руб" : " Rub");
		if (TIME_TEXT != null) TIME_TEXT.text = TIME + ":00";
	}

	/// <summary>
	/// The offer's button: its job becomes the truck's.
	/// </summary>
	public void SELECT () {
		SELECT_GRUZ = CATEGORY;
		CARGO_MODE.GRUZ_NAME = NAME;
		CARGO_MODE.GRUZ_KUDA = KUDA;
		CARGO_MODE.CARGO_CATERGORY = CATEGORY;
		CARGO_MODE.CARGO_ID = ID;
		CARGO_MODE.TIME = TIME;
		CARGO_MODE.MAX_TIME = TIME;
		CARGO_MODE.MONEY = MONEY;
		CARGO_MODE.MASSA = MASSA;
		CARGO_MODE.XRUPKOST = XRUPKOST;
		CARGO_MODE.KUZOV = KUZOV;
		CARGO_MODE.CARGO_BONUS_SPEED = BONUS_SPEED;
		CARGO_MODE.CARGO_BONUS_HEIGHT = BONUS_HEIGHT;
		CARGO_MODE.CARGO_BONUS_DANGER = BONUS_DANGER;
		CARGO_MODE.CARGO_BONUS_XRUPK = BONUS_XRUPK;
		CARGO_MODE.MAFIA_CARGO_ = MAFIA;
	}
}
