	/// <summary>
	/// Describes how a second variable's scope relates to a first one's.
	/// </summary>
	internal enum Variable_Scope_Kind
	{
		SameScope,
		SecondIsOutsideOfFirst,
		SecondIsNestedWithinFirst
	}
