using System.Collections.Generic;

/// <summary>
/// Shared conversion steps of the readable rewriter files: member renames after a position, property
/// reads and writes, literal adjustment and type-name registration. The shell adds its own part
/// (conversion timing) to this class.
/// </summary>
internal static partial class ConversionHelper
{
	/// <summary>
	/// Replaces ".oldMember" at index (index is the '.') with ".newMember"; a name ending in a word
	/// character must end a word there. Returns true when the text changed.
	/// </summary>
	public static bool ConvertElement(ref string text, int index, string oldMember, string newMember) => _g3063._g3065(ref text, index, oldMember, newMember);

	/// <summary>
	/// Converts the property reference at index (the member name): an assignment becomes
	/// setterName(value), a read getterName().
	/// </summary>
	public static void ConvertProperty(ref string text, string propertyName, string setterName, string getterName, int index) => _g3063._g3070(ref text, propertyName, getterName, setterName, index);

	/// <summary>
	/// Renames every ".memberName" on the receiver ("&lt;any&gt;" for every receiver, qualifiedReceiver
	/// its qualified spelling) to newName, with "()" added when asCall is set.
	/// </summary>
	public static void RefactorExpressions(ref string text, string receiver, string memberName, string qualifiedReceiver, string newName, bool asCall) => _g3165.ElvaLin_g3171(ref text, receiver, memberName, qualifiedReceiver, newName, asCall);

	/// <summary>
	/// Renames ".oldName" at index to newName when the call has exactly argumentCount arguments.
	/// </summary>
	public static bool RefactorMethodMisalignment(ref string text, int index, string oldName, string newName, int argumentCount) => _g3063.Copyright_LorriVik_g3066(ref text, index, oldName, newName, argumentCount);

	/// <summary>
	/// Adjusts a numeric literal for a Java target of the given kind: the C# unsigned suffixes are
	/// dropped, and a long target keeps or gets the L suffix. Returns true when changed.
	/// </summary>
	public static bool AdjustNumericLiteral(PrimitiveKind target, ref string code)
	{
		string literal = code.Trim();
		if (!NumberHelper.IsNumericLiteral(literal))
			return false;

		string digits = literal.TrimEnd('u', 'U', 'l', 'L');
		bool hadLong = literal.Length > digits.Length && literal.Substring(digits.Length).IndexOfAny(new[] { 'l', 'L' }) > -1;
		bool hadUnsigned = literal.Length > digits.Length && literal.Substring(digits.Length).IndexOfAny(new[] { 'u', 'U' }) > -1;
		if (!hadUnsigned && !(hadLong && target != PrimitiveKind.Long))
			return false;

		string adjusted = target == PrimitiveKind.Long || (hadLong && target == PrimitiveKind.None) ? digits + "L" : digits;
		if (adjusted == code)
			return false;

		code = adjusted;
		return true;
	}

	/// <summary>
	/// Adds a type name with its generic arity to a set of names usable without qualification. A
	/// qualified name also adds its last segment.
	/// </summary>
	public static void AddTypeName(string name, int arity, HashSet<Conversion.TypeNameKey> names)
	{
		if (string.IsNullOrEmpty(name))
			return;

		names.Add(new Conversion.TypeNameKey(name, arity));
		int lastDot = name.LastIndexOf('.');
		if (lastDot > -1 && lastDot < name.Length - 1)
			names.Add(new Conversion.TypeNameKey(name.Substring(lastDot + 1), arity));
	}
}
