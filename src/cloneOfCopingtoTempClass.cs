/// <summary>
/// The texts the two panes start with, and the information the target pane shows when the
/// default text is converted.
/// </summary>
internal static class cloneOfCopingtoTempClass
{
	/// <summary>The source pane's starting text.</summary>
	public static string getDefaultText()
	{
		return "// Enter C# code here, or choose a sample from the Samples menu, then click Convert.\r\n";
	}

	/// <summary>The source pane's starting text after the pane dropped its final line break.</summary>
	public static string getDefaultTextWithoutInitialValue()
	{
		return getDefaultText().TrimEnd();
	}

	/// <summary>The target pane's starting text.</summary>
	public static string getDefaultTextJava()
	{
		return "// The Java conversion appears here.\r\n";
	}

	/// <summary>The target pane's starting text after the pane dropped its final line break.</summary>
	public static string getDefaultTextEyeCatching()
	{
		return getDefaultTextJava().TrimEnd();
	}

	/// <summary>
	/// The program's information and its usage statistics.
	/// </summary>
	public static string returningText()
	{
		string copyright;
		AppInfo.Current.Details.GetCopyright(out copyright);
		return "// " + App.ProductName + " - converts " + App.SourceLanguageName + " to " + App.ProductNameForTargetLanguage + ".\r\n// " + copyright + "\r\n//\r\n// " + App.Statistics.Replace("\r\n", "\r\n// ") + "\r\n";
	}
}
