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
	/// Short type names are looked up in the type table (ConverterBase.TryGetTypeMapping).
	/// </summary>
	public bool UseCustomMappings { get; set; }

	/// <summary>
	/// Qualified type names are looked up in the type table by their qualified key.
	/// </summary>
	public bool UseQualifiedMappings { get; set; }

	/// <summary>
	/// Helper classes a conversion emits are recorded with the other usage it tracks.
	/// </summary>
	public static bool RegisterHelperClassNames
	{
		get { return App.TrackUsage; }
	}
}
