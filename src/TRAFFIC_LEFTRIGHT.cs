/*
 * Controls lane changes for one traffic car, whose lane is read from its local z position:
 * 1155.05, 1146.08 or 1150.63. A car changes lane in two ways: at random after 7 s, or once when
 * the horn sounds while it is within 60 units of the camera. During a change it lights the
 * matching indicator and slides sideways while per_ counts down. Any trigger contact stops further
 * lane changes. Every 70th frame it also checks whether the player is passing it fast, and counts
 * that pass once in TRAFFIC_MANAGMENT.OBGON.
 */
using UnityEngine;

public class TRAFFIC_LEFTRIGHT : MonoBehaviour {


	public GameObject LEFT;
	public GameObject RIGHT;

	/// <summary>
	/// State of the random lane change. A value of 1 starts a change, -1 means the car is
	/// signalling, and -2 means a change has ended or a contact happened. Any other value allows a
	/// new roll.
	/// </summary>
	int perestroy_rnd;
	int PR_;

	/// <summary>
	/// Blink clock for the indicator. The lamp is lit while mig is between 0 and 1, and mig then
	/// wraps to -1; at 2 units per second this gives about 0.5 s on and 0.5 s off.
	/// </summary>
	float mig;
	float per_;

	bool isEmpty;

	int side;

	float timer;

	public BoxCollider LEFT_COLL;
	public BoxCollider RIGHT_COLL;

	float distance;

	bool nned;

	bool OBG;


	void OnEnable()
	{
		isEmpty = true;
		// A car at 1155.05 only ever moves right, so its left collider is turned off. A car at
		// 1146.08 is the mirror case.
		if(this.gameObject.transform.localPosition.z == 1155.05f)
		{
			LEFT_COLL.enabled = false;
		}
		if(this.gameObject.transform.localPosition.z == 1146.08f)
		{
			RIGHT_COLL.enabled = false;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		isEmpty = false;
		RIGHT.SetActive (false);
		LEFT.SetActive (false);
		perestroy_rnd = -2;
	}

	void LETS_RIGHT()
	{
		// The indicator blinks only while perestroy_rnd is -1. In other states the lamp keeps
		// whatever state it was set to.
		if(perestroy_rnd == -1)
		{
			mig += Time.deltaTime * 2;
			if(mig > 0 & mig < 1)
			{
				RIGHT.SetActive (true);
			}
			else
			{
				RIGHT.SetActive (false);
			}
			if(mig > 1)
			{
				mig = -1;
			}
		}
	}

	void LETS_LEFT()
	{
		if(perestroy_rnd == -1)
		{
			mig += Time.deltaTime * 2;
			if(mig > 0 & mig < 1)
			{
				LEFT.SetActive (true);
			}
			else
			{
				LEFT.SetActive (false);
			}
			if(mig > 1)
			{
				mig = -1;
			}
		}
	}

	// Update is called once per frame
	void Update () {


		if(Time.frameCount % 70 == 0)
		{
			distance = Vector3.Distance(Camera.main.transform.position, this.gameObject.transform.position);
		

			// The pass is counted once per car. It needs the camera to be within 11 units, no more
			// than 20 units behind the car on x, and the speed to be above 70.
			if(Camera.main.transform.position.x+20  > this.gameObject.transform.position.x & !OBG & distance < 11 & RCC_CarControllerV3.CAR_SPEED > 70)
			{
				TRAFFIC_MANAGMENT.OBGON ++;
				OBG = true;
			}
		}

		// per_ starts at 2 and falls by 1/2.4 each second, so a lane change lasts about 4.56 s and
		// moves the car about 4.56 units on z.
		if(per_ > 0)
		{
			per_ -= Time.deltaTime /2.4f;

			// side 1 moves the car toward -z, and side 2 moves it toward +z.
			if(side == 1)
			{
				transform.position -= Vector3.forward * Time.deltaTime;
			}
			if(side == 2)
			{
				transform.position -= Vector3.back * Time.deltaTime;
			}

			if(per_ < 0.1f)
			{
				per_ = 0;
				LEFT.SetActive (false);
				RIGHT.SetActive (false);
				perestroy_rnd = -2;
			}
		}

		if(side == 1)
		{LETS_RIGHT ();}
		if(side == 2)
		{LETS_LEFT ();}



		timer += Time.deltaTime;

		// nned makes the horn reaction happen only once. These z tests use bands of ±1 around each
		// lane rather than exact values.
		if(RCC_MobileButtons.GUDOK_PLAY > 0 & isEmpty == true & !nned)
		{
			distance = Vector3.Distance(Camera.main.transform.position, this.gameObject.transform.position);

			if(distance < 60)
			{
				nned = true;
				if(this.gameObject.transform.localPosition.z > 1154 & this.gameObject.transform.localPosition.z < 1156)
				{
					RIGHT.SetActive (true);
					side = 1;
					per_ = 2;
					LETS_RIGHT();
				}

				if(this.gameObject.transform.localPosition.z > 1145 & this.gameObject.transform.localPosition.z < 1147)
				{
					LEFT.SetActive (true);
					side = 2;
					per_ = 2;
					LETS_LEFT();
				}
				if(this.gameObject.transform.localPosition.z > 1149 & this.gameObject.transform.localPosition.z < 1151)
				{
					PR_ = Random.Range(0, 2);
					if(PR_ == 1)
					{
						RIGHT.SetActive (true);
						side = 1;
						per_ = 2;
						LETS_RIGHT();
					}
					else
					{
						LEFT.SetActive (true);
						side = 2;
						per_ = 2;
						LETS_LEFT();
					}
				}
			}
		}


		// On each eligible frame the car rolls a number from 0 to 299, so a random change starts
		// with odds of 1 in 300 per frame.
		if(isEmpty == true & perestroy_rnd != 1 & perestroy_rnd != -1 & perestroy_rnd !=-2 & timer > 7)
		{
			perestroy_rnd = Random.Range(0, 300);
		}
		if(perestroy_rnd == 1)
		{
			if(this.gameObject.transform.localPosition.z == 1155.05f)
			{
				RIGHT.SetActive (true);
				side = 1;
				per_ = 2;
				LETS_RIGHT();
			}

			if(this.gameObject.transform.localPosition.z == 1146.08f)
			{
				LEFT.SetActive (true);
				side = 2;
				per_ = 2;
				LETS_LEFT();
			}
			if(this.gameObject.transform.localPosition.z == 1150.63f)
			{
				PR_ = Random.Range(0, 2);
				if(PR_ == 1)
				{
					RIGHT.SetActive (true);
					side = 1;
					per_ = 2;
					LETS_RIGHT();
				}
				else
				{
					LEFT.SetActive (true);
					side = 2;
					per_ = 2;
					LETS_LEFT();
				}
			}

			perestroy_rnd = -1;
		}


	}


}
