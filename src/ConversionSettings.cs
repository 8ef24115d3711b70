/// <summary>
/// Switches of the current conversion that several parts read.
/// </summary>
internal static class ConversionSettings
{
	/// <summary>
	/// Helper classes a conversion emits are recorded with the other usage it tracks.
	/// </summary>
	public static bool RegisterHelperClassNames
	{
		get { return App.TrackUsage; }
	}
}
