/// <summary>
/// Switches of the current conversion that several parts read.
/// </summary>
internal sealed class ConversionSettings
{
	public static readonly ConversionSettings Instance = new ConversionSettings();

	private ConversionSettings()
	{
	}

	/// <summary>
	/// Type arguments are kept as written instead of being converted to Java types.
	/// </summary>
	public bool SkipTypeArgumentConversion => Options.Current.PreserveTypeArguments;

	/// <summary>
	/// Helper classes a conversion emits are recorded with the other usage it tracks.
	/// </summary>
	public static bool RegisterHelperClassNames
	{
		get { return App.TrackUsage; }
	}
}
