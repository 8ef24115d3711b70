/// <summary>
/// An event declared in user code, recorded with what its Java form needs: the delegate type,
/// the delegate's lambda parameter list and argument list, and whether the delegate returns a
/// value. Uses of the event become loops over its listeners and addListener/removeListener calls.
/// </summary>
internal sealed class _g4479
{
	/// <summary>
	/// Name of the event.
	/// </summary>
	public string _g418 { get; }

	/// <summary>
	/// Delegate type as declared, type arguments included ("EventHandler&lt;MyArgs&gt;").
	/// </summary>
	public string _g4480 { get; }

	/// <summary>
	/// Type that declares the event (for an inherited event, the member path it is reached by).
	/// </summary>
	public string _g152 { get; }

	public bool _g422 { get; }

	/// <summary>
	/// True for a private event, which derived types do not inherit.
	/// </summary>
	public bool _g529 { get; }

	public bool _g4487 { get; }

	/// <summary>
	/// The delegate's type parameters ("&lt;T&gt;"), empty for a non-generic delegate.
	/// </summary>
	public string Copyright_LorriVik_g4481 { get; }

	/// <summary>
	/// Parameter list of the listener lambda ("(Object sender, EventArgs e)").
	/// </summary>
	public string _g4482 { get; }

	/// <summary>
	/// Argument list passed on to the handler ("(sender, e)").
	/// </summary>
	public string _g4483 { get; }

	/// <summary>
	/// True when the delegate returns a value, so the lambda returns the handler's result.
	/// </summary>
	public bool _g4484 { get; }

	/// <summary>
	/// Signature used to match invocations of the event.
	/// </summary>
	public _g417 Copyright_LorriVik_g761 { get; }

	/// <summary>
	/// Base type the event was inherited from, empty for an event declared in its own type.
	/// </summary>
	public string _g4488 { get; private set; } = "";

	public _g4479(string name, string delegateType, string declaringType, bool isStatic, bool isPrivate, bool isProtected, string lambdaParameters, string typeParameters, string arguments, bool returnsValue, _g417 signature)
	{
		_g418 = name;
		_g4480 = delegateType;
		_g152 = declaringType;
		_g422 = isStatic;
		_g529 = isPrivate;
		_g4487 = isProtected;
		_g4482 = lambdaParameters;
		Copyright_LorriVik_g4481 = typeParameters;
		_g4483 = arguments;
		_g4484 = returnsValue;
		Copyright_LorriVik_g761 = signature;
	}

	/// <summary>
	/// A copy of an event of a base type as seen from a derived type: declared by the member path
	/// and remembering the base type. The source is left unchanged.
	/// </summary>
	public static _g4479 _g4485(_g4479 source, string declaringPath, string baseTypeName)
	{
		var copy = new _g4479(source._g418, source._g4480, declaringPath, source._g422, source._g529, source._g4487, source._g4482, source.Copyright_LorriVik_g4481, source._g4483, source._g4484, source.Copyright_LorriVik_g761);
		copy._g4488 = baseTypeName;
		return copy;
	}

	/// <summary>
	/// An event read from a declaration line. Only events whose delegate type a referenced library
	/// declares are recorded; null otherwise.
	/// </summary>
	public static _g4479 Copyright_LorriVik_g4486(_g757 declaration)
	{
		int typeParameterCount = declaration._g759.Length > 0 ? Copyright_LorriVik_g2716._g2725(declaration._g759) : 0;
		var libraryDelegate = _g4049.Instance.FindMethodData(declaration._g758, typeParameterCount);
		if (libraryDelegate == null)
		{
			return null;
		}
		bool isStatic = CodeText.IndexOfWord(declaration._g760, "static", 0, true) > -1;
		bool isPrivate = CodeText.IndexOfWord(declaration._g760, "private", 0, true) > -1;
		bool isProtected = CodeText.IndexOfWord(declaration._g760, "protected", 0, true) > -1;
		var signature = new _g417(declaration._g418, libraryDelegate.IsStatic, false, false, libraryDelegate.MinimumArgumentCount, libraryDelegate.MaximumArgumentCount, false, isStatic, false);
		return new _g4479(declaration._g418, declaration._g758 + declaration._g759, _g4249._g4050._g3204, isStatic, isPrivate, isProtected, libraryDelegate.ReturnType, libraryDelegate.Replacement, libraryDelegate.RequiredImport, libraryDelegate.IsStatic, signature);
	}

	/// <summary>
	/// Two records are the same event when name, declaring type and delegate type agree, so an
	/// inherited event is not added twice.
	/// </summary>
	public override bool Equals(object obj)
	{
		return obj is _g4479 other && other._g418 == _g418 && other._g152 == _g152 && other._g4480 == _g4480;
	}

	public override int GetHashCode()
	{
		return (_g418 + "|" + _g152 + "|" + _g4480).GetHashCode();
	}
}

/// <summary>
/// An event declaration line as the identifier pass reads it: the event name, its delegate type
/// and type arguments, and its modifiers.
/// </summary>
internal sealed class _g757
{
	public string _g418 { get; }

	public string _g758 { get; }

	public string _g759 { get; }

	public string _g760 { get; }

	public _g757(string name, string delegateTypeName, string typeArguments, string modifiers)
	{
		_g418 = name;
		_g758 = delegateTypeName;
		_g759 = typeArguments;
		_g760 = modifiers;
	}
}
