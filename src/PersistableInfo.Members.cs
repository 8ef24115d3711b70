using System.Collections.Generic;
using System.Text;

/// <summary>
/// The names the symbol table (_g4429) and the variable symbol (Copyright_LorriVik_g4336) use for
/// PersistableInfo, which they call _g4295.
/// </summary>
internal sealed partial class PersistableInfo
{
	/// <summary>
	/// Signature of the member.
	/// </summary>
	public _g417 _g157 => Declaration;

	/// <summary>
	/// Parameters of the member, null when it has none.
	/// </summary>
	public IReadOnlyList<_g4182> _g158 => BaseListTypes;

	/// <summary>
	/// Class the member is declared in as code qualifies it.
	/// </summary>
	public string _g862 => QualifierOfMethodCalled;

	/// <summary>
	/// Type the member is recorded under.
	/// </summary>
	public string _g152 => NameOfParentClass;

	public int _g153 => PositionOfParentClass;

	/// <summary>
	/// True for a private member: only code of its own type may call it.
	/// </summary>
	public bool _g529 => CascadingStaticProcessing;

	/// <summary>
	/// True for a protected member (the flag next to the private one, as in
	/// Copyright_LorriVik_g4336._g4302): searched at global scope like a private one, and kept out
	/// of the lookup by name.
	/// </summary>
	public bool _g4302 => CascadingInstanceProcessing;

	public PersistableInfo Copyright_LorriVik_g856 => Clone;

	public static PersistableInfo _g4313(_g4172 member, string qualifierOfMethodCalled, bool allowTypeConversion)
	{
		return FromProperty(member, qualifierOfMethodCalled, allowTypeConversion);
	}

	public static PersistableInfo _g4314(_g4172 member, string qualifierOfMethodCalled, bool allowTypeConversion)
	{
		return FromMethod(member, qualifierOfMethodCalled, allowTypeConversion);
	}

	public void _g4317(string nameOfParentClass, string arrayPart, string typeArguments)
	{
		ChangeParentClass(nameOfParentClass, arrayPart, typeArguments);
	}

	public void _g4318(ref string code, string name, Scope scope, string scopeName, bool isConstr, bool allowShadowed, StringBuilder output, List<string> lines, int startLine, ref int lineIndex, out bool aborted, bool isDelegate, _g4192 context)
	{
		ReplaceReferences(ref code, name, scope, scopeName, isConstr, allowShadowed, output, lines, startLine, ref lineIndex, out aborted, isDelegate, context);
	}

	public bool Copyright_LorriVik_g4321(ref string code, string name, string qualifier, string typeArguments, Scope scope, StringBuilder output, List<string> lines, ref int lineIndex, ref int start, ref int position, ref int end, bool isDelegate, out bool aborted, _g4192 context)
	{
		return ConvertReference(ref code, name, qualifier, typeArguments, scope, output, lines, ref lineIndex, ref start, ref position, ref end, isDelegate, out aborted, context);
	}

	public bool _g4322(ref string code, ref int position, StringBuilder output, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, _g4192 context)
	{
		return ConvertQualifiedReference(ref code, ref position, output, scopeName, lines, ref lineIndex, allowShadowed, out aborted, context);
	}

	public void _g4323(ref string code, StringBuilder output, string scopeName, bool insideSetter, List<string> lines, int startLine, ref int lineIndex, bool allowShadowed, out bool aborted, _g4192 context)
	{
		ConvertClassLevelReferences(ref code, output, scopeName, insideSetter, lines, startLine, ref lineIndex, allowShadowed, out aborted, context);
	}

	public void _g4324(ref string code, StringBuilder output, string classScopeName, string globalScopeName, bool insideSetter, List<string> lines, int startLine, ref int lineIndex, bool allowShadowed, out bool aborted, _g4192 context)
	{
		ConvertMemberReferences(ref code, output, classScopeName, globalScopeName, insideSetter, lines, startLine, ref lineIndex, allowShadowed, out aborted, context);
	}

	public bool _g4325(ref string code, int position, StringBuilder output, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, _g4192 context)
	{
		return ConvertThisCall(ref code, position, output, scopeName, lines, ref lineIndex, allowShadowed, out aborted, context);
	}

	public bool Copyright_LorriVik_g4326(ref string code, ref int position, StringBuilder output, string nameOfParentClass, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, _g4192 context)
	{
		return ConvertBaseCall(ref code, ref position, output, nameOfParentClass, scopeName, lines, ref lineIndex, allowShadowed, out aborted, context);
	}

	public bool _g4327(ref string code, string name, int startAt, StringBuilder output, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, _g4192 context)
	{
		return ConvertConstructorCall(ref code, name, startAt, output, scopeName, lines, ref lineIndex, allowShadowed, out aborted, context);
	}
}
