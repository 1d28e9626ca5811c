/*
 * Switches between the driving view and a top-down map view, and lets the player drop one
 * destination marker on the map. SHOW_MAP starts SHOW, which waits one second and then nearly
 * freezes time. SHOW raises the camera to height 1500 looking straight down, keeps it inside x
 * 700..2400 and z 0..2500, swaps the culling mask, and hides the driving UI. CLOSE_MAP undoes
 * this: it puts the camera near ZIL and restores the far clip plane from GAME.CAM_VIEW. The static
 * MAPVIEW and POINT_MODE are shared state between the two views; Update reads both to place a
 * marker by clicking, and the arrow methods pan the map camera in 200-unit steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GLOBAL_MAP : MonoBehaviour {


    public GameObject ENGINE_RUN;

    public GameObject PLAYER;
    public LayerMask Layer_MOD;
    public LayerMask Layer_ORG;


    public GameObject FOG;
    public GameObject FOR_MAP_PLAYER;

    public GameObject WATER_BACK2;
    public GameObject WATER_BACK;
    public GameObject WATER_MAIN;
    public GameObject ROAD;

    public GameObject MASK;

    public GameObject ZIL;

    public GameObject OPEN_MAP_;
    public GameObject CLOSE_MAP_;
    public GameObject MAP_NAV;

    public GameObject GLOBALMAP_OBJ;

    /// <summary>
    /// True from the end of SHOW until CLOSE_MAP; Update does nothing while it is false.
    /// </summary>
    public static bool MAPVIEW;

    public GameObject CAMERA;

    public GameObject PLAYER_UI;
    public GameObject EVENT_UI;

    public Image BRAKE_BUTTON;

    float dist;

    bool need_dist;

    Vector3 vect3;

    RaycastHit ray_hit;
    public GameObject PREFAB_POINT;


    GameObject POINT_OBJECT;

    /// <summary>
    /// Marker state: 0 no marker, 1 waiting for a click, 2 marker placed. CREATE_POITNS sets it to
    /// 1, a click in Update sets 2, and DELETE_POITNS returns it to 0.
    /// </summary>
    public static int POINT_MODE;

    public Button DEL_POINT;
    public Button MAKE_POINT;




    /// <summary>
    /// Works only in mode 2. It destroys every object tagged POINT_FINISH and returns to mode 0.
    /// </summary>
    public void DELETE_POITNS()
    {


        if (POINT_MODE == 2)
        {

     


            GameObject[] MAF_PREFAB = GameObject.FindGameObjectsWithTag("POINT_FINISH");
            foreach (GameObject PREFAB in MAF_PREFAB)



            {


                Destroy(PREFAB);



            }


            POINT_MODE = 0;

        }


    }



    public void CREATE_POITNS()
    {
        if (POINT_MODE == 0)
        {
            POINT_MODE = 1;

                // Update places a marker only once this timer has counted down to exactly 0.
                make_point_Timer = 1f;




        }


    }


    public void SHOW_MAP()
    {
        // All map setup runs inside the coroutine, after its one-second wait.
        StartCoroutine(SHOW());




    }


    public void CLOSE_MAP()
    {

        FOR_MAP_PLAYER.SetActive(false);


        // An unfinished placement (mode 1) is cancelled, but a placed marker (mode 2) is kept.
        if (POINT_MODE == 1)
        {
            POINT_MODE = 0;


        }

        WATER_BACK2.SetActive(true);
        WATER_BACK.SetActive(false);
        WATER_MAIN.SetActive(true);


      // The road sits lower than in map view (y -13.44688 against -13.0).
      ROAD.transform.localPosition = new Vector3(-1649.194f, -13.44688f, -1205.464f);



        Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40f;
        Terrain.activeTerrain.heightmapPixelError = 50f;


        // Puts the camera 8 units above ZIL, 8 toward -z and 8 toward +x; subtracting Vector3.left
        // adds +x.
        CAMERA.transform.position = ZIL.transform.position;
        CAMERA.transform.position += Vector3.up * 8f;
        CAMERA.transform.position -= Vector3.forward * 8f;
        CAMERA.transform.position -= Vector3.left * 8f;


        OPEN_MAP_.SetActive(true);
        CLOSE_MAP_.SetActive(false);
        FOG.SetActive(false);
        Camera.main.GetComponent<FlareLayer>().enabled = true;

        // CAM_VIEW values 0 to 3 map to a far clip of 180, 240, 300 or 400. Any other value keeps
        // the 2100 set by SHOW.
        if (GAME.CAM_VIEW == 0)
        {
            Camera.main.farClipPlane = 180f;
        }

        if (GAME.CAM_VIEW == 1)
        {
            Camera.main.farClipPlane = 240f;
        }

        if (GAME.CAM_VIEW == 2)
        {
            Camera.main.farClipPlane = 300f;
        }

        if (GAME.CAM_VIEW == 3)
        {
            Camera.main.farClipPlane = 400f;
        }






        MASK.SetActive(false);

        CLOSE_MAP_.SetActive(false);

        GLOBALMAP_OBJ.SetActive(false);

 

        Camera.main.cullingMask = Layer_ORG;

        MAPVIEW = false;


        Time.timeScale = 1.1f;

        Camera.main.transform.localRotation = Quaternion.Euler(-2f, 0f, 0f);


        // With the engine running, the brake button and driving UI come back. Otherwise only
        // ENGINE_RUN is shown.
        if (PLAYER.GetComponent<RCC_CarControllerV3>() .engineRunning == true)

        {

            BRAKE_BUTTON.GetComponent<Image> ().enabled = true;
            PLAYER_UI.SetActive(true);



        } else {




            ENGINE_RUN.SetActive(true);



        }





        EVENT_UI.SetActive(true);


        CAMERA.GetComponent<RCC_Camera>().enabled = true;

        MAP_NAV.SetActive(false);

    }






    IEnumerator SHOW()
    {

        // This wait runs in scaled time at the time scale in effect before the map opens.
        yield return new WaitForSeconds(1);
        Time.timeScale = 0.1f;
        WATER_BACK.SetActive(true);
        WATER_MAIN.SetActive(false);
        WATER_BACK2.SetActive(false);

        ROAD.transform.localPosition = new Vector3(-1649.194f, -13.0f, -1205.464f);







        OPEN_MAP_.SetActive(false);


        Terrain.activeTerrain.basemapDistance = 0f;
        Terrain.activeTerrain.heightmapPixelError = 8f;

        Camera.main.farClipPlane = 2100f;
       Camera.main.fieldOfView = 40f;

    



        // Nearly stops scaled time while the map is open. Update's timer compensates with its
        // 65000 multiplier.
        Time.timeScale = 0.00001f;






        FOG.SetActive(true);

        MAPVIEW = true;



        FOR_MAP_PLAYER.SetActive(true);


        OPEN_MAP_.SetActive(false);

        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        PLAYER_UI.SetActive(false);
        EVENT_UI.SetActive(false);

        Camera.main.GetComponent<FlareLayer>().enabled = false;
        CAMERA.GetComponent<RCC_Camera>().enabled = false;


   Camera.main.transform.rotation = Quaternion.Euler(90f, 0f, 0f);



        MASK.SetActive(true);



        // Keeps the map camera inside x 700..2400 and z 0..2500. Example: a camera at x 500 moves
        // to 700.
        if (CAMERA.transform.position.x < 700f )
        {
            CAMERA.transform.position = new Vector3(700f, CAMERA.transform.position.y, CAMERA.transform.position.z);
        }

        if (CAMERA.transform.position.x > 2400f)
        {
            CAMERA.transform.position = new Vector3(2400f, CAMERA.transform.position.y, CAMERA.transform.position.z);
        }

        if (CAMERA.transform.position.z > 2500f)
        {
            CAMERA.transform.position = new Vector3(CAMERA.transform.position.x, CAMERA.transform.position.y, 2500f);
        }

        if (CAMERA.transform.position.z < 0f)
        {
            CAMERA.transform.position = new Vector3(CAMERA.transform.position.x, CAMERA.transform.position.y, 0f);
        }








        CAMERA.transform.position = new Vector3(CAMERA.transform.position.x, 1500f, CAMERA.transform.position.z);



  

        CLOSE_MAP_.SetActive(true);

        MAP_NAV.SetActive(true);

        GLOBALMAP_OBJ.SetActive(true);


        Camera.main.cullingMask = Layer_MOD;





     
        // Turns every MAP_OBJ object to face up toward the camera looking straight down.
        GameObject[] MAF_PREFAB = GameObject.FindGameObjectsWithTag("MAP_OBJ");
        foreach (GameObject MAF_PREFAB_ in MAF_PREFAB)



        {


            MAF_PREFAB_.transform.rotation = Quaternion.Euler(90, 0, 0);




        }




    }





    float make_point_Timer;

    /// <summary>
    /// Keeps the marker buttons in step with POINT_MODE, counts down the placement delay, and
    /// places the marker on a click in mode 1.
    /// </summary>
    void Update()
    {

        if (MAPVIEW == true)
        {


     

            if (POINT_MODE == 0)
            {
                MAKE_POINT.interactable = true;
            }

            if (POINT_MODE != 0)
            {
                MAKE_POINT.interactable = false;
            }

            if (POINT_MODE == 2)
            {
                DEL_POINT.interactable = true;
            }

            if (POINT_MODE != 2)
            {
                DEL_POINT.interactable = false;
            }





            if (make_point_Timer > 0)
            {
                // Time.deltaTime is scaled. At 60 fps and a time scale of 0.00001 it is about
                // 1.7e-7, so each frame removes about 0.011 and the timer falls from 1 to below
                // 0.1 in roughly 80 frames.
                make_point_Timer -= Time.deltaTime * 65000f;


                // Snapping to exactly 0 is what lets the equality test below pass.
                if (make_point_Timer < 0.1f)
                {
                    make_point_Timer = 0f;
                }
            }

                // The single & evaluates all three conditions every frame.
                if (Input.GetMouseButton(0) & POINT_MODE == 1  & make_point_Timer == 0)
            {



        

                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);



                if (Physics.Raycast(ray, out ray_hit))

                {
                    // A click over UI ends the frame here and leaves POINT_MODE at 1, so a later
                    // click can still place the marker.
                    if (EventSystem.current.IsPointerOverGameObject() == true || ray_hit.collider == null)
                    {
                        return;
                    }



                           GameObject POINT_PREF = Instantiate(PREFAB_POINT);

                    // After instantiating, this finds the object named POINT_POS by name and moves
                    // it to the hit point, laid flat.
                    POINT_OBJECT = GameObject.Find("POINT_POS");
                    POINT_OBJECT.transform.position = new Vector3(ray_hit.point.x, ray_hit.point.y, ray_hit.point.z);
                    POINT_OBJECT.transform.rotation = Quaternion.Euler(90f, 0f, 0f);


                    vect3 = new Vector3(POINT_OBJECT.transform.position.x, POINT_OBJECT.transform.position.y, POINT_OBJECT.transform.position.z);


                    // Moving to mode 2 stops further placement and enables DEL_POINT.
                    POINT_MODE = 2;




                }








            }




        




        }





    }












    /// <summary>
    /// Steps 200 units toward -x while x is above 700, otherwise steps back toward +x. Example: at
    /// x 700 it moves to 900. RIGHT_, UP_ and DOWN_ follow the same pattern for their own limit.
    /// </summary>
    public void LEFT_()
    {
        if (CAMERA.transform.position.x > 700f)
        {
            CAMERA.transform.position += Vector3.left * 200f;
        }
            else
        {
            CAMERA.transform.position -= Vector3.left * 200f;
        }





    }



    public void RIGHT_()
    {
        if (CAMERA.transform.position.x < 2400f)
        {
            CAMERA.transform.position -= Vector3.left * 200f;
        }
        else
        {
            CAMERA.transform.position += Vector3.left * 200f;
        }



    }




    public void UP_()
    {
        if (CAMERA.transform.position.z < 2500f)
        {
            CAMERA.transform.position += Vector3.forward * 200f;
        }
        else
        {
            CAMERA.transform.position -= Vector3.forward * 200f;
        }



    }



    public void DOWN_()
    {
        if (CAMERA.transform.position.z > 0f)
        {
            CAMERA.transform.position -= Vector3.forward * 200f;
        }
        else
        {
            CAMERA.transform.position += Vector3.forward * 200f;
        }



    }





}
