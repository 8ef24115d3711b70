	/// <summary>
	/// Names the generic and non-generic forms of common .NET interfaces, such as enumerable,
	/// comparer, dictionary and list.
	/// </summary>
	internal enum DotNet_Interface_Kind
	{
		Comparable,
		Disposable,
		GenericEnumerable,
		NonGenericEnumerable,
		GenericComparer,
		NonGenericComparer,
		GenericDictionary,
		NonGenericDictionary,
		GenericList,
		NonGenericList,
		GenericCollection,
		NonGenericCollection
	}
