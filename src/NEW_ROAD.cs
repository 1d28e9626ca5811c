/*
 * Extends an endless road: when the player first enters this segment's trigger, it picks the next
 * segment type and clones the matching template, found by name at the scene root. The clone is
 * placed 263.5 units along x past END, at the shared offset TRAFFIC_MANAGMENT.SMECH_ROAD on z. The
 * static TUNELPOINT and BENZPOINT flags carry the previous choice from one segment to the next, so
 * a tunnel never directly follows a tunnel and a forced fuel segment never comes twice in a row.
 * It also raises TRAFFIC_CREATE for each spawn.
 */
using UnityEngine;

public class NEW_ROAD : MonoBehaviour
{
    public Transform END;
    GameObject STANDART_ROAD;
     int RND;
    /// <summary>
    /// Latches after the first player contact, so each segment spawns at most one successor.
    /// </summary>
    bool create;

    void OnTriggerEnter(Collider car2)
    {
      if(car2.gameObject.tag == "Player" & create == false)
        {
            TRAFFIC_MANAGMENT.TRAFFIC_CREATE = true;
              create = true;

            

            // Fuel below 0.5 forces the fuel-station segment unless the previous spawn was already
            // one. The value 222 only marks that branch.
            if(TRAFFIC_MANAGMENT.BENZIN < 0.50f & TRAFFIC_MANAGMENT.BENZPOINT == false)
            {
               RND = 222;
            }
            else
            {
            // Integer Random.Range excludes the upper bound, giving 0 to 7. Values 0, 1 and 7
            // choose the standard road, so it comes up 3 times in 8, and also on case 3 right
            // after a tunnel.
            RND = Random.Range (0, 8);
            }

      

          if(RND == 0)
          {
              
               TRAFFIC_MANAGMENT.TUNELPOINT = false; 
               TRAFFIC_MANAGMENT.BENZPOINT = false;
                  // The template is looked up at the scene root on every spawn, and the clone is
                  // activated after it is created.
                  STANDART_ROAD = GameObject.Find("/[PREFAB_STANDART]");
                  GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
              
             
          }
          else if(RND == 1)
          {
              
               TRAFFIC_MANAGMENT.TUNELPOINT = false;
                 TRAFFIC_MANAGMENT.BENZPOINT = false;
                  STANDART_ROAD = GameObject.Find("/[PREFAB_STANDART]");
                   GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
             
          }
          else if(RND == 2)
          {
            
             TRAFFIC_MANAGMENT.TUNELPOINT = false;
               TRAFFIC_MANAGMENT.BENZPOINT = false;
                  STANDART_ROAD = GameObject.Find("/[PREFAB_INDUSTRIAL]");
                   GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
         
          }
          else if(RND == 3 & TRAFFIC_MANAGMENT.TUNELPOINT == true)
          {
              
                 // Case 3 is the tunnel slot; right after a tunnel it falls back to the standard
                 // road.
                 TRAFFIC_MANAGMENT.TUNELPOINT = false;
                 TRAFFIC_MANAGMENT.BENZPOINT = false;
                  STANDART_ROAD = GameObject.Find("/[PREFAB_STANDART]");
                   GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
              
             
          }
            else if(RND == 3 & TRAFFIC_MANAGMENT.TUNELPOINT == false)
          {
             TRAFFIC_MANAGMENT.BENZPOINT = false;
              // Marks the tunnel so that the next spawn's case 3 yields a standard road.
              TRAFFIC_MANAGMENT.TUNELPOINT = true;
                 STANDART_ROAD = GameObject.Find("/[PREFAB_TUNEL]");
                  GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
              
             
          }
          else if(RND == 4)
          {
              
              TRAFFIC_MANAGMENT.TUNELPOINT = false; 
              TRAFFIC_MANAGMENT.BENZPOINT = false;
             STANDART_ROAD = GameObject.Find("/[PREFAB_FIELD]");
              GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
             
          }
           else if(RND == 5)
          {
              
              TRAFFIC_MANAGMENT.TUNELPOINT = false; 
              TRAFFIC_MANAGMENT.BENZPOINT = false;
                  STANDART_ROAD = GameObject.Find("/[PREFAB_CITY]");
                   GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
             
          }
           else if(RND == 6)
          {
              
              TRAFFIC_MANAGMENT.TUNELPOINT = false;
               TRAFFIC_MANAGMENT.BENZPOINT = false;
                  STANDART_ROAD = GameObject.Find("/[PREFAB_VILLAGE]");
                   GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
             
          }
          else if(RND == 7)
          {
             
             TRAFFIC_MANAGMENT.TUNELPOINT = false;  
              TRAFFIC_MANAGMENT.BENZPOINT = false;
                 STANDART_ROAD = GameObject.Find("/[PREFAB_STANDART]");
                  GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
             
          }

          else if(RND == 222)
          {
              
              TRAFFIC_MANAGMENT.TUNELPOINT = false;
               // BENZPOINT stays true until a later spawn goes through a random case, which blocks
               // a second forced fuel segment right after this one. BENZ_NEAR is raised for other
               // code.
               TRAFFIC_MANAGMENT.BENZPOINT = true;
                  STANDART_ROAD = GameObject.Find("/[PREFAB_BENZIN]");
                  TRAFFIC_MANAGMENT.BENZ_NEAR = true;
                   GameObject road =  Instantiate(STANDART_ROAD, new Vector3(END.transform.position.x + 263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD) , transform.rotation);
                  road.SetActive(true);
             
          }
      }
    }
}
