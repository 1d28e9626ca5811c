/*
 * Switches a light object on at night and off during the day, treating hours 6 through 18 as day.
 * The status field remembers the last state set, so the light is only toggled when the hour range
 * changes. Awake sets the initial state. Update re-checks every 60 frames while TOD_Time.SET_HOUR
 * is 1, every 50 frames for parking lights and every 1000 frames for all lights. The actual
 * SetActive happens one frame later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Street_light : MonoBehaviour
{
    /// <summary>
    /// 1 means the light was last switched on. It starts at 0, so a daytime Awake makes no call and
    /// the light keeps whatever state it has in the scene.
    /// </summary>
    int status;
    public GameObject PARTICLE, light;
    public bool PARKING;
    public void LIGHT_NIGHT()
    {
        StartCoroutine(LIGHT_NIGHT_IE());
    }
    public void LIGHT_DAY()
    {
        StartCoroutine(LIGHT_DAY_IE());
    }
    /// <summary>
    /// Waits one frame before activating the light.
    /// </summary>
    IEnumerator LIGHT_NIGHT_IE()
    {
        yield return null;
        light.SetActive(true);
    }
    IEnumerator LIGHT_DAY_IE()
    {
        yield return null;
        light.SetActive(false);
    }
    void Awake()
    {
        if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
        {
            if (status == 1)
            {
                LIGHT_DAY();
                status = 0;
            }
        }
        else
        {
            if (status == 0)
            {
                LIGHT_NIGHT();
                status = 1;
            }
        }
    }
    void Update()
    {
        // SLEEP_SERVICE sets TOD_Time.SET_HOUR to 1 on random rest ticks, which makes lights
        // re-check here more often.
        if (Time.frameCount % 60 == 0 && TOD_Time.SET_HOUR == 1)
        {
            if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }
        }
        // Lights marked PARKING re-check every 50 frames, whatever the SET_HOUR value.
        if (PARKING == true && Time.frameCount % 50 == 0)
        {
            if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }
        }
        // Every light re-checks every 1000 frames, so even non-parking lights eventually follow
        // the hour when SET_HOUR is not 1.
        if (Time.frameCount % 1000 == 0)
        {
            if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }
        }
    }
}
