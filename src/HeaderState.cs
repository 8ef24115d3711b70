	/// <summary>
	/// Tracks whether a header is still being read or awaits its closing brace.
	/// </summary>
	internal enum HeaderState
	{
		HeaderState,
		WaitingForClosingBrace
	}
