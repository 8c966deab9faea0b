public enum eAnControlAlign
{
    NO_ALIGN,
    LEFT,
    RIGHT
}

public enum eAnControlScaleType
{
    REGULAR,
    SCALEBYWIDTH,
    SCALEBYHEIGHT
}

public enum eAnControlVAlign
{
    NO_ALIGN,
    TOP,
    BOTTOM
}

/// <summary>
/// An unassigned field of this enum reads as the first member, STATE_MENU.
/// </summary>
public enum eGameState
{
    STATE_MENU,
    PLAYING,
    WIN,
    GAMEOVER,
    INTRO
}

public enum eGearState
{
    UP,
    TODOWN,
    DOWN,
    TOUP
}

public enum eMarket
{
    APPLE,
    GOOGLE_PLAY,
    AMAZON,
    SAMSUNG,
    MAC,
    WIN
}

public enum eMenuEffect
{
    NONE,
    LEFT_MOVE,
    SLIDERIGHT,
    FADE
}

public enum XPeria
{
    NONE,
    PLAY
}
