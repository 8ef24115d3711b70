/*
 * Rewrites C# source text so that uses of a value of one declared type take a Java form. The
 * constructor maps the C# type name to a Java name (`_g363`) and sorts the type into boolean
 * flags: numeric, primitive, nullable, enum, collection, stream and others. It also gathers the
 * type's declared operators and builds child instances for array elements, generic item types or
 * indexed element types. The static `_g4524` then converts the range `[start, end)` of a line. It
 * walks chained accessors such as `a[i].get(j)` through `NextChainedInstance`, one child instance
 * per step, and hands each step to the rewriter its flags select. `TryConvertAssignment` turns an
 * assignment to a type with inference data into a lambda or method-reference declaration, inserted
 * as a new line. The static `creatingIndexedInstance` guard is shared by all instances while
 * indexed children are built.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Derives from `_g928`, whose `_g932` resolves the declaration and whose `_g929` this class
/// overrides to report the indexed child's names.
/// </summary>
internal sealed class _g4458 : _g928
{
	/// <summary>
	/// Built from the mapped name, generic part and array part. `_g4524` uses it for
	/// `ApplyAroundOperator` on each chained step, and a child's converter rewrites the arguments
	/// of list `.add`/`.set`.
	/// </summary>
	private readonly _g4400 expressionConverter;
	/// <summary>
	/// True only when the one inference lookup the constructor made returned an object; `_g4515`
	/// relies on this.
	/// </summary>
	private readonly bool hasTypeInference;
	/// <summary>
	/// At most one of these is assigned. The plain one comes from `_g4568` for unaliased,
	/// non-generic names; the generic one comes from `ReferencedTypes` for generic or alias names.
	/// </summary>
	private readonly _g4162 plainTypeInference, genericTypeInference;
	/// <summary>
	/// Apart from `isPrimitive`, these are set only in the `System.Nullable` branch of the
	/// constructor and read by `_g1544`.
	/// </summary>
	private readonly bool isPrimitive, isNullable, nullableHasValueType, nullableHasInferableType;
	private readonly string nullableWrapperName;
	private readonly bool isClassType, isFieldType, isConstructorType, isObjectType;
	private readonly bool isStringType, isStringBuilder, isThread, isDate, isNumeric, hasNumericConversion;
	private readonly _g2898 numericConversion;
	private readonly bool isUuid, isCountDownLatch;
	/// <summary>
	/// Members of the type from `_g933`; `RegisterOperators` scans them for operator declarations
	/// and `_g3098` uses them for member-based rewrites.
	/// </summary>
	private readonly List<_g3058> members;
	/// <summary>
	/// Not readonly because `RegisterType`, an ordinary method, assigns them. C# allows readonly
	/// fields to be set only in constructors and initializers.
	/// </summary>
	private bool isHashtable, isHashMap, isMap, isConcurrentHashMap, isTreeMap;
	/// <summary>
	/// Set by `_g4514` after construction and passed to `ConvertReaderCalls`; stays null until
	/// then.
	/// </summary>
	private string methodName;
	private bool isList, isIterable, isHashSet, isMapEntry, isLinkedList, isRandom, isStack, isTreeSet, isCollection, isSet, isAbstractList, isException, isBitSet, isFile, isComparator, isComparable, isCloseable;
	/// <summary>
	/// `elementInstance` is the same type without its array part. `itemInstance` is the first
	/// generic argument of a collection-like type. `indexedInstance` is the element type named by
	/// the first `_g799` entry.
	/// </summary>
	private _g4458 elementInstance, itemInstance, indexedInstance;

	/// <summary>
	/// Set only in the constructor: `_g4503` is the static flag, `_g4504` marks decimal, `_g4505`
	/// BigInteger, the fourth flag marks `java.util.function.Predicate`, `_g4507` Iterator, and
	/// `_g4508` selects `AddCloneCall`.
	/// </summary>
	public readonly bool _g4503, _g4504, _g4505, Copyright_LorriVik_g4506, _g4507, _g4508;
	public readonly _g418 _g4509;

	/// <summary>
	/// Static, so it spans the nested constructor calls. While it is true, `InitializeItemType`
	/// skips building another indexed instance, which stops a type whose element type is itself
	/// from recursing without end.
	/// </summary>
	private static bool creatingIndexedInstance;
	/// <summary>
	/// The empty-string defaults let later `Length` and `IsNullOrEmpty` checks run without null
	/// tests.
	/// </summary>
	private readonly string simpleTypeName = "";
	private readonly string primitiveWrapperName = "";
	private readonly string nullableDefaultValue = "";
	/// <summary>
	/// Not readonly because `RegisterType` may replace the whole list with only equality and
	/// inequality.
	/// </summary>
	private List<_g700> operators = new List<_g700>();
	public readonly _g1680 _g4510 = _g1680.None;

	/// <summary>
	/// Order matters: names are normalized first, then the declaration is resolved, the name
	/// mapped, members and operators loaded, flags set, inference or `_g799` looked up, and finally
	/// child instances built.
	/// </summary>
	public _g4458(string typeName, string genericPart, string arrayPart, Copyright_LorriVik_g876 scope, bool isStatic, _g1680 streamKind)
	{
		// a nullable value type ("int?") is modelled as its Nullable<T> form
		if (typeName.EndsWith("?") && genericPart.Length == 0)
		{
			// Example: `typeName` `"int?"` with an empty generic part becomes `typeName`
			// `"Nullable"` and `genericPart` `"<int>"`. The `?` is trimmed before the spaces, so
			// `"int ?"` also yields `"<int>"`.
			genericPart = "<" + typeName.TrimEnd('?').Trim() + ">";
			typeName = "Nullable";
		}

		this._g3779 = typeName;
		this.Copyright_LorriVik_g3781 = genericPart;
		this._g937 = scope;

		if (genericPart.Length > 0)
		{
			// The raw generic part stays as given, while `_g787` holds the normalized copy, from
			// which the integer later passed as `position` to lookups is derived.
			string normalizedGeneric = this.Copyright_LorriVik_g3781;
			_g4223._g4260(ref normalizedGeneric);
			this._g787 = normalizedGeneric;
			this.Copyright_LorriVik_g296 = _g2798._g2807(this._g787);
		}

		if (arrayPart.Length > 0)
		{
			// `_g3774` is derived from the `[` characters of the normalized array part and is
			// later compared with the bracket depth `_g409` reports.
			this._g3775 = true;
			string normalizedArray = arrayPart;
			_g1634.ConvertMultiDimensionalIndexers(ref normalizedArray);
			this._g364 = normalizedArray;
			this._g3774 = Copyright_LorriVik_g3686._g3753(this._g364, '[');
		}

		_g4445 declaration;
		_g290 typeDeclaration;
		string genericName, aliasName;
		// Yields the resolved declaration (may be null), its type declaration, and generic and
		// alias names. The code below tests their `Length`, so it relies on them being non-null.
		this._g932(isStatic, out declaration, out typeDeclaration, out genericName, out aliasName);
		// The declaring member is null whenever no declaration was found; `_g933` and
		// `RegisterRelatedTypes` accept that.
		Copyright_LorriVik_g446 member = declaration is object ? declaration._g295 : null;

		this._g4503 = isStatic;
		this._g4510 = streamKind;

		string mappedName, mappedGeneric;
		// An explicit name mapping wins, and may also replace the generic part. Otherwise a stream
		// kind fixes the Java stream class name, and only then is the general name conversion
		// applied.
		if (_g1070.Copyright_LorriVik_g1076(this._g3779, this.Copyright_LorriVik_g3781, out mappedName, out mappedGeneric))
		{
			this._g363 = mappedName;
			this.Copyright_LorriVik_g3781 = mappedGeneric;
		}
		else if (streamKind != _g1680.None)
		{
			this._g363 = Copyright_LorriVik_g1681.GetJavaStreamClassName(streamKind);
		}
		else
		{
			this._g363 = _g4572._g4575(this._g3779);
		}

		_g418 valueType = _g3783._g3858(this._g363);

		// `members` must be filled before `RegisterOperators` runs, because that method only reads
		// this list.
		this.members = this._g933(this._g3779, this.Copyright_LorriVik_g3781, member);
		this.RegisterOperators();

		this.simpleTypeName = Copyright_LorriVik_g1501._g1615(this._g363);
		// Receives `_g787` as it stands here; the Nullable branch below later replaces the field,
		// not this converter's copy.
		this.expressionConverter = new _g4400(this._g363, this._g787, this._g364);

		// Only non-stream types are classified. The `if`/`else` chain stops at its first match, so
		// a type that is both numeric and primitive gets the numeric branch and its conversion
		// data.
		if (this._g4510 == _g1680.None)
		{
			if (_g3783._g3844(valueType))
			{
				this.isNumeric = true;
				this._g4509 = valueType;
				// `numericConversion` is usable only when this returns true; `_g4524` checks
				// `hasNumericConversion` before passing it to `_g2928`.
				this.hasNumericConversion = _g2899.Copyright_LorriVik_g2926(valueType, out this.numericConversion);
				this.isPrimitive = true;
				this.primitiveWrapperName = _g2899._g2933(this._g363);
			}
			else if (_g3783.Copyright_LorriVik_g3861(this._g363))
			{
				this.isPrimitive = true;
				this.primitiveWrapperName = _g2899._g2933(this._g363);
			}
			else if (valueType == _g418.Decimal)
			{
				this._g4504 = true;
			}
			else if (typeDeclaration is object && typeDeclaration._g294 == _g419.EnumType)
			{
				this.Copyright_LorriVik_g3776 = true;
			}
			else if (declaration is object && declaration._g294 == _g419.EnumType)
			{
				this.Copyright_LorriVik_g3776 = true;
			}
			else if (this._g363 == "java.util.Iterator" || _g1003._g1009(this._g363, "java.util.Iterator<"))
			{
				this._g4507 = true;
			}
			else if (this._g363 == "java.lang.Class")
			{
				this.isClassType = true;
			}
			else if (this._g363 == "java.lang.reflect.Field")
			{
				this.isFieldType = true;
			}
			else if (this._g363 == "java.lang.reflect.Constructor")
			{
				this.isConstructorType = true;
			}
			else if (this._g363 == "StringBuilder" || this._g363 == "java.lang.StringBuilder")
			{
				this.isStringBuilder = true;
			}
			else if (this._g363 == "java.math.BigInteger")
			{
				this._g4505 = true;
			}
			else if (genericName.Length > 0 && genericName == "System.Nullable")
			{
				this.isNullable = true;

				if (this._g787.Length > 0)
				{
					// Example: for `<int>`, `valueTypeName` is the first generic argument.
					// `nullableWrapperName` is its wrapper name, and `_g2920` unwraps the generic
					// before the inner name is read again.
					string valueTypeName = _g2798._g2813(this._g787);
					this.nullableWrapperName = _g2899._g2933(valueTypeName);
					string unwrappedGeneric = this._g787;
					_g2899._g2920(ref unwrappedGeneric);
					this._g787 = unwrappedGeneric;
					string innerTypeName = _g2798._g2813(this._g787);
					this.nullableDefaultValue = _g2899._g2938(innerTypeName);
					// When `_g2938` knows no default for the inner type, the literal `"null"` is
					// used.
					if (this.nullableDefaultValue.Length == 0)
					{
						this.nullableDefaultValue = "null";
					}

					// The inner type gets its own sub-chain. Numeric, decimal and BigInteger inner
					// types also set `nullableHasValueType`, while Date and UUID set only their
					// own flags.
					_g418 innerType = _g3783._g3858(innerTypeName);
					this.isNumeric = _g3783._g3844(innerType);
					if (this.isNumeric)
					{
						this._g4509 = innerType;
						this.nullableHasValueType = true;
					}
					else if (innerType == _g418.Decimal)
					{
						this._g4504 = true;
						this.nullableHasValueType = true;
					}
					else if (innerType == _g418.Date)
					{
						this.isDate = true;
					}
					else if (valueTypeName == "java.math.BigInteger")
					{
						this._g4505 = true;
						this.nullableHasValueType = true;
					}
					else if (valueTypeName == "java.util.UUID")
					{
						this.isUuid = true;
					}
					else if (_g3783.Copyright_LorriVik_g3861(valueTypeName))
					{
						this.nullableHasValueType = true;
					}
					else if (_g1474._g133(valueTypeName))
					{
						this.nullableHasInferableType = true;
					}
				}
			}
			else if (valueType == _g418.Object)
			{
				this.isObjectType = true;
			}
			else if (valueType == _g418.String)
			{
				this.isStringType = true;
			}
			else if (valueType == _g418.Date)
			{
				this.isDate = true;
			}
			else if (this._g363 == "Thread" || this._g363 == "java.lang.Thread")
			{
				this.isThread = true;
			}
			else if (this._g363 == "java.util.UUID")
			{
				this.isUuid = true;
			}
			else if (this._g363 == "java.util.concurrent.CountDownLatch")
			{
				this.isCountDownLatch = true;
			}
			else if (this._g363 == "java.util.function.Predicate")
			{
				this.Copyright_LorriVik_g4506 = true;
			}
			else
			{
				// Fallback for every other type: the name goes through the collection switch and
				// operator lookup of `RegisterType`.
				this.RegisterType(this._g363, this.Copyright_LorriVik_g296);

				// Related types are walked only for non-generic names outside `java.`, since only
				// those can have source declarations to follow.
				if (genericName.Length == 0 && !_g1003._g1009(this._g363, "java."))
				{
					this.RegisterRelatedTypes(member, this._g363, this.Copyright_LorriVik_g296, declaration is object);
				}
			}
		}

		// Decides `_g4508`, which makes `_g4524` add a clone call. Numerics, primitives, names
		// accepted by `_g3855`, and enums never get it.
		if (this.isNumeric || this.isPrimitive || _g3783._g3855(this._g363))
		{
			this._g4508 = false;
		}
		else if (this.Copyright_LorriVik_g3776)
		{
			this._g4508 = false;
		}
		else
		{
			// A struct declaration gets the clone flag only when an alias name exists. Otherwise a
			// hit in `_g138` sets it, and in any other case it stays false.
			if (typeDeclaration is object && typeDeclaration._g294 == _g419.DotNetStructType)
			{
				if (aliasName.Length > 0)
				{
					this._g4508 = true;
				}
				else
				{
					this._g4508 = false;
				}
			}
			else if (_g4527._g4183._g138(this._g363))
			{
				this._g4508 = true;
			}

			// Inference is sought only for types that are not cloned. A generic name uses
			// `_g4187`, an alias uses `_g4188`, and any other name uses `_g4568` with the source
			// name.
			if (!this._g4508)
			{
				if (genericName.Length > 0)
				{
					this.genericTypeInference = ReferencedTypes.Instance._g4187(genericName, this.Copyright_LorriVik_g296);
					this.hasTypeInference = this.genericTypeInference is object;
				}
				else if (aliasName.Length > 0)
				{
					this.genericTypeInference = ReferencedTypes.Instance._g4188(aliasName, this.Copyright_LorriVik_g296);
					this.hasTypeInference = this.genericTypeInference is object;
				}
				else
				{
					this.plainTypeInference = _g4527._g4183._g4568(this._g3779, this.Copyright_LorriVik_g296);
					this.hasTypeInference = this.plainTypeInference is object;
				}
			}

			// Without inference, `_g799` is fetched from the first source that applies. `_g3777`
			// is true only for a non-null, non-empty list, which `InitializeItemType` and `_g4524`
			// rely on.
			if (!this.hasTypeInference)
			{
				if (genericName.Length > 0)
				{
					this._g799 = ReferencedTypes.Instance._g130(genericName, this.Copyright_LorriVik_g296);
				}
				else if (aliasName.Length > 0)
				{
					this._g799 = ReferencedTypes.Instance.Copyright_LorriVik_g131(aliasName, this.Copyright_LorriVik_g296);
				}
				else if (declaration is object)
				{
					this._g799 = _g4527._g4183._g232(declaration._g297, this.Copyright_LorriVik_g296);
				}
				else
				{
					this._g799 = _g1474._g129(this._g3779, this.Copyright_LorriVik_g296);
				}

				this._g3777 = this._g799 is object && this._g799.Count > 0;
			}
		}

		if (this._g364.Length > 0)
		{
			// The element instance gets an empty array part, so that nested constructor call does
			// not itself create another element instance.
			this.elementInstance = new _g4458(this._g3779, this.Copyright_LorriVik_g3781, "", this._g937, isStatic, this._g4510);
		}
		else
		{
			// Item or indexed types are looked up only for non-array types that are not primitive,
			// string, inferable, enum or nullable.
			if (!this.isPrimitive && !this.isStringType && !this.hasTypeInference && !this.Copyright_LorriVik_g3776 && !this.isNullable)
			{
				this.InitializeItemType(isStatic);
			}
		}
	}

	/// <summary>
	/// True for strings, arrays, and types that carry a non-empty `_g799` list.
	/// </summary>
	public bool Copyright_LorriVik_g4511
	{
		get
		{
			return this.isStringType || this._g3775 || this._g3777;
		}
	}

	/// <summary>
	/// True unless an increment operator was registered; `_g4524` passes this to `_g3098`.
	/// </summary>
	public bool _g4512
	{
		get
		{
			if (this.operators is object)
			{
				foreach (_g700 op in this.operators)
				{
					if (op.Operator == _g692.OpIncrement)
					{
						return false;
					}
				}
			}

			return true;
		}
	}
	/// <summary>
	/// The same test as `_g4512`, but for a registered decrement operator.
	/// </summary>
	public bool _g4513
	{
		get
		{
			if (this.operators is object)
			{
				foreach (_g700 op in this.operators)
				{
					if (op.Operator == _g692.OpDecrement)
					{
						return false;
					}
				}
			}

			return true;
		}
	}

	public void _g4514(string name)
	{
		this.methodName = name;
	}

	/// <summary>
	/// Prefers the plain inference over the generic one, and returns false with a null result when
	/// `hasTypeInference` is false.
	/// </summary>
	public bool _g4515(out _g4162 inference)
	{
		if (this.hasTypeInference)
		{
			if (this.plainTypeInference is object)
			{
				inference = this.plainTypeInference;
				return true;
			}
			else if (this.genericTypeInference is object)
			{
				inference = this.genericTypeInference;
				return true;
			}
			else
			{
				inference = null;
				return false;
			}
		}
		else
		{
			inference = null;
			return false;
		}
	}

	/// <summary>
	/// Walks outward from the declaring member. It registers the member's type, the members related
	/// to its declaration, and referenced types, so collection flags and operators accumulate from
	/// every type reached.
	/// </summary>
	private void RegisterRelatedTypes(Copyright_LorriVik_g446 member, string typeName, int position, bool includeCallers)
	{
		if (member is object)
		{
			string memberTypeName = _g4572._g4575(member._g449);
			this.RegisterType(memberTypeName, member.Copyright_LorriVik_g296);
			// Only names outside `System.` and `java.` are followed, since only those can resolve
			// to source declarations or references.
			if (!_g1003._g1009(memberTypeName, "System.") && !_g1003._g1009(memberTypeName, "java."))
			{
				_g4445 declaration;
				if (_g4527._g4183._g3330(member._g449, member.Copyright_LorriVik_g296, out declaration))
				{
					HashSet<Copyright_LorriVik_g446> relatedMembers = new HashSet<Copyright_LorriVik_g446>();
					_g4527._g4183._g3335(declaration._g297, declaration.Copyright_LorriVik_g296, relatedMembers);
					foreach (Copyright_LorriVik_g446 related in relatedMembers)
					{
						string relatedTypeName = _g4572._g4575(related._g449);
						this.RegisterType(relatedTypeName, related.Copyright_LorriVik_g296);
					}

					// When `App._g58` is set, this returns before recursing and before the caller
					// block below, so only one level is registered.
					if (App._g58)
					{
						return;
					}
					// Recursion continues from the declaration's own member with callers included,
					// so each level also registers its callers' types.
					this.RegisterRelatedTypes(declaration._g295, declaration._g297, declaration.Copyright_LorriVik_g296, true);
				}
				else
				{
					HashSet<Copyright_LorriVik_g801> references = ReferencedTypes.Instance.Copyright_LorriVik_g141(member._g449, member.Copyright_LorriVik_g296);
					if (references is object)
					{
						foreach (Copyright_LorriVik_g801 reference in references)
						{
							string referenceTypeName = _g4572._g4575(reference._g297);
							this.RegisterType(referenceTypeName, reference.Copyright_LorriVik_g296);
						}
					}
				}
			}
		}

		// With callers included, members found by `_g3334` for this type and position are
		// registered, together with their references when they are not `System.` or `java.` names.
		// Otherwise only the type's own references are registered.
		if (includeCallers)
		{
			HashSet<Copyright_LorriVik_g446> relatedMembers = new HashSet<Copyright_LorriVik_g446>();
			_g4527._g4183._g3334(typeName, position, relatedMembers);
			foreach (Copyright_LorriVik_g446 related in relatedMembers)
			{
				string relatedTypeName = _g4572._g4575(related._g449);
				this.RegisterType(relatedTypeName, related.Copyright_LorriVik_g296);
				if (!_g1003._g1009(relatedTypeName, "System.") && !_g1003._g1009(relatedTypeName, "java."))
				{
					HashSet<Copyright_LorriVik_g801> references = ReferencedTypes.Instance.Copyright_LorriVik_g141(relatedTypeName, related.Copyright_LorriVik_g296);
					if (references is object)
					{
						foreach (Copyright_LorriVik_g801 reference in references)
						{
							string referenceTypeName = _g4572._g4575(reference._g297);
							this.RegisterType(referenceTypeName, reference.Copyright_LorriVik_g296);
						}
					}
				}
			}
		}
		else if (!_g1003._g1009(typeName, "System.") && !_g1003._g1009(typeName, "java."))
		{
			HashSet<Copyright_LorriVik_g801> references = ReferencedTypes.Instance.Copyright_LorriVik_g141(typeName, position);
			if (references is object)
			{
				foreach (Copyright_LorriVik_g801 reference in references)
				{
					string referenceTypeName = _g4572._g4575(reference._g297);
					this.RegisterType(referenceTypeName, reference.Copyright_LorriVik_g296);
				}
			}
		}
	}

	/// <summary>
	/// Exact-name matches set one flag and return at once, so those names never reach the operator
	/// lookup.
	/// </summary>
	private void RegisterType(string typeName, int position)
	{
		switch (typeName)
		{
			case "java.util.BitSet":
				this.isBitSet = true;
				return;

			case "java.util.ArrayList" :
			case "java.util.List":
				this.isList = true;
				return;

			case "java.lang.Iterable":
				this.isIterable = true;
				return;

			case "java.util.HashSet":
				this.isHashSet = true;
				return;

			case "java.util.Hashtable":
				this.isHashtable = true;
				return;

			case "java.util.HashMap":
				this.isHashMap = true;
				return;

			case "java.util.Map":
				this.isMap = true;
				return;

			case "java.util.Map.Entry":
				this.isMapEntry = true;
				return;

			case "java.util.concurrent.ConcurrentHashMap":
				this.isConcurrentHashMap = true;
				return;

			case "java.util.LinkedList":
				this.isLinkedList = true;
				return;

			case "java.util.Random":
				this.isRandom = true;
				return;

			case "java.util.Stack":
				this.isStack = true;
				return;

			case "java.util.TreeSet":
				this.isTreeSet = true;
				return;

			case "java.util.TreeMap":
				this.isTreeMap = true;
				return;

			case "java.util.Collection":
				this.isCollection = true;
				return;

			case "java.util.Set":
				this.isSet = true;
				return;

			case "java.util.AbstractList":
				this.isAbstractList = true;
				return;

			case "java.io.File":
				this.isFile = true;
				return;

			case "java.util.Comparator":
				this.isComparator = true;
				return;

			case "java.lang.Comparable":
				this.isComparable = true;
				return;

			case "java.io.Closeable":
				this.isCloseable = true;
				return;

			default:
				break;
		}

		// When `_g1011` matches the name against `"Exception"`, the type is marked as an exception
		// and its operators are not looked up.
		if (_g1003.Copyright_LorriVik_g1011(typeName, "Exception"))
		{
			this.isException = true;
			return;
		}

		bool operatorsComplete;
		// Found operators are appended to any already registered, including those
		// `RegisterOperators` took from the members.
		List<_g700> foundOperators = _g4527._g4183._g4554(typeName, position, out operatorsComplete);
		if (foundOperators is object)
		{
			this.operators.AddRange(foundOperators);
		}

		if (!operatorsComplete)
		{
			// When the lookup reports incomplete data and `_g1622` or `_g4186` accepts the name,
			// the list is replaced. Every operator gathered so far is dropped, and only equality
			// and inequality remain.
			if (Copyright_LorriVik_g1501._g1622(typeName) || ReferencedTypes.Instance.Copyright_LorriVik_g4186(typeName))
			{
				this.operators = new List<_g700>();
				this.operators.Add(new _g700(_g692.OpEquality));
				this.operators.Add(new _g700(_g692.OpInequality));
			}
		}
	}

	/// <summary>
	/// Maps each declared operator member to an operator entry. `_g3063` selects binary or unary
	/// form, a static member yields a non-instance entry, and `_g3064` is carried along.
	/// </summary>
	private void RegisterOperators()
	{
		if (this.members is object)
		{
			foreach (_g3058 member in this.members)
			{
				if (member.Copyright_LorriVik_g3061 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(member._g3059, 0, "operator", false, false, true))
				{
					bool isInstance = !member._g3065;

					// Example: `operator-` with `_g3063` equal to 2 becomes subtraction, with 1 it
					// becomes unary negation. Any other count, or an operator name not listed
					// here, adds nothing.
					switch (_g1003._g1004(member._g3059))
					{
						case "operator+":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpAddition, member._g3064, isInstance));
							}
							else if (member._g3063 == 1)
							{
								this.operators.Add(new _g700(_g692.OpUnaryPlus, member._g3064, isInstance));
							}
							break;

						case "operator-":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpSubtraction, member._g3064, isInstance));
							}
							else if (member._g3063 == 1)
							{
								this.operators.Add(new _g700(_g692.OpUnaryNegation, member._g3064, isInstance));
							}
							break;

						case "operator*":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpMultiply, member._g3064, isInstance));
							}
							break;

						case "operator/":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpDivision, member._g3064, isInstance));
							}
							break;

						case "operator&":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpBitwiseAnd, member._g3064, isInstance));
							}
							break;

						case "operator|":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpBitwiseOr, member._g3064, isInstance));
							}
							break;

						case "operator^":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpExclusiveOr, member._g3064, isInstance));
							}
							break;

						case "operator++":
							if (member._g3063 == 1)
							{
								this.operators.Add(new _g700(_g692.OpIncrement, member._g3064, isInstance));
							}
							break;

						case "operator--":
							if (member._g3063 == 1)
							{
								this.operators.Add(new _g700(_g692.OpDecrement, member._g3064, isInstance));
							}
							break;

						case "operator==":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpEquality, member._g3064, isInstance));
							}
							break;

						case "operator!=":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpInequality, member._g3064, isInstance));
							}
							break;

						case "operator>":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpGreaterThan, member._g3064, isInstance));
							}
							break;

						case "operator>=":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpGreaterThanOrEqual, member._g3064, isInstance));
							}
							break;

						case "operator<":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpLessThan, member._g3064, isInstance));
							}
							break;

						case "operator<=":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpLessThanOrEqual, member._g3064, isInstance));
							}
							break;

						case "operator<<":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpLeftShift, member._g3064, isInstance));
							}
							break;

						case "operator>>":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpRightShift, member._g3064, isInstance));
							}
							break;

						case "operator!":
							if (member._g3063 == 1)
							{
								this.operators.Add(new _g700(_g692.OpLogicalNot, member._g3064, isInstance));
							}
							break;

						case "operator%":
							if (member._g3063 == 2)
							{
								this.operators.Add(new _g700(_g692.OpModulus, member._g3064, isInstance));
							}
							break;

						case "operator~":
							if (member._g3063 == 1)
							{
								this.operators.Add(new _g700(_g692.OpOnesComplement, member._g3064, isInstance));
							}
							break;
					}
				}
			}
		}
	}

	public bool _g4519
	{
		get
		{
			return this.itemInstance is object && this.itemInstance._g3777;
		}
	}

	public bool _g4520
	{
		get
		{
			return this.itemInstance is object && this.itemInstance.Copyright_LorriVik_g3776;
		}
	}

	/// <summary>
	/// Only types with an indexed child report names here. Nested lookups use the grandchild when
	/// one exists; `App._g38` with `useSourceNames` returns source names, and otherwise mapped
	/// names are returned. The array part is always empty.
	/// </summary>
	protected override bool _g929(bool nested, bool useSourceNames, out string name, out string genericPart, out string arrayPart)
	{
		if (this.indexedInstance is object)
		{
			if (App._g38 && useSourceNames)
			{
				if (nested && this.indexedInstance.indexedInstance is object)
				{
					name = this.indexedInstance.indexedInstance._g3779;
					genericPart = this.indexedInstance.indexedInstance.Copyright_LorriVik_g3781;
					arrayPart = "";
				}
				else
				{
					name = this.indexedInstance._g3779;
					genericPart = this.indexedInstance.Copyright_LorriVik_g3781;
					arrayPart = "";
				}
			}
			else if (nested && this.indexedInstance.indexedInstance is object)
			{
				name = this.indexedInstance.indexedInstance._g363;
				genericPart = this.indexedInstance.indexedInstance._g787;
				arrayPart = "";
			}
			else
			{
				name = this.indexedInstance._g363;
				genericPart = this.indexedInstance._g787;
				arrayPart = "";
			}

			return true;
		}

		name = "";
		genericPart = "";
		arrayPart = "";
		return false;
	}

	/// <summary>
	/// A generic type becomes collection-like when `_g3421` accepts its source name or `_g3422`
	/// accepts its mapped name. A non-generic type with `_g799` data instead gets an indexed child.
	/// </summary>
	private void InitializeItemType(bool isStatic)
	{
		string genericText;
		genericText = this.Copyright_LorriVik_g3781;
		if (genericText.Length > 0)
		{
			this._g3773 = Copyright_LorriVik_g3401.Copyright_LorriVik_g3421(this._g3779) || Copyright_LorriVik_g3401._g3422(this._g363);
			if (this._g3773)
			{
				// The item type is the first generic argument. An empty result or one containing
				// `(` clears the collection flag and leaves `itemInstance` null.
				string itemTypeText = _g2798._g2813(genericText);
				if (itemTypeText.Length == 0)
				{
					this._g3773 = false;
					return;
				}

				if (_g1003._g1007(itemTypeText, '('))
				{
					this._g3773 = false;
					return;
				}

				this._g3777 = true;

				string itemName, itemGeneric, itemArray;
				Copyright_LorriVik_g3401._g3440(itemTypeText, out itemName, out itemGeneric, out itemArray);
				// The child gets a fresh scope and no stream kind, so only the item type's own
				// text drives its classification.
				this.itemInstance = new _g4458(itemName, itemGeneric, itemArray, new Copyright_LorriVik_g876(), isStatic, _g1680.None);

				return;
			}
		}
		else if (this._g3777)
		{
			// spot-fix - avoid infinite loop - call convert only once
			if (this._g799 is object && !creatingIndexedInstance)
			{
				string indexedName, indexedGeneric, indexedArray;
				Copyright_LorriVik_g3401._g3440(this._g799[0].Copyright_LorriVik_g771, out indexedName, out indexedGeneric, out indexedArray);
				string indexedTypeName = Copyright_LorriVik_g3401._g3448(indexedName);
				// Example: mapped name `"a.b.Node"` and indexed name `"Node"` set the guard, so
				// the nested `Node` instance builds no indexed child of its own. The `finally`
				// resets the guard even when construction throws.
				creatingIndexedInstance = this._g363 == indexedTypeName || _g1003.Copyright_LorriVik_g1011(this._g363, "." + indexedTypeName);
				try
				{
					this.indexedInstance = new _g4458(indexedName, indexedGeneric, indexedArray, new Copyright_LorriVik_g876(), isStatic, _g1680.None);
				}
				finally
				{
					creatingIndexedInstance = false;
				}
			}
		}
	}

	/// <summary>
	/// Consumes the next accessor after `end`, appends it to `text`, and returns the matching child
	/// with its kind. It returns null when no accessor fits, and the caller then stops.
	/// </summary>
	private _g4458 NextChainedInstance(ref string line, ref string text, ref int end, out Copyright_LorriVik_g3771 kind)
	{
		kind = Copyright_LorriVik_g3771.None;

		if (this._g3775)
		{
			// For arrays, `"[]"`, `"[,"` and `"[["` are not index expressions and are skipped.
			// `end` moves past the bracket as soon as a close is found, even if the depth check
			// then fails.
			if (end < line.Length && Copyright_LorriVik_g3686._g3755(line, end) == '[')
			{
				int open = line.IndexOf('[', end);
				char next = Copyright_LorriVik_g3686._g3755(line, open + 1);
				if (next != ']' && next != ',' && next != '[')
				{
					int close = _g382._g409(line, open, this._g3774, out int depth);
					if (close > -1)
					{
						end = close + 1;
						if (depth == this._g3774)
						{
							// Example: `text` `"arr"` with `"[i]"` following becomes `"arr[i]"`.
							text += line.Substring(open, 1 + close - open);
							if (this.elementInstance is object)
							{
								kind = Copyright_LorriVik_g3771.ArrayObjectType;
								return this.elementInstance;
							}

							return null;
						}
					}
				}
			}
		}
		else if (this._g3773)
		{
			if (this.itemInstance is null)
			{
				return null;
			}

			if (end < line.Length)
			{
				// For collection-like types, either an indexer `[...]` or a `.get(...)` call leads
				// to the item instance. The consumed span runs from `end` through the closing
				// bracket.
				if (Copyright_LorriVik_g3686._g3755(line, end) == '[')
				{
					int open = line.IndexOf('[', end);
					int close = _g382._g390(line, open);
					if (close > -1)
					{
						text += line.Substring(end, 1 + close - end);
						end = close + 1;
						kind = Copyright_LorriVik_g3771.GenericTypeWithIndexer;
						return this.itemInstance;
					}
				}
				else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".get(", false, true, true))
				{
					int open = line.IndexOf('(', end);
					int close = _g382._g390(line, open);
					if (close > -1)
					{
						text += line.Substring(end, 1 + close - end);
						end = close + 1;
						kind = Copyright_LorriVik_g3771.GenericTypeWithIndexer;
						return this.itemInstance;
					}
				}
			}
		}
		else if (this.indexedInstance is object)
		{
			if (end < line.Length)
			{
				if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".get(", false, true, true))
				{
					int open = line.IndexOf('(', end);
					// For indexed types, only `.get(...)` with a non-empty argument list counts;
					// `.get()` is left alone.
					if (Copyright_LorriVik_g3686._g3755(line, open + 1) != ')')
					{
						int close = _g382._g390(line, open);
						if (close > -1)
						{
							text += line.Substring(end, 1 + close - end);
							end = close + 1;
							kind = Copyright_LorriVik_g3771.NonGenericTypeWithIndexer;
							return this.indexedInstance;
						}
					}
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Converts the expression in `[start, end)` for `instance`, updating `line`, `start` and `end`
	/// in place. `inserted` reports whether `TryConvertAssignment` added a line to `lines`.
	/// </summary>
	public static void _g4524(_g4458 instance, ref string line, bool isAssignmentTarget, string scopeName, ref int start, ref int end, bool isComparison, List<string> lines, ref int lineIndex, StringBuilder builder, out bool inserted, _g4192 context)
	{
		inserted = false;
		// When `_g3435` reports it, the range grows by one character on each side. The `finally`
		// block shrinks it back, so callers get their own bounds back even after an early return.
		bool widened = Copyright_LorriVik_g3401._g3435(line, start, end);
		if (widened)
		{
			end = end + 1;
			start = start - 1;
		}
		try
		{
			// capture current characters before change
			string text = line.Substring(start, end - start);

			// convert inner expressions before outer, e.x., wrap method call in parentheses first before generic type with indexer
			if (_g1363._g1392(line, start, end, out int innerStart, out int innerEnd))
			{
				if (App._g58)
				{
					return;
				}

				int innerEndExclusive = innerEnd + 1;
				_g4458._g4524(instance, ref line, false, scopeName, ref innerStart, ref innerEndExclusive, false, lines, ref lineIndex, builder, out inserted, context);
				int found = Copyright_LorriVik_g3686._g3740(line, text, start, true);
				if (found != start)
				{
					if (found > -1)
					{
						start = found;
						end = start + text.Length;
					}

					return;
				}
			}

			bool first = true;

			// The first pass converts `instance` itself. Later passes continue only while the
			// current step is collection-like, indexed or an array, each moving to the next
			// chained child. A `continue` therefore also advances the chain.
			while (first || instance._g3773 || instance.indexedInstance is object || instance._g3775)
			{
				bool isFirst;
				Copyright_LorriVik_g3771 kind;
				if (first)
				{
					isFirst = true;
					first = false;
				}
				else
				{
					isFirst = false;
					instance = instance.NextChainedInstance(ref line, ref text, ref end, out kind);
					if (instance is null)
					{
						return;
					}

					// Indexer results of a generic collection may be fully rewritten by `_g1632`
					// or `_g1633`, and then nothing else applies.
					if (kind == Copyright_LorriVik_g3771.GenericTypeWithIndexer)
					{
						if (Copyright_LorriVik_g1501._g1632(ref line, text, _g3783._g3858(instance._g363), instance.isNullable, ref start, ref end))
						{
							return;
						}

						if (Copyright_LorriVik_g1501._g1633(ref line, text, _g3783._g3858(instance._g363), start, end))
						{
							return;
						}
					}
				}

				// Applied to every step of the chain before any type-specific rewrite.
				instance.expressionConverter.ApplyAroundOperator(ref line, scopeName, ref start, ref end);

				if (instance._g3775)
				{
					Copyright_LorriVik_g1501._g1573(ref line, text, instance._g3774, ref start, ref end);

					if (instance._g4510 != _g1680.None)
					{
						Copyright_LorriVik_g1681.ConvertStreamArrayCreation(ref line, instance, end);
					}

					// Range indexing becomes a copy. `arr[1..3]` turns into
					// `java.util.Arrays.copyOfRange(arr, 1, 3)`, `arr[..]` uses `0` and
					// `arr.length`, and `arr[2..]` uses `2` and `arr.length`. Indices containing
					// `^` are left as they are.
					if (end < line.Length && Copyright_LorriVik_g3686._g3755(line, end) == '[')
					{
						int open = line.IndexOf('[', end);
						int close = _g382._g409(line, open, instance._g3774, out int depth);
						if (close > -1)
						{
							string index = line.Substring(open + 1, close - open - 1).Trim();
							int rangePos = Copyright_LorriVik_g3686._g3739(index, "..", 0, false, true);
							if (rangePos > -1)
							{
								if (Copyright_LorriVik_g3686._g3739(index, '^', 0) != -1)
								{
									// incompatible range operator
									continue;
								}
								string rangeStart;
								if (rangePos == 0)
								{
									rangeStart = "0";
								}
								else
								{
									rangeStart = index.Substring(0, rangePos).Trim();
								}
								string rangeEnd;
								if (rangePos == index.Length - "..".Length)
								{
									rangeEnd = text + ".length";
								}
								else
								{
									rangeEnd = index.Substring(rangePos + "..".Length);
								}
								// The replacement covers everything from `start` through the
								// closing bracket, which is `1 + close - start` characters.
								line = _g1003._g1005(line, start, 1 + close - start, "java.util.Arrays.copyOfRange(" + text + ", " + rangeStart + ", " + rangeEnd + ")");
								return;
							}
						}
					}

					continue;
				}

				_g3058 member;
				// Member-based rewriting needs a real line index. When `_g3098` handles the text,
				// the conversion ends.
				if (instance.members is object && lineIndex > -1 && Copyright_LorriVik_g3086._g3098(ref line, instance.members, text, ref start, ref end, lines, ref lineIndex, builder, instance._g4512, instance._g4513, out member, context))
				{
					return;
				}

				if (instance._g3777 && instance._g799 is object)
				{
					// Inference rewrites from `_g799` are skipped for static values unless
					// `_g1662` is set.
					if (!instance._g4503 || Options._g1650._g1662)
					{
						foreach (_g767 inference in instance._g799)
						{
							inference._g775(ref line, text, ref start, ref end);
						}
					}
				}
				else
				{
					// Primitive handling runs on the first step, or on a later step that is not
					// collection-like. When it reports the text handled, the conversion ends.
					if (instance.isPrimitive && (isFirst || !instance._g3773))
					{
						Copyright_LorriVik_g1501.Copyright_LorriVik_g1631(ref line, text, isAssignmentTarget, ref start, ref end, instance.simpleTypeName, instance.primitiveWrapperName, instance.isNumeric, out bool handled);
						if (handled)
						{
							return;
						}
					}

					// Enum conversion is skipped when the text is the target of an assignment.
					if (instance.Copyright_LorriVik_g3776 && !isAssignmentTarget)
					{
						_g2899._g2952(ref line, text, instance._g363, start, end);
					}
				}

				// A successful assignment rewrite ends the loop; otherwise this step skips all the
				// rewrites below and moves on to the next chained element.
				if (instance.hasTypeInference && (instance.plainTypeInference is object || instance.genericTypeInference is object))
				{
					if (TryConvertAssignment(ref line, start, end, instance, instance._g3779, instance._g363, instance._g787, lines, lineIndex, builder, ref inserted))
					{
						break;
					}

					continue;
				}

				if (instance.isNullable)
				{
					Copyright_LorriVik_g1501._g1544(ref line, text, instance._g787, instance.nullableHasValueType, instance.nullableHasInferableType, instance.nullableWrapperName, instance.nullableDefaultValue, ref start, ref end);
					// `_g1544` signals with `start == -1` that no position remains, and the rest
					// of this step is skipped.
					if (start == -1)
					{
						continue;
					}
				}

				if (instance.operators.Count > 0)
				{
					_g693._g699(ref line, text, instance._g363, instance.operators, lines, ref lineIndex, ref start, ref end);
				}

				if (instance.hasNumericConversion)
				{
					_g2899._g2928(ref line, instance.numericConversion, text, ref start, ref end);
				}

				if (instance.isStringType)
				{
					Copyright_LorriVik_g1501._g1599(ref line, text, ref start, ref end);
				}
				else if (instance.isObjectType)
				{
					Copyright_LorriVik_g1501._g1535(ref line, isAssignmentTarget, ref start, ref end);
				}
				// The closeable rewrite is independent of the string/object choice above and of
				// the chain below.
				if (instance.isCloseable)
				{
					Copyright_LorriVik_g1501._g1600(ref line, end);
				}

				// Only the first matching branch of this chain runs. A non-empty wrapper name, set
				// for primitives and numerics, takes priority over every collection or object
				// kind.
				if (!string.IsNullOrEmpty(instance.primitiveWrapperName))
				{
					Copyright_LorriVik_g1501._g1524(ref line, text, instance.primitiveWrapperName, ref start, ref end);
				}
				else if (instance._g4504)
				{
					Copyright_LorriVik_g1501._g1537(ref line, text, isAssignmentTarget, ref start, ref end);
				}
				else if (instance._g4505)
				{
					Copyright_LorriVik_g1501._g1538(ref line, text, isAssignmentTarget, ref start, ref end);
				}
				else if (instance.isDate)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1596(ref line, text, ref start, ref end);
				}
				else if (instance.isUuid)
				{
					Copyright_LorriVik_g1501._g1597(ref line, text, ref start, ref end);
				}
				else if (instance.isCountDownLatch)
				{
					Copyright_LorriVik_g1501._g1598(ref line, text, ref start, ref end);
				}
				else if (instance.isRandom)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1536(ref line, end);
				}
				else if (instance.isList)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1546(ref line, text, ref start, ref end, instance._g787);
					// A single `.add` argument is converted with the item type's converter and put
					// back in place of the original argument text.
					if (end < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".add(", false, true, true))
					{
						int argsOpen = line.IndexOf('(', end);
						int argsClose = _g382._g390(line, argsOpen);
						if (argsClose > -1)
						{
							string arguments = _g382._g388(line, argsOpen, argsClose);
							if (arguments.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(arguments, ',', false).Length == 1)
							{
								if (instance.itemInstance is object)
								{
									string argument = arguments;
									if (argument.Length > 0 && instance.itemInstance.expressionConverter.TryApply(ref argument, scopeName, isAssignmentTarget, false))
									{
										line = _g1003._g1005(line, argsOpen + 1, argsClose - argsOpen - 1, argument);
									}
								}
							}
						}
					}
					else if (end < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".set(", false, true, true))
					{
						int argsOpen = line.IndexOf('(', end);
						int argsClose = _g382._g390(line, argsOpen);
						if (argsClose > -1)
						{
							string arguments = _g382._g388(line, argsOpen, argsClose);
							if (arguments.Length > 0)
							{
								string[] parts = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(arguments, ',', false);
								if (parts.Length == 2)
								{
									if (instance.itemInstance is object)
									{
										string value = parts[1].Trim();
										if (value.Length > 0)
										{
											if (instance.itemInstance.expressionConverter.TryApply(ref value, scopeName, isAssignmentTarget, false))
											{
												line = _g1003._g1005(line, argsOpen + 1, argsClose - argsOpen - 1, parts[0].Trim() + ", " + value);
											}
										}
									}
									else if (instance.indexedInstance is object)
									{
										string indexedValue = parts[1].Trim();
										if (indexedValue.Length > 0 && instance.indexedInstance.expressionConverter.TryApply(ref indexedValue, scopeName, isAssignmentTarget, false))
										{
											line = _g1003._g1005(line, argsOpen + 1, argsClose - argsOpen - 1, parts[0].Trim() + ", " + indexedValue);
										}
									}
								}
							}
						}
					}
				}
				else if (instance.isIterable)
				{
					Copyright_LorriVik_g1501._g1545(ref line, text, ref start, ref end);
				}
				else if (instance.isMap || instance.isHashtable || instance.isHashMap || instance.isTreeMap || instance.isConcurrentHashMap)
				{
					Copyright_LorriVik_g1501._g1534(ref line, text, ref start, ref end, instance.isConcurrentHashMap, instance.isHashtable, instance._g787);
				}
				else if (instance.isCollection)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1611(ref line, text, ref start, ref end, instance._g787);
				}
				else if (instance.isSet)
				{
					Copyright_LorriVik_g1501._g1610(ref line, text, ref start, ref end, instance._g787);
				}
				else if (instance.isAbstractList)
				{
					Copyright_LorriVik_g1501._g1530(ref line, text, ref start, ref end, instance._g787);
				}
				else if (instance.isMapEntry)
				{
					// like here: foreach (Entry<String, Integer> entry in this.users.entrySet())
					Copyright_LorriVik_g1501._g1533(ref line, start, end, instance.Copyright_LorriVik_g3781);
				}
				else if (instance._g4507)
				{
					Copyright_LorriVik_g1501._g1532(ref line, end);
				}
				else if (instance.isStack)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1531(ref line, end);
				}
				else if (instance.isTreeSet)
				{
					Copyright_LorriVik_g1501._g1529(ref line, text, ref start, ref end, instance._g787);
				}
				else if (instance.isLinkedList)
				{
					Copyright_LorriVik_g1501._g1528(ref line, text, ref start, ref end, instance._g787);
				}
				else if (instance.isHashSet)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1526(ref line, text, ref start, ref end, instance._g787);
				}
				else if (instance.isStringBuilder)
				{
					Copyright_LorriVik_g1501._g1525(ref line, text, start, end);
				}
				else if (instance.isThread)
				{
					Copyright_LorriVik_g1501._g1523(ref line, end);
				}
				else if (instance.isException)
				{
					Copyright_LorriVik_g1501._g1527(ref line, end);
				}
				else if (instance.isClassType)
				{
					Copyright_LorriVik_g1501._g1543(ref line, end);
				}
				else if (instance.isFieldType)
				{
					Copyright_LorriVik_g1501._g1540(ref line, end);
				}
				else if (instance.isConstructorType)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1541(ref line, end);
				}
				else if (instance._g4508)
				{
					_g1634.AddCloneCall(ref line, isComparison, start, end);
				}
				else if (instance.isBitSet)
				{
					Copyright_LorriVik_g1501._g1539(ref line, text, ref start, ref end);
				}
				else if (instance.isFile)
				{
					Copyright_LorriVik_g1501._g1578(ref line, text, ref start, ref end);
				}
				else if (instance.isComparator)
				{
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1606(ref line, start, end);
				}
				else if (instance.isComparable)
				{
					Copyright_LorriVik_g1501._g1607(ref line, start, end);
				}
				else if (instance._g4510 == _g1680.None || instance._g4510 == _g1680.FileInputStream || instance._g4510 == _g1680.ByteArrayInputStream || instance._g4510 == _g1680.FileReader || instance._g4510 == _g1680.InputStreamReader)
				{
					Copyright_LorriVik_g1681.ConvertReaderCalls(ref line, instance._g4510, instance.methodName, text, start, end);
				}
				else if (instance._g4510 == _g1680.OutputStream || instance._g4510 == _g1680.FileOutputStream || instance._g4510 == _g1680.ByteArrayOutputStream || instance._g4510 == _g1680.FileWriter || instance._g4510 == _g1680.OutputStreamWriter)
				{
					Copyright_LorriVik_g1681.ConvertWriterCalls(ref line, instance._g4510, start, end);
				}
			}
		}
		finally
		{
			// Undoes the widening by offset, even when `start` and `end` were moved during the
			// conversion.
			if (widened)
			{
				start = start + 1;
				end = end - 1;
			}
		}
	}

	/// <summary>
	/// Handles a declaration of the form `T name = rhs;` where `T` has inference data. A `new`
	/// expression, a lambda with a body, or a lone method name becomes a lambda or method
	/// reference, written as a new line after `lineIndex`. Returns false for anything else.
	/// </summary>
	private static bool TryConvertAssignment(ref string line, int start, int end, _g4458 instance, string typeName, string convertedName, string genericPart, List<string> lines, int lineIndex, StringBuilder builder, ref bool inserted)
	{
		if (end >= line.Length)
		{
			return false;
		}

		_g4162 inference;
		if (!instance._g4515(out inference))
		{
			return false;
		}

		// look for assignment
		if (Copyright_LorriVik_g3686._g3755(line, end) == '=')
		{
			int equalsPos = line.IndexOf('=', end);
			if (equalsPos + 1 < line.Length && line[equalsPos + 1] == '=')
			{
				return false;
			}

			if (line.Substring(0, start).Trim().Length > 0 && line.Substring(0, start).Trim() != typeName + genericPart)
			{
				return false;
			}
			else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, equalsPos + 1, "::", true, true, true))
			{
				return false;
			}

			// Outer parentheses around the whole right side are dropped when only `;` follows
			// them, so `f = (x => x);` becomes `f = x => x;`. The close is removed first, so the
			// open index stays valid.
			if (Copyright_LorriVik_g3686._g3755(line, equalsPos + 1) == '(')
			{
				int parenOpen = line.IndexOf('(', equalsPos + 1);
				int parenClose = _g382._g390(line, parenOpen);
				if (parenClose > 0 && parenClose + 2 == line.Length && line[parenClose + 1] == ';')
				{
					line = line.Remove(parenClose, 1);
					line = line.Remove(parenOpen, 1);
				}
			}

			string firstToken = Copyright_LorriVik_g2826.Copyright_LorriVik_g2836(line, equalsPos + 1);

			int arrowPos = -1;
			bool isNew = false;
			string lambdaParameters = "";
			bool hasLambdaBody = false;
			bool canInfer = false;
			string constructedName = "";
			bool isConstant = false;
			List<string> lambdaLines = null;

			// `_g1288` parses the `new` expression. A constructed name makes the assignment
			// inferable, an arrow marks a lambda, and anything else gives up.
			if (firstToken == "new")
			{
				isNew = true;

				int newPos = _g1003._g1014(line, "new", equalsPos + 1);

				bool isArray;
				int searchFrom, bodyPos;
				bool hasArrow;

				Copyright_LorriVik_g1286._g1288(line, newPos, out constructedName, out isArray, out searchFrom, out bodyPos, out hasArrow);
				if (constructedName.Length > 0)
				{
					canInfer = true;
				}
				else if (hasArrow)
				{
					arrowPos = _g1003._g1014(line, "=>", searchFrom);
					if (bodyPos > -1)
					{
						hasLambdaBody = true;
					}
				}
				else
				{
					return false;
				}
			}
			else if (constructedName.Length == 0)
			{
				// With no leading token, only a parenthesized parameter list followed by `=>` is
				// accepted. A body counts only when text remains after `=>` beyond the final
				// character.
				if (firstToken.Length == 0)
				{
					if (Copyright_LorriVik_g3686._g3755(line, equalsPos + 1) == '(')
					{
						int parenOpen = line.IndexOf('(', equalsPos + 1);
						int parenClose = _g382._g390(line, parenOpen);
						if (parenClose > -1 && parenClose < line.Length - 1)
						{
							if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, parenClose + 1, "=>", true, true, true))
							{
								arrowPos = _g1003._g1014(line, "=>", parenClose + 1);
								hasLambdaBody = arrowPos + 2 < line.Length - 1;
								lambdaParameters = line.Substring(parenOpen, 1 + parenClose - parenOpen);
							}
							else
							{
								return false;
							}
						}
					}
				}
				else
				{
					// A single identifier followed by `=>`, as in `x => x + 1`, is taken as the
					// lambda's parameter list.
					int tokenEnd = _g1003._g1014(line, firstToken, equalsPos + 1) + firstToken.Length;
					if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, tokenEnd, "=>", true, true, true))
					{
						arrowPos = _g1003._g1014(line, "=>", tokenEnd);
						hasLambdaBody = arrowPos + 2 < line.Length - 1;
						lambdaParameters = firstToken;
					}
				}

				// A lone identifier that is the whole right side after trimming `;` and spaces
				// counts as a method group, unless it is `null` or `_g3353` accepts it. `_g3387`
				// then decides whether it is a constant.
				if (arrowPos == -1 && firstToken.Length > 0 && firstToken != "null" && !_g4527._g4183._g3353(firstToken) && _g1003.Copyright_LorriVik_g1011(line.Substring(equalsPos + 1).TrimEnd(new char[] {';', ' '}), firstToken))
				{
					constructedName = firstToken;
					canInfer = true;
					isConstant = _g4527._g4183._g3387(constructedName);
				}
			}

			// Only lambdas with a body become inferable; their body lines are collected for
			// `BuildLambda`.
			if (arrowPos > -1)
			{
				if (hasLambdaBody)
				{
					_g1634.GetLambdaBodyLines(line, arrowPos, out lambdaLines);
					canInfer = true;
				}
			}

			if (canInfer)
			{
				// With this option, the assignment becomes a method reference, for example
				// "Foo.bar" becomes "Foo::bar"; a bare "bar" gets the lambda below.
				if (Options._g2960._g2970 && constructedName.IndexOf('.') > -1)
				{
					// The last dot splits the name, so `"A.B.c"` becomes `"A.B::c"`, and the line
					// is rewritten in place without inserting a new line.
					int dot = constructedName.LastIndexOf('.');
					if (dot > -1)
					{
						line = line.Substring(0, equalsPos + 1) + " " + constructedName.Substring(0, dot) + "::" + constructedName.Substring(dot + 1) + ";";
					}
					else
					{
						line = line.Substring(0, equalsPos + 1) + " ::" + constructedName + ";";
					}

					return true;
				}

				// The new declaration keeps the text through `=`, followed by the lambda that
				// `BuildLambda` builds from the inference data and the parsed right side.
				string declaration = line.Substring(0, equalsPos + 1) + " " + _g1634.BuildLambda(convertedName, genericPart, Copyright_LorriVik_g3686._g3708(line), inference._g4163, inference._g169, inference._g4164, inference.Copyright_LorriVik_g4166, inference._g4165, constructedName, isConstant, isNew, lambdaLines, lambdaParameters);

				// When `_g2853` is not `None`, a replacement found by `_g2887` for the constructed
				// name is substituted into the new declaration.
				if (constructedName.Length > 0 && _g2839._g2853 != _g2838.None)
				{
					string target = Copyright_LorriVik_g2826._g2832(constructedName, -1);
					string replacement;
					if (_g2839._g2887(target, false, out replacement))
					{
						declaration = Copyright_LorriVik_g3686._g3733(declaration, target, replacement, false, false, true);
					}
				}

				// When `_g3278` is positive, the inserted line is prefixed with the text `_g3763`
				// builds from that count.
				if (_g4379._g4183._g3278 > 0)
				{
					lines.Insert(lineIndex + 1, Copyright_LorriVik_g3686._g3763(_g4379._g4183._g3278, Copyright_LorriVik_g4061._g4073) + declaration);
				}
				else
				{
					lines.Insert(lineIndex + 1, declaration);
				}

				// A non-null builder is passed to `_g3118`, and `inserted` tells the caller that
				// `lines` grew by one.
				if (builder is object)
				{
					_g3102._g3118(builder);
				}
				inserted = true;

				return true;
			}
		}

		return false;
	}
}
