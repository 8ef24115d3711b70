	/// <summary>
	/// Names each helper a Java conversion may reference, such as delegate and event types, ref/out
	/// wrappers, typed list helpers and string or date helpers, with None for no helper.
	/// </summary>
	internal enum JavaHelperReference
	{
		None,
		SystemDelegate,
		SystemEventHandler,
		SystemEventArgs,
		RefObject,
		OutObject,
		ListHelper,
		IntegerLists,
		ByteLists,
		ShortLists,
		LongLists,
		FloatLists,
		DoubleLists,
		BooleanLists,
		CharacterLists,
		DateHelper,
		EnumHelper,
		StringHelper,
		TryParseHelper,
		EventSimulation,
		FloatingPointToIntegerHelper,
		PostActionAddedSyntax
	}
