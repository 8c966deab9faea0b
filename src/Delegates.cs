/// <summary>
/// Declares two parameterless void delegate types, OnDestroyed and OnEndCallback, for callbacks.
/// </summary>
public delegate void OnDestroyed();

public delegate void OnEndCallback();
