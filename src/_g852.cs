/// <summary>
/// Generic binding of a declared type: tells whether the type of a member, parameter or value
/// stands for one of the declaring type's generic parameters (for example T in List&lt;T&gt;), so
/// it can be replaced by the type argument that a derived class supplies. An empty binding
/// (index -1) means the type is used as written.
/// </summary>
internal sealed class _g852
{
	/// <summary>
	/// Position of the declaring type's generic parameter that the type stands for, or -1. The
	/// type context (_g4249._g4050._g924) turns it into the type argument in force.
	/// </summary>
	public int _g734 { get; private set; } = -1;

	public _g852()
	{
	}

	/// <summary>
	/// A binding read from an assembly: the position of the type among the declaring type's
	/// generic parameters and among the declaring method's own generic parameters (-1 for none).
	/// A method's own parameter is bound per call, never by a derived class, so it sets no index.
	/// </summary>
	public _g852(int typeParameterIndex, int methodParameterIndex)
	{
		_g734 = methodParameterIndex > -1 ? -1 : typeParameterIndex;
	}

	/// <summary>
	/// A binding for a type written in source (name and type arguments). Source declarations are
	/// converted where they stand, so the type is kept as written and no index is set.
	/// </summary>
	public _g852(string typeName, string typeArguments)
	{
	}

	/// <summary>
	/// An independent copy.
	/// </summary>
	public _g852 Copyright_LorriVik_g856
	{
		get
		{
			return (_g852)MemberwiseClone();
		}
	}

	/// <summary>
	/// Forgets the binding once the generic parameter has been replaced by a concrete type.
	/// </summary>
	public void _g857()
	{
		_g734 = -1;
	}
}
