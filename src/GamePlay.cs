public enum Status
{
	Running,
	Timeout
}

/// <summary>
/// The state of the game that the menus read and set.
/// </summary>
public static class GamePlay
{
	public static Status Status;
	public static string CurrentGameMode;

	/// <summary>
	/// Starts the game over, so that it runs again.
	/// </summary>
	public static void Restart()
	{
		Status = Status.Running;
	}
}
