/*
 * Holds three static score counters shared through the class, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HILL_MANAGER : MonoBehaviour
{
    public static int SCORES_SEASON_1;
    public static int SCORES_SEASON_2;
    public static int SCORES_SEASON_3;


}
