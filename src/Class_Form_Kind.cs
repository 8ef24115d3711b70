	/// <summary>
	/// Lists the forms a type can take, such as class, struct, interface, enum or record.
	/// </summary>
	public enum Class_Form_Kind
	{
		ClassType,
		DotNetStructType,
		InterfaceType,
		EnumType,
		DelegateInterface,
		RecordType,
		None
	}
