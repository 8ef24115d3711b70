/// <summary>
/// A catalogued signature known by name and generic arity: delegate data (LibraryMethodData) and
/// generic interface entries (ConditionalMethodData). Lookups that choose among entries sharing a
/// simple name compare these two values.
/// </summary>
internal interface _g3670
{
	/// <summary>
	/// Number of generic parameters.
	/// </summary>
	int _g293 { get; }

	/// <summary>
	/// Name (qualified when the entry was read from an assembly).
	/// </summary>
	string _g294 { get; }
}
