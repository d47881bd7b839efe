/// <summary>
/// Effect play and stop events, with sub-effect directions and quality tiers, both numbered 0 to 4.
/// </summary>
public enum FXEVENT_ENUM
{
    PLAY,
    STOP
}

public enum SubFxDirection
{
    Left = 0,
    TopLeft = 1,
    TopRight = 2,
    Right = 3,
    Bottom = 4,
}

public enum SubFxQuality
{
    White = 0,
    Blue = 1,
    Yellow = 2,
    Green = 3,
    Purple = 4,
}
