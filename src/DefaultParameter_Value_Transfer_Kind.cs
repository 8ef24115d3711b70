	/// <summary>
	/// Says whether a default parameter value is carried over, and by which rule.
	/// </summary>
	internal enum DefaultParameter_Value_Transfer_Kind
	{
		None,
		MethodSameNameAsChangedMethodName
	}
