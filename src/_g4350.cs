using System.Collections.Generic;
using System.Text;

/// <summary>
/// The main pass's name for the type model (_g4458): a typed value (the type of a library member,
/// of a field or of a created object) that rewrites member accesses made on it. It forwards to one
/// _g4458 instance and keeps the value's generic binding (_g852), which the type model does not
/// hold.
/// </summary>
internal sealed class _g4350
{
	private readonly _g4458 model;

	/// <summary>
	/// typeName, typeArguments and arraySuffix as written ("Dictionary", "&lt;string, int&gt;",
	/// "[]"); binding tells which generic parameter the type stands for; isAmbiguous is passed as
	/// the model's static-declaration flag; streamKind is the stream class of a stream value.
	/// </summary>
	public _g4350(string typeName, string typeArguments, string arraySuffix, _g852 binding, bool isAmbiguous, _g1603 streamKind)
	{
		model = new _g4458(typeName, typeArguments, arraySuffix, new Copyright_LorriVik_g876(typeName, typeArguments), isAmbiguous, streamKind);
		_g4187 = binding ?? new _g852();
	}

	/// <summary>
	/// Generic binding of the type.
	/// </summary>
	public _g852 _g4187 { get; }

	/// <summary>
	/// Type name as written.
	/// </summary>
	public string _g4407 => model._g3779;

	/// <summary>
	/// Type arguments as written.
	/// </summary>
	public string _g4408 => model.Copyright_LorriVik_g3781;

	/// <summary>
	/// Converted (Java) type name.
	/// </summary>
	public string _g432 => model._g363;

	/// <summary>
	/// Converted type arguments.
	/// </summary>
	public string _g752 => model._g787;

	/// <summary>
	/// Array part ("" when not an array).
	/// </summary>
	public string _g434 => model._g364;

	/// <summary>
	/// True for an unsigned integer type (uint, ulong, ushort), whose values need the unsigned
	/// helpers in Java.
	/// </summary>
	public bool _g4398
	{
		get
		{
			switch (model._g3779)
			{
				case "uint": case "ulong": case "ushort":
				case "UInt32": case "UInt64": case "UInt16":
				case "System.UInt32": case "System.UInt64": case "System.UInt16":
					return model._g364.Length == 0;
				default:
					return false;
			}
		}
	}

	/// <summary>
	/// True for decimal (java.math.BigDecimal).
	/// </summary>
	public bool _g4400 => model._g4504;

	/// <summary>
	/// True for java.math.BigInteger.
	/// </summary>
	public bool Copyright_LorriVik_g4401 => model._g4505;

	/// <summary>
	/// Numeric kind of the type, for narrowing casts.
	/// </summary>
	public _g403 _g4405 => model._g4509;

	/// <summary>
	/// True for a value that must be copied on assignment (a struct).
	/// </summary>
	public bool _g4409 => model._g4508;

	/// <summary>
	/// True when the item type of the value has indexers.
	/// </summary>
	public bool _g4420 => model._g4519;

	/// <summary>
	/// True when the type has no ++ operator overload (so ++ on a property is rewritten).
	/// </summary>
	public bool _g4413 => model._g4512;

	/// <summary>
	/// True when the type has no -- operator overload.
	/// </summary>
	public bool _g4414 => model._g4513;

	/// <summary>
	/// The type inference chosen for the type; false when it has none.
	/// </summary>
	public bool Copyright_LorriVik_g4416(out _g4162 inference)
	{
		return model._g4515(out inference);
	}

	/// <summary>
	/// Rewrites the member access on a value of this type at [start, end) of line (the type
	/// model's dispatcher _g4458._g4524).
	/// </summary>
	public static void Copyright_LorriVik_g4426(_g4350 value, ref string line, bool isAssignmentTarget, string scopeName, ref int start, ref int end, bool isComparison, List<string> lines, ref int lineIndex, StringBuilder builder, out bool inserted, _g4192 context)
	{
		_g4458._g4524(value.model, ref line, isAssignmentTarget, scopeName, ref start, ref end, isComparison, lines, ref lineIndex, builder, out inserted, context);
	}

	/// <summary>
	/// True for an enumerator (java.util.Iterator), whose MoveNext/Current loops become
	/// hasNext/next loops.
	/// </summary>
	public bool _g4403 => model._g4507;

	/// <summary>
	/// True for a value that is cloned when copied (a struct).
	/// </summary>
	public bool _g4404 => model._g4508;

	/// <summary>
	/// Records the name of a file-reader variable, which the reader-call conversions of this
	/// type use.
	/// </summary>
	public void _g4415(string line, string name, System.Collections.Generic.List<string> lines, int lineIndex) => model._g4514(name);

	/// <summary>
	/// True for decimal: a setter call of a property of this type goes through the BigDecimal step.
	/// </summary>
	public bool UsesAssignment => model._g4504;

	/// <summary>
	/// True for java.math.BigInteger: its setter calls go through the BigInteger step.
	/// </summary>
	public bool UsesCompoundAssignment => model._g4505;

	public bool IsNullable => _g3679._g3788(model._g3779);

	/// <summary>
	/// The Java default value of the type ("" for reference types).
	/// </summary>
	public string DefaultValue => _g2899._g2938(model._g363);

	/// <summary>
	/// True for a java.util.function.Predicate, whose Invoke is test.
	/// </summary>
	public bool IsPredicate => model.Copyright_LorriVik_g4506;
}
