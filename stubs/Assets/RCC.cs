// Stand-in for the RCC vehicle asset (car controller, camera, settings, AI cars, mobile buttons). No vehicle physics:
// the truck's speed is what the driver holds, 0 while the engine is off or the handbrake is on, and each frame it
// moves the truck forward by that speed; the player truck's speed is copied into CAR_SPEED. The follow camera
// keeps its object on the player's truck while it is enabled.
using System.Linq;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public static float CAR_SPEED;
	public static int DESTROY_FARA;
	public bool engineRunning = true;
	public float handbrakeInput;
	public bool lowBeamHeadLightsOn, highBeamHeadLightsOn;
	/// <summary>The truck the player drives (its speed goes into CAR_SPEED).</summary>
	public bool PlayerTruck;
	/// <summary>The speed the driver holds, km/h (the player's drive command).</summary>
	public float DriveSpeed;
	public float speed => engineRunning && handbrakeInput < 0.5f ? DriveSpeed : 0f;

	/// <summary>The truck the player drives in the scene, or null.</summary>
	public static RCC_CarControllerV3 Player => World.Objects.SelectMany(o => o.GetComponents<RCC_CarControllerV3>()).FirstOrDefault(c => c.PlayerTruck);

	void Update()
	{
		transform.position += transform.forward * (speed / 3.6f * Time.deltaTime);
		if (PlayerTruck) CAR_SPEED = speed;
	}
}

public class RCC_Camera : MonoBehaviour
{
	public static int CHANGE_CAM, camera_mod, camera_mod2;
	public static bool POLICE_SIREN;

	/// <summary>The follow camera: while enabled, it keeps its object on the player's truck.</summary>
	void LateUpdate()
	{
		var truck = RCC_CarControllerV3.Player;
		if (truck != null) { transform.position = truck.transform.position; transform.rotation = truck.transform.rotation; }
	}
}

public class RCC_Settings : Object
{
	public enum ControllerType { Keyboard, Mobile, Custom }
	static readonly RCC_Settings settings = new RCC_Settings { name = "RCCAssetSettings" };
	public static RCC_Settings Instance => settings;
	public static RCC_Settings instance => settings;
	public ControllerType controllerType;
	public bool useSteeringWheelForSteering, useAccelerometerForSteering;
	public float gyroSensitivity = 2.5f, UIButtonSensitivity = 3f;
}

public class RCC_AICarController : MonoBehaviour { public static bool RACING_MODE; }
public class RCC_AICarController_RACING : MonoBehaviour { }
public class RCC_MobileButtons : MonoBehaviour { public static int GUDOK_PLAY; }
