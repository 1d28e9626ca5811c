/// <summary>
/// Shared enums for wheel and door states, for camera input, auto-rotation and movement modes, and
/// for time-of-day sky options: moon and star placement, mesh and cloud quality, reflections,
/// ambient light, fog, horizon, color space, cloud cover and weather.
/// </summary>
public enum WheelState{Normal = 1 , Left = 2, Right = 3}
/// <summary>
/// DoorState, like WheelState, numbers from 1, so an unassigned field, which holds 0, matches no
/// member.
/// </summary>
public enum DoorState{BothClosed = 1, LeftOpen = 2, RightOpen = 3, LeftClosed = 4, RightClosed = 5}

public enum CameraMouseInputType{LeftMouse, RightMouse, LeftAndRight, MouseScroll, MobileTouch, All}
public enum CameraAutoRotationType{Dinamicaly, Left, Right}
public enum CameraMovementType{Normal, Dynamic, Towars}

public enum TOD_MoonPositionType
{
    OppositeToSun,
    Realistic
}

public enum TOD_StarsPositionType
{
    Static,
    Rotating
}

public enum TOD_MeshQualityType
{
    Low,
    Medium,
    High
}

public enum TOD_CloudQualityType
{
    Fastest,
    Density,
    Bumped
}

public enum TOD_ReflectionType
{
    None,
    Cubemap
}

public enum TOD_AmbientType
{
    None,
    Color,
    Gradient,
    Spherical
}

public enum TOD_FogType
{
    None,
    Color
}

public enum TOD_HorizonType
{
    Static,
    ZeroLevel
}

public enum TOD_ColorSpaceDetection
{
    Auto,
    Linear,
    Gamma
}

public enum TOD_CloudType
{
    Custom,
    None,
    Few,
    Scattered,
    Broken,
    Overcast
}

public enum TOD_WeatherType
{
    Custom,
    Clear,
    Storm,
    Dust,
    Fog
}
