	/// <summary>
	/// Lists the identifier casing styles to convert, such as lower or upper camel case, snake case
	/// and all caps.
	/// </summary>
	public enum Style_of_Identifiers_to_Convert
	{
		LowerCamelCase,
		UpperCamelCase,
		SnakeCase,
		AllCaps,
		None
	}
