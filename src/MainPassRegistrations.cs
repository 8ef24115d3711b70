using System.Collections.Generic;

/// <summary>
/// Registrations the main pass makes in the user symbol table as it meets a declaration, so that
/// its own rewrites of the lines after it in the same file can use it: the identifier passes
/// register a file's declarations only after the main pass has converted every file. Delegates
/// (their functional interface, and events of their type) and the events of user delegates
/// (raising and += / -=) need it.
/// </summary>
internal static class MainPassRegistrations
{
	/// <summary>
	/// The registered delegate of a delegate declaration line, registering the declaration first
	/// when the table does not know it yet; null when it cannot be registered.
	/// </summary>
	public static _g4043 Delegate(string line, string name, string typeParameters, List<string> lines, int lineIndex)
	{
		int typeParameterCount = Copyright_LorriVik_g2716._g2725(typeParameters);
		_g4043 delegateData = _g4429._g4050._g4470(name, typeParameterCount);
		if (delegateData == null && name.Length > 0)
		{
			_g4429._g4050._g4443(line.Trim(), name, lines, lineIndex);
			delegateData = _g4429._g4050._g4470(name, typeParameterCount);
		}
		return delegateData;
	}

	/// <summary>
	/// Registers an event of the current type whose type is a user delegate or a delegate of the
	/// assemblies read, once (_g4444 leaves others out). accessModifier
	/// is the Java access modifier of the converted declaration.
	/// </summary>
	public static void Event(string name, string delegateType, bool isStatic, string accessModifier)
	{
		if (IsEventRegistered(name))
		{
			return;
		}
		_g4429._g4050._g4444(name, delegateType, _g4249._g4050._g3204, isStatic, accessModifier == _g493._g529, accessModifier == _g493._g154);
	}

	/// <summary>
	/// Registers the operator overload a C# declaration of the current type declares
	/// ("public static T operator +(T a, T b)"), so that uses of the operator on values of the type
	/// become calls of its method. The type is registered first when the table does not know it
	/// yet; a plain class is filed under kind None, the kind (with struct) whose symbols give their
	/// operator overloads (_g4330._g4334).
	/// </summary>
	public static void Operator(string declaration)
	{
		string typePath = _g4249._g4050._g3204;
		if (typePath.Length == 0 || CodeText.IndexOfWord(declaration, "operator", 0, true) == -1)
		{
			return;
		}
		Java_Converter_Lib._g4330 symbol = _g4429._g4050.Copyright_LorriVik_g3241;
		if (symbol == null)
		{
			_g404 kind = _g4249._g4050._g3188 == _g404.ClassType ? _g404.None : _g4249._g4050._g3188;
			string name = _g4249._g4050._g3195();
			_g4429._g4050._g453(name, new Java_Converter_Lib._g4330(name, typePath, kind, "", _g4249._g4050.CurrentTypeParameters));
			symbol = _g4429._g4050.Copyright_LorriVik_g3241;
		}
		symbol?._g4335(declaration);
	}

	/// <summary>
	/// True when the current type already has an event of that name registered.
	/// </summary>
	public static bool IsEventRegistered(string name)
	{
		return _g4429._g4050.listenersByType.TryGetValue(_g4249._g4050._g3204, out List<_g4479> listeners) && listeners.Exists(listener => listener._g418 == name);
	}
}
