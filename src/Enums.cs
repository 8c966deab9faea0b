/// <summary>
/// NONE is 0, so unassigned fields of these enums read as NONE.
/// </summary>
public enum eAnButtonAction
{
    NONE,
    MENU,
    LAUNCH,
    NAVIGATE,
    MENUFADEOUT,
    CUSTOM,
    MENUPREVIOUS,
    QUIT
}

public enum eAnButtonNetwork
{
    NONE,
    ALLOWREMOTING
}

public enum eAnControlAlign
{
    NONE,
    LEFT,
    RIGHT
}

public enum eAnControlScaleType
{
    NONE,
    SCALEBYWIDTH,
    SCALEBYHEIGHT
}

public enum eAnControlVAlign
{
    NONE,
    TOP,
    BOTTOM
}

/// <summary>
/// An unassigned field of this enum reads as the first member, MENU.
/// </summary>
public enum eGameState
{
    MENU,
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
    GOOGLE,
    AMAZON,
    SAMSUNG,
    MAC,
    WIN
}

public enum eMenuEffect
{
    NONE,
    SLIDELEFT,
    SLIDERIGHT
}
