// Stand-in: the program can be driven from inside a development environment through a
// connection to that host; no such host runs here, so there is nothing to connect to.

/// <summary>
/// The connection to the host development environment.
/// </summary>
internal static class cIDEOperations
{
	/// <summary>
	/// Connects to the host before a conversion; without a host there is no connection to make.
	/// </summary>
	public static void StartConnection()
	{
	}
}
