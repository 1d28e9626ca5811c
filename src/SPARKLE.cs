/*
 * Every 200th frame there is an even chance of playing a sound and spawning a SPARK 1.3 units
 * below this object, but only within 100 units of the main camera.
 */
using System;
using UnityEngine;

public class SPARKLE : MonoBehaviour
{
    public GameObject SPARK;
    public AudioClip SOUND_EFFECT;
    float rnd;
    void Update()
    {
        if (Time.frameCount % 200 == 0)
        {
            // The int overload of Range returns 0 or 1, which is stored as a float.
            rnd = UnityEngine.Random.Range(0, 2);
            if (rnd == 1 & Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) < 100)
            {
                AudioSource.PlayClipAtPoint(SOUND_EFFECT, transform.position);
                GameObject obj = Instantiate(SPARK, transform.position + new Vector3(0, -1.3f, 0), transform.rotation);
            }
        }
    }
}
