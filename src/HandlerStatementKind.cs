	/// <summary>
	/// Tells an add-handler statement apart from a remove-handler statement.
	/// </summary>
	internal enum HandlerStatementKind
	{
		AddHandlerStatement,
		RemoveHandlerStatement
	}
