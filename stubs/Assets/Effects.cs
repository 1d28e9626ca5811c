// Stand-ins for the camera and scene assets the scripts switch on and off: the image effects
// (UnityStandardAssets.ImageEffects, CC_*, UBSimplesNoisePE, the screen faders), the sky (TOD_Sky, TOD_Weather),
// the orbit camera (bl_*), the colour picker and the rotators. They hold the values set on them and draw nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class BlurOptimized : MonoBehaviour { public float blurSize = 1f; }
	public class VignetteAndChromaticAberration : MonoBehaviour { }
}

public class CC_HueSaturationValue : MonoBehaviour { public float hue, saturation, value; public bool change; }
public class CC_Vintage : MonoBehaviour { }
public class UBSimplesNoisePE : MonoBehaviour { }
public class ScreenFader : MonoBehaviour { }
public class ScreenFader2 : MonoBehaviour { }
public class Rotating : MonoBehaviour { }
public class rotate : MonoBehaviour { }
public class bl_CameraOrbit : MonoBehaviour { }
public class bl_OrbitTouch : MonoBehaviour { public static bool BUSY; }
public class ColorPicker : MonoBehaviour { }

public class TOD_Sky : MonoBehaviour { public bool IsDay = true; }
/// <summary>Weather and Clouds hold values of the game's TOD_WeatherType and TOD_CloudType (RCC_GlobalEnums.cs), which this assembly cannot name.</summary>
public class TOD_Weather : MonoBehaviour { public System.Enum Weather, Clouds; }

// Namespaces that the scripts name only in a using.
namespace DG.Tweening { public class DOTween { } }
namespace PixelCrushers.DialogueSystem { public class DialogueManager { } }
namespace PixelCrushers.DialogueSystem.SequencerCommands { public class SequencerCommand { } }
namespace GooglePlayGames.Native.PInvoke { class NativeClient { } }
