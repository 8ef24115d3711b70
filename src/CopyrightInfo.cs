/// <summary>
/// The years that the copyright notices name.
/// </summary>
internal static class CopyrightInfo
{
	private const int FirstYear = 2008;

	/// <summary>
	/// "2008 - 2026" for the product, ending with the year the program was built.
	/// </summary>
	public static string CopyrightYearRange(string productName)
	{
		return FirstYear + " - " + App.BuildDate.Year;
	}
}
