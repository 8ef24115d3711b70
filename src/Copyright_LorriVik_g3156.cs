/// <summary>
/// Member renames of the rewriter under its own numbers: every member hands the call to the
/// shared rename helpers (_g3063, and _g3165 for the forms only that copy has), which return
/// true when something was renamed.
/// </summary>
internal static class Copyright_LorriVik_g3156
{
	/// <summary>Renames ".oldMember" found at index to ".newMember".</summary>
	public static bool _g3158(ref string line, int index, string oldMember, string newMember) => _g3063._g3065(ref line, index, oldMember, newMember);

	/// <summary>Renames the method call ".oldName(" at index when it has argumentCount arguments.</summary>
	public static bool _g3159(ref string line, int index, string oldName, string newName, int argumentCount) => _g3063.Copyright_LorriVik_g3066(ref line, index, oldName, newName, argumentCount);

	/// <summary>Renames a member of a type ("&lt;any&gt;" for any receiver) to a Java method or property.</summary>
	public static void _g3162(ref string line, string typeName, string memberName, string qualifiedTypeName, string javaName, bool isProperty) => _g3165.ElvaLin_g3171(ref line, typeName, memberName, qualifiedTypeName, javaName, isProperty);

	/// <summary>Turns an assignment to the property at memberIndex into a call of methodName.</summary>
	public static bool _g3164(ref string line, string memberName, int memberIndex, string value, string target, string methodName) => _g3063.Copyright_LorriVik_g3071(ref line, memberName, memberIndex, value, target, methodName);

	/// <summary>Replaces calls of a conversion method by a cast to castType.</summary>
	public static void _g3174(ref string line, string methodName, string castType, bool caseSensitive) => _g3165._g3183(ref line, methodName, castType, caseSensitive);

	/// <summary>Turns a static call such as File.Exists(path) into a member of a new Java object.</summary>
	public static void _g3175(ref string line, string staticMethod, string javaMember, string javaType, int argumentCount) => _g3165._g3184(ref line, staticMethod, javaMember, javaType, argumentCount);
}
