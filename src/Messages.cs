/// <summary>
/// Texts of the messages the shell shows.
/// </summary>
internal static class Messages
{
	public const string ProjectFileProblem = "The project file could not be read completely: it could not be parsed, or it names source files that do not exist.";
}
