	/// <summary>
	/// Tags each tracked code entry by kind, such as method, class, field, using or namespace
	/// headers, with Other for the rest.
	/// </summary>
	internal enum Code_Tracking_For_Postprocessing_Entry_Kind
	{
		Other,
		AbstractMethodHeader,
		PartialMethodDefinition,
		AutomaticProperty,
		APIDeclaration,
		DelegateDeclaration,
		MethodHeader,
		ClassHeader,
		StructureHeader,
		InterfaceHeader,
		EnumHeader,
		RecordHeader,
		EventDeclaration,
		ExplicitEventHeader,
		FieldDeclaration,
		UsingDirective,
		NamespaceStatement
	}
