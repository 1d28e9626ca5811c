/*
 * Runs one roadside police post and its stop-or-chase encounter with the player. OnEnable clears
 * the static flags and fines shared with DPS_SERVICE, DPS_PREFAB and DPS_FALIED, and it uses cargo
 * mode and respect to decide whether this post will stop the player. Update polls the distance
 * every 50th frame. It removes the post when the player is far away, cancels the stop once the
 * player has driven past, and whistles the player into the POINT stop zone. Once CHASE is set,
 * here or by DPS_SERVICE, the police car is switched to AI and warnings and gunfire build up. A
 * capture bar fills while the car is close; a full bar opens the DPS_FALIED fines screen, and
 * getting far enough away counts as an escape. A separate check toggles the night light.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class DPS_PATRUL : MonoBehaviour
{
    /// <summary>
    /// Set by DPS_PREFAB when it spawns this post. They choose which axis, and with the Revert
    /// flags which direction along it, counts as the player having driven past.
    /// </summary>
    public bool x_check, z_check;
    public bool x_check_Revert, z_check_Revert;
    GameObject FALIED_CHASE_UI;
    GameObject CHASE_UI;
    GameObject CHASE_UI_PERCENT;
    /// <summary>
    /// Capture progress from 0 to 1, shown as the fill of CHASE_UI_PERCENT.
    /// </summary>
    float CHASE_PERCENT;
    GameObject SHTARF_UI;
    public GameObject CAR, CAR_LIGHT, MAN, POINT;
    /// <summary>
    /// These statics are shared by every script that reads them, so they describe a single post at
    /// a time; OnEnable resets them for the new post.
    /// </summary>
    public static bool SECTOR_CHANGED = false;
    public static bool CHASE = false;
    public static bool AFTER_CHECK = false;
    public GameObject NIGHT_LIGHT;

    public AudioClip svistok_snd;
    public AudioClip AK47_snd;
    public AudioClip AK47_hit1;
    public AudioClip AK47_hit2;
    public AudioClip AK47_hit3;
    public GameObject SOURCE1;
    public GameObject SOURCE2;
    GameObject player;
    float falied_timer;
    bool falied_sound;
    public AudioClip FALIED_SND;
    public static bool IN_VIEW_ZONE = false;
    public static bool SHOW_CHECK_ZONE = false;
    public static bool SHOW_SHTRAF_UI = false;
    /// <summary>
    /// Chase warning meter. It starts at -3, grows while the player drives fast, and each time it
    /// passes 5 it triggers a warning or a volley and resets.
    /// </summary>
    float police_snd;
    int police_warnings;
    /// <summary>
    /// 1 means this post will stop the player; any other value means it lets the player pass.
    /// </summary>
    int check_player;
    float distance;
    /// <summary>
    /// Set to 1 once the whistle has blown. After that, driving past no longer cancels the stop.
    /// </summary>
    int svist;
    int FIRE;
    int FIRE_hit;

    void OnEnable()
    {
        SECTOR_CHANGED = false;
        CHASE = false;
        IN_VIEW_ZONE = false;
        SHOW_SHTRAF_UI = false;
        AFTER_CHECK = false;
        SHOW_CHECK_ZONE = false;
        SHTARF_UI = GameObject.Find("Canvas/EVENTS/PATRUL_SHTRAF");

        FALIED_CHASE_UI = GameObject.Find("Canvas/EVENTS/DPS_FALIED");

        CHASE_UI = GameObject.Find("Canvas/EVENTS/DPS_CHASE");
        CHASE_UI_PERCENT = GameObject.Find("Canvas/EVENTS/DPS_CHASE/cont/cont");
        CHASE_PERCENT = 0f;
        // The chase UI object must already exist in the scene, because Find returns only active
        // objects and the next lines dereference the result directly.
        CHASE_UI_PERCENT.GetComponent<Image>().fillAmount = CHASE_PERCENT;
        AFTER_CHECK = false;
        player = GAME.PLAYER;
		POINT.SetActive(false);
        police_warnings = 0;
        CHASE = false;
        NIGHT_LIGHT.SetActive(false);
        DPS_FALIED.ANIMAL_ = 0;
        DPS_FALIED.SPEED_UP_ = 0;
        DPS_FALIED.OBJ_STRAF_ = 0;
        DPS_FALIED.DPS_CHASE_ = 0;
        DPS_FALIED.RED_LIGHT_ = 0;
        DPS_FALIED.DTP_ = 0;
        AFTER_CHECK = false;
        police_snd = -3f;
        if (GAME.CARGO_MODE == 1)
        {
            // Integer Random.Range excludes its upper bound, so Range(0, 1) always gives 0. In
            // cargo mode a post therefore stops the player only when the cargo is mafia cargo.
            check_player = UnityEngine.Random.Range(0, 1);
            if (CARGO_MODE.MAFIA_CARGO_ == true)
            {
                check_player = 1;
            }
        }
        else
        {
            // These checks run in order, and later matches overwrite earlier ones. RESPECT 1 ends
            // on Range(0, 4), so the chance of a stop is 1 in 4. RESPECT 7 gives Range(0, 2), 1 in
            // 2. RESPECT 8 gives Range(0, 1), which is always 0. RESPECT 9 or more always gives 1.
            // RESPECT exactly 6 matches no check and leaves check_player unchanged.
            if (GAME.RESPECT < 6)
            {
                check_player = UnityEngine.Random.Range(0, 2);
            }
            if (GAME.RESPECT < 3)
            {
                check_player = UnityEngine.Random.Range(0, 3);
            }
            if (GAME.RESPECT < 2)
            {
                check_player = UnityEngine.Random.Range(0, 4);
            }
            if (GAME.RESPECT > 6)
            {
                check_player = UnityEngine.Random.Range(0, 2);
            }
            if (GAME.RESPECT > 7)
            {
                check_player = UnityEngine.Random.Range(0, 1);
            }
            if (GAME.RESPECT > 8)
            {
                check_player = 1;
            }
        }


    }
    public static bool DPS_IN_ZONE = false;
    /// <summary>
    /// DPS_PREFAB reads this flag so that it spawns no new post while the player is inside this
    /// one's trigger.
    /// </summary>
    void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            DPS_IN_ZONE = true;
        }
    }
    void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            DPS_IN_ZONE = false;
            // Escaping the trigger while chased counts as an escape: achievement, respect gain and
            // a short search time; the chase bar is hidden.
            if (CHASE == true)
            {
                CHASE_UI.SetActive(false);
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) =>
                    {
                    });
                }
                DPS_SERVICE_.DPS_SEARCH_TIME = 1f;
                GAME.RESPECT++;
                GAME.SHOW_RESPECT = true;
            }
            DPS_IN_ZONE = false;
            // The post is removed whenever the player leaves its trigger, whether or not a chase
            // was running.
            Destroy(this.gameObject);
        }
    }
    void Update()
    {

        // Once the check is over the stop zone is hidden. Otherwise it is shown only after the
        // whistle, and only for a post that stops the player and is not chasing.
        if (AFTER_CHECK == true)
        {
            POINT.SetActive(false);
        }
        if ((SHOW_CHECK_ZONE == true) & (check_player == 1) & (CHASE == false) & (AFTER_CHECK == false))
        {
			POINT.SetActive(true);
        }
        /////////SND
        if (SOURCE1.activeInHierarchy == true)
        {
            if (SOURCE1.GetComponent<AudioSource>().isPlaying == false)
            {
                SOURCE1.SetActive(false);
            }
        }
        if (SOURCE2.activeInHierarchy == true)
        {
            if (SOURCE2.GetComponent<AudioSource>().isPlaying == false)
            {
                SOURCE2.SetActive(false);
            }
        }
        /////////
        if ((Time.frameCount % 50 == 0) & (CHASE == false))
        {
            // The fine notice waits until no police service screen is open (V_DPS 0) and is shown
            // only once per request.
            if ((SHOW_SHTRAF_UI == true) & (DPS_SERVICE_.V_DPS == 0) & (SHTARF_UI.activeInHierarchy == false))
            {
                SHTARF_UI.SetActive(true);
                SHOW_SHTRAF_UI = false;
            }
            distance = Vector3.Distance(this.gameObject.transform.position, player.transform.position);
            if (distance > 400f)
            {
                Destroy(this.gameObject);
            }
            if (distance < 100f)
            {
                IN_VIEW_ZONE = true;
            }
            else
            {
                IN_VIEW_ZONE = false;
            }
            // While the search time from a recent escape or stop is above zero, coming within 75
            // units starts a chase at once and skips the rest of this frame's checks.
            if ((distance < 75f) & (DPS_SERVICE_.DPS_SEARCH_TIME > 0f))
            {
                CHASE = true;
                CHASE_PERCENT = 0f;
                return;
            }
            else
            {
                // Example: with x_check set and no Revert, a player within 100 units whose x is
                // greater than the post's has passed it. If the whistle has not blown yet, the
                // stop zone's DPS_SERVICE is disabled, which stops its leave-the-zone chase check,
                // and the post lets the player go.
                if (x_check_Revert == false)
                {
                    if (x_check == true)
                    {
                        if ((distance < 100f) & (this.gameObject.transform.position.x < player.transform.position.x) & (svist == 0))
                        {
                            POINT.GetComponent<DPS_SERVICE>().enabled = false;
                            check_player = 0;
                            SHOW_CHECK_ZONE = false;
                        }
                    }
                }
                else
                {
                    if (x_check == true)
                    {
                        if ((distance < 100f) & (this.gameObject.transform.position.x > player.transform.position.x) & (svist == 0))
                        {
                            POINT.GetComponent<DPS_SERVICE>().enabled = false;
                            check_player = 0;
                            SHOW_CHECK_ZONE = false;
                        }
                    }
                }
                /////////

                if (z_check_Revert == false)
                {
                    if (z_check == true)
                    {
                        if ((distance < 100f) & (this.gameObject.transform.position.z < player.transform.position.z) & (svist == 0))
                        {
                            POINT.GetComponent<DPS_SERVICE>().enabled = false;
                            check_player = 0;
                            SHOW_CHECK_ZONE = false;
                        }
                    }
                }
                else
                {
                    if (z_check == true)
                    {

                        if ((distance < 100f) & (this.gameObject.transform.position.z > player.transform.position.z) & (svist == 0))
                        {
                            POINT.GetComponent<DPS_SERVICE>().enabled = false;
                            check_player = 0;
                            SHOW_CHECK_ZONE = false;
                        }
                    }
                }
            }
            // Contr runs after the passing test, so a player who has just passed is no longer
            // whistled at, because check_player is now 0.
            Contr();
            void Contr()
            {
                // Whistles only once per post, and only when the player is within 45 units, moving
                // faster than 5, and no wash service screen is open (V_WASH 0). Setting
                // SHOW_CHECK_ZONE makes Update show POINT.
                if ((distance < 45f) & (svist == 0) & (check_player == 1) & (WASH_SERVICE.V_WASH == 0) & (RCC_CarControllerV3.CAR_SPEED > 5))
                {
                    svist = 1;
                    AudioSource.PlayClipAtPoint(svistok_snd, Camera.main.transform.position);
                    SHOW_CHECK_ZONE = true;
                    MAN.GetComponent<Animator>().enabled = true;
                }
            }
        }
        if (CHASE == true)
        {
            // Clearing the search time keeps the chase from being restarted by the 75-unit test
            // after it ends.
            DPS_SERVICE_.DPS_SEARCH_TIME = 0f;
            if (Time.frameCount % 50 == 0)
            {
                // During a chase, distance is measured to the police car rather than to the post.
                distance = Vector3.Distance(CAR.gameObject.transform.position, player.transform.position);

                if (RCC_CarControllerV3.CAR_SPEED > 10)
                {
                    // The growth happens only on every 50th frame and only above speed 10.
                    // Range(0, 1) adds 0. Example: with a 0.02 s frame each step adds 0.28, so
                    // climbing from -3 past 0 takes 11 steps, about 550 frames.
                    police_snd += Time.deltaTime * 14f + UnityEngine.Random.Range(0, 1);
                }
            }
            // The chase fine is set once, from 1000 to 1999, when the meter first goes above zero,
            // unless DPS_SERVICE already set it.
            if ((police_snd > 0f) & (DPS_FALIED.DPS_CHASE_ == 0))
            {
                DPS_FALIED.DPS_CHASE_ = UnityEngine.Random.Range(1000, 2000);
            }
            // Warnings 1 to 3 play SOURCE1 and warnings 4 to 6 play SOURCE2. After six warnings
            // this branch stops and gunfire takes over.
            if ((police_snd > 5f) & (police_warnings < 6))
            {
                police_snd = 0f;
                police_warnings++;
                if (police_warnings < 4)
                {
                    SOURCE1.SetActive(true);
                }
                else
                {
                    SOURCE2.SetActive(true);
                }
            }
            // Gunfire needs six warnings already given and the police car within 90 units. Each
            // volley plays one of three hit clips at random and flags crash damage, plus cargo
            // damage in cargo mode.
            if ((police_snd > 5f) & (police_warnings > 5) & (distance < 90f))
            {
                police_snd = 0;
                AudioSource.PlayClipAtPoint(AK47_snd, Camera.main.transform.position);
                FIRE_hit = UnityEngine.Random.Range(0, 3);
                if (FIRE_hit == 0)
                {
                    AudioSource.PlayClipAtPoint(AK47_hit1, Camera.main.transform.position);
                }
                if (FIRE_hit == 1)
                {
                    AudioSource.PlayClipAtPoint(AK47_hit2, Camera.main.transform.position);
                }
                if (FIRE_hit == 2)
                {
                    AudioSource.PlayClipAtPoint(AK47_hit3, Camera.main.transform.position);
                }
                DAMAGE_SYSTEM.CRASH_ = true;
                if (GAME.CARGO_MODE == 1)
                {
                    CARGO_CONTROL.DAMAGED = true;
                }
            }
            // This runs once, at the start of the chase. It turns the parked police car into an AI
            // driver, hides the officer and the stop zone, and disables the post's box collider,
            // so the trigger exit escape no longer fires and only distance ends the chase.
            if (CAR.GetComponent<RCC_CarControllerV3>().enabled == false)
            {
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                CAR_LIGHT.SetActive(true);
                CAR.GetComponent<RCC_AICarController>().enabled = true;
                CAR.GetComponent<RCC_CarControllerV3>().enabled = true;
                MAN.SetActive(false);
                POINT.SetActive(false);
                CAR.GetComponent<AudioSource>().enabled = true;
            }
            CHASE_UI_PERCENT.GetComponent<Image>().fillAmount = CHASE_PERCENT;
            // A full bar is caught: slow motion, a sound after 0.3 and a colour effect; when the
            // timer passes 1 (about half a real second at the 2x rate) time nearly stops and the
            // fines screen opens. Once the timer runs, the catch goes on even if the bar drains.
            if ((CHASE_PERCENT > 0.99f) | (falied_timer > 0f))
            {
                CHASE_UI.SetActive(false);
                Time.timeScale = 0.2f;
                if ((falied_sound == false) & (falied_timer > 0.3f))
                {
                    falied_sound = true;
                    AudioSource.PlayClipAtPoint(FALIED_SND, Camera.main.transform.position);
                }
                Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
                falied_timer += Time.deltaTime * 2f;

                if (falied_timer > 1)
                {
                    Time.timeScale = 0.0001f;
                    FALIED_CHASE_UI.SetActive(true);
                    CHASE_UI.SetActive(false);
                    CHASE = false;

                    DPS_IN_ZONE = false;
                    Destroy(this.gameObject);
                    falied_timer = 0;
                    falied_sound = false;
                    return;
                }
            }
            // The capture bar fills only while the police car is within 18 units, using the
            // distance last sampled on a 50th frame. Above speed 15 the fill is deltaTime / speed
            // * 1.4; example: at speed 20 and a 0.02 s frame it adds 0.0014 per frame. At lower
            // speed it fills at 1/7 per second.
            if (distance < 18f)
            {
                if (RCC_CarControllerV3.CAR_SPEED > 15f)
                {
                    CHASE_PERCENT += Time.deltaTime / (RCC_CarControllerV3.CAR_SPEED) * 1.4f;
                }
                else
                {
                    CHASE_PERCENT += Time.deltaTime / (7f);
                }

                if (CHASE_PERCENT < 0.99f)
                {
                    CHASE_UI.SetActive(true);
                }
            }
            else
            {
                if (CHASE_PERCENT > 0f)
                {
                    // Outside 18 units the bar drains at 1/8 per second, so a full bar takes about
                    // 8 seconds to empty. The bar is hidden once it falls below 0.01.
                    CHASE_PERCENT -= Time.deltaTime / 8f;
                    if (CHASE_PERCENT < 0.01f)
                    {
                        CHASE_UI.SetActive(false);
                    }
                }
            }
            // Beyond 250 units the chase is escaped: respect rises, the bar is hidden and the post
            // is removed.
            if (distance > 250f)
            {
                CHASE_UI.SetActive(false);
                DPS_SERVICE_.DPS_SEARCH_TIME = 1f;
                GAME.RESPECT++;
                GAME.SHOW_RESPECT = true;
                DPS_IN_ZONE = false;
                Destroy(this.gameObject);
            }
        }

        // Every 300th frame the night light follows weather and hour. Between hours 6 and 18 it is
        // off in CLEAR weather, on in RAIN, and unchanged for any other status; at other hours it
        // is always on.
        if (Time.frameCount % 300 == 0)
        {
            if (WEATHER_CONTROL.WEATHER_STATUS == "RAIN")
            {
                if (NIGHT_LIGHT.activeInHierarchy == false)
                {
                    NIGHT_LIGHT.SetActive(true);
                }
            }
            else
            {
                if ((NIGHT_LIGHT.activeInHierarchy == true) & (WEATHER_CONTROL.WEATHER_STATUS == "CLEAR"))
                {
                    NIGHT_LIGHT.SetActive(false);
                }
            }
            if ((TOD_Time.GAME_HOUR > 5) & (TOD_Time.GAME_HOUR < 19))
            {
                if ((NIGHT_LIGHT.activeInHierarchy == true) & (WEATHER_CONTROL.WEATHER_STATUS == "CLEAR"))
                {
                    NIGHT_LIGHT.SetActive(false);
                }
            }
            else
            {
                if (NIGHT_LIGHT.activeInHierarchy == false)
                {
                    NIGHT_LIGHT.SetActive(true);
                }
            }
        }
    }
}
