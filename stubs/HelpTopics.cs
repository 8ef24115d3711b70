// Stand-in: the program's help is a web site that cannot be reached here. Opening a topic shows
// which topic was asked for instead of the page.

/// <summary>
/// Opens the help page of a topic, given by its slug.
/// </summary>
internal static class HelpTopics
{
	public static void Show(string topic)
	{
		MsgBox.Show("Help topic: " + topic + "\r\n\r\nThe help web site is not available in this build.");
	}
}

/// <summary>
/// The .NET to Java options dialog's name for the help call.
/// </summary>
internal static class HTMLWebPageCreator
{
	public static void ShowHelp(string topic)
	{
		HelpTopics.Show(topic);
	}
}
