	/// <summary>
	/// Classifies a node as a private or non-private field, method, local, or none.
	/// </summary>
	internal enum Forced_Field_Node_Kind
	{
		PrivateField,
		NonPrivateField,
		Method,
		Local,
		None
	}
