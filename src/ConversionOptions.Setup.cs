/// <summary>
/// The setup of a project, folder or file-list conversion.
/// </summary>
internal static partial class ConversionOptions
{
	/// <summary>
	/// The passes convert whole files of a project: the main pass treats them so, not as a
	/// snippet, until a snippet conversion starts.
	/// </summary>
	public static void setupConversionOptions()
	{
		_g83._g87 = true;
	}
}
