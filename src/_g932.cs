using System.Collections.Generic;

/// <summary>
/// A type known to the user symbol table: the name it is looked up by, the full name it stands
/// for, its kind and type parameters, and the members recorded for it (methods, properties and
/// fields of user code or of referenced assemblies).
/// </summary>
internal class _g932
{
	private readonly List<Member> members = new List<Member>();

	/// <summary>
	/// Kind of the type (class, struct, interface, delegate interface ...).
	/// </summary>
	public _g404 _g292 { get; }

	/// <summary>
	/// Number of type parameters; lookups by name match it against the generic count used.
	/// </summary>
	public int _g293 { get; }

	/// <summary>
	/// Full name the type stands for (for a using alias, the aliased type).
	/// </summary>
	public string _g294 { get; }

	/// <summary>
	/// Name the type is looked up by.
	/// </summary>
	public string _g295 { get; }

	/// <summary>
	/// Type parameter names, empty for a non-generic type.
	/// </summary>
	public IReadOnlyList<string> _g296 { get; }

	public _g932(string name, string fullName, _g404 kind, IReadOnlyList<string> typeParameters)
	{
		_g295 = name;
		_g294 = fullName;
		_g292 = kind;
		_g296 = typeParameters ?? new List<string>();
		_g293 = _g296.Count;
	}

	/// <summary>
	/// Records a method. A later record of the same name, kind and parameter counts is ignored.
	/// </summary>
	public void _g299(string name, bool returnsValue, int parameterCount, int requiredParameterCount, bool returnsArray, Copyright_LorriVik_g401 origin, bool isOverride, bool isStatic)
	{
		Add(new Member(name, _g402.Methods, returnsValue, parameterCount, requiredParameterCount, returnsArray, origin, isOverride, isStatic));
	}

	/// <summary>
	/// Records a property.
	/// </summary>
	public void _g300(string name, bool isArray, Copyright_LorriVik_g401 origin, bool isOverride)
	{
		Add(new Member(name, _g402.Properties, true, 0, 0, isArray, origin, isOverride, false));
	}

	/// <summary>
	/// Records a field (an event when isEvent is set).
	/// </summary>
	public void Copyright_LorriVik_g301(string name, bool isArray, Copyright_LorriVik_g401 origin, bool isEvent)
	{
		Add(new Member(name, _g402.Fields, !isEvent, 0, 0, isArray, origin, isEvent, false));
	}

	private void Add(Member member)
	{
		foreach (Member existing in members)
		{
			if (existing.Name == member.Name && existing.Kind == member.Kind && existing.ParameterCount == member.ParameterCount && existing.RequiredParameterCount == member.RequiredParameterCount)
			{
				return;
			}
		}
		members.Add(member);
	}

	/// <summary>
	/// One recorded member of the type.
	/// </summary>
	private sealed class Member
	{
		public readonly string Name;
		public readonly _g402 Kind;
		public readonly bool ReturnsValue, IsArray, Flag, IsStatic;
		public readonly int ParameterCount, RequiredParameterCount;
		public readonly Copyright_LorriVik_g401 Origin;

		public Member(string name, _g402 kind, bool returnsValue, int parameterCount, int requiredParameterCount, bool isArray, Copyright_LorriVik_g401 origin, bool flag, bool isStatic)
		{
			Name = name;
			Kind = kind;
			ReturnsValue = returnsValue;
			ParameterCount = parameterCount;
			RequiredParameterCount = requiredParameterCount;
			IsArray = isArray;
			Origin = origin;
			Flag = flag;
			IsStatic = isStatic;
		}
	}
}
