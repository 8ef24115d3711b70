using System;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
using System.Collections.Generic;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
using System.Text;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
internal sealed class _g4458 : _g928
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly _g4400 expressionConverter;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly bool hasTypeInference;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly _g4162 plainTypeInference, genericTypeInference;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly bool isPrimitive, isNullable, nullableHasValueType, nullableHasInferableType;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly string nullableWrapperName;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly bool isClassType, isFieldType, isConstructorType, isObjectType;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly bool isStringType, isStringBuilder, isThread, isDate, isNumeric, hasNumericConversion;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly _g2898 numericConversion;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly bool isUuid, isCountDownLatch;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly List<_g3058> members;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private bool isHashtable, isHashMap, isMap, isConcurrentHashMap, isTreeMap;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private string methodName;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private bool isList, isIterable, isHashSet, isMapEntry, isLinkedList, isRandom, isStack, isTreeSet, isCollection, isSet, isAbstractList, isException, isBitSet, isFile, isComparator, isComparable, isCloseable;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private _g4458 elementInstance, itemInstance, indexedInstance;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public readonly bool _g4503, _g4504, _g4505, Copyright_LorriVik_g4506, _g4507, _g4508;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public readonly _g418 _g4509;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// Shared across all instances and threads; it is set only for the span of one nested
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// constructor call inside InitializeItemType.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private static bool creatingIndexedInstance;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly string simpleTypeName = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly string primitiveWrapperName = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private readonly string nullableDefaultValue = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private List<_g700> operators = new List<_g700>();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public readonly _g1680 _g4510 = _g1680.None;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// The order matters: the type name is mapped first, then members and operators are collected,
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// then type traits are classified, then inference is chosen, and child instances are built
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// last because they read those traits.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public _g4458(string typeName, string genericPart, string arrayPart, Copyright_LorriVik_g876 scope, bool isStatic, _g1680 streamKind)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this._g3779 = typeName;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this.Copyright_LorriVik_g3781 = genericPart;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this._g937 = scope;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// The generic and array parts are normalized before lookups, since later checks read the
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// normalized fields.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (genericPart.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			string normalizedGeneric = this.Copyright_LorriVik_g3781;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			_g4223._g4260(ref normalizedGeneric);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g787 = normalizedGeneric;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this.Copyright_LorriVik_g296 = _g2798._g2807(this._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (arrayPart.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g3775 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			string normalizedArray = arrayPart;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			_g1634.ConvertMultiDimensionalIndexers(ref normalizedArray);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g364 = normalizedArray;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g3774 = Copyright_LorriVik_g3686._g3753(this._g364, '[');
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		_g4445 declaration;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		_g290 typeDeclaration;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		string genericName, aliasName;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this._g932(isStatic, out declaration, out typeDeclaration, out genericName, out aliasName);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		Copyright_LorriVik_g446 member = declaration is object ? declaration._g295 : null;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this._g4503 = isStatic;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this._g4510 = streamKind;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		string mappedName, mappedGeneric;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// A mapped type name takes priority over the stream kind, which in turn takes priority
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// over the default name conversion.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (_g1070.Copyright_LorriVik_g1076(this._g3779, this.Copyright_LorriVik_g3781, out mappedName, out mappedGeneric))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g363 = mappedName;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this.Copyright_LorriVik_g3781 = mappedGeneric;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else if (streamKind != _g1680.None)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g363 = Copyright_LorriVik_g1681.GetJavaStreamClassName(streamKind);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g363 = _g4572._g4575(this._g3779);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		_g418 valueType = _g3783._g3858(this._g363);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this.members = this._g933(this._g3779, this.Copyright_LorriVik_g3781, member);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this.RegisterOperators();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this.simpleTypeName = Copyright_LorriVik_g1501._g1615(this._g363);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this.expressionConverter = new _g4400(this._g363, this._g787, this._g364);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// Stream types skip trait classification completely, so no collection or primitive flags
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// are ever set for them.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (this._g4510 == _g1680.None)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (_g3783._g3844(valueType))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isNumeric = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this._g4509 = valueType;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.hasNumericConversion = _g2899.Copyright_LorriVik_g2926(valueType, out this.numericConversion);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isPrimitive = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.primitiveWrapperName = _g2899._g2933(this._g363);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (_g3783.Copyright_LorriVik_g3861(this._g363))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isPrimitive = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.primitiveWrapperName = _g2899._g2933(this._g363);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (valueType == _g418.Decimal)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this._g4504 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (typeDeclaration is object && typeDeclaration._g294 == _g419.EnumType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.Copyright_LorriVik_g3776 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (declaration is object && declaration._g294 == _g419.EnumType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.Copyright_LorriVik_g3776 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.util.Iterator" || _g1003._g1009(this._g363, "java.util.Iterator<"))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this._g4507 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.lang.Class")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isClassType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.lang.reflect.Field")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isFieldType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.lang.reflect.Constructor")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isConstructorType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "StringBuilder" || this._g363 == "java.lang.StringBuilder")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isStringBuilder = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.math.BigInteger")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this._g4505 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (genericName.Length > 0 && genericName == "System.Nullable")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isNullable = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (this._g787.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					string valueTypeName = _g2798._g2813(this._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.nullableWrapperName = _g2899._g2933(valueTypeName);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					string unwrappedGeneric = this._g787;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g2899._g2920(ref unwrappedGeneric);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g787 = unwrappedGeneric;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					string innerTypeName = _g2798._g2813(this._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.nullableDefaultValue = _g2899._g2938(innerTypeName);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (this.nullableDefaultValue.Length == 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.nullableDefaultValue = "null";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g418 innerType = _g3783._g3858(innerTypeName);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.isNumeric = _g3783._g3844(innerType);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (this.isNumeric)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this._g4509 = innerType;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.nullableHasValueType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else if (innerType == _g418.Decimal)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this._g4504 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.nullableHasValueType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else if (innerType == _g418.Date)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.isDate = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else if (valueTypeName == "java.math.BigInteger")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this._g4505 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.nullableHasValueType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else if (valueTypeName == "java.util.UUID")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.isUuid = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else if (_g3783.Copyright_LorriVik_g3861(valueTypeName))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.nullableHasValueType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else if (_g1474._g133(valueTypeName))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.nullableHasInferableType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (valueType == _g418.Object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isObjectType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (valueType == _g418.String)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isStringType = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (valueType == _g418.Date)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isDate = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "Thread" || this._g363 == "java.lang.Thread")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isThread = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.util.UUID")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isUuid = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.util.concurrent.CountDownLatch")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isCountDownLatch = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this._g363 == "java.util.function.Predicate")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.Copyright_LorriVik_g4506 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.RegisterType(this._g363, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// Related types are searched only for non-generic, non-java types; this keeps the
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// recursive search away from library types.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (genericName.Length == 0 && !_g1003._g1009(this._g363, "java."))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.RegisterRelatedTypes(member, this._g363, this.Copyright_LorriVik_g296, declaration is object);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (this.isNumeric || this.isPrimitive || _g3783._g3855(this._g363))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g4508 = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else if (this.Copyright_LorriVik_g3776)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g4508 = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (typeDeclaration is object && typeDeclaration._g294 == _g419.DotNetStructType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (aliasName.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g4508 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g4508 = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (_g4527._g4183._g138(this._g363))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this._g4508 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// Type inference is looked up only when the type was not already flagged by the
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// earlier checks; the inference list is filled only when that lookup finds nothing.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (!this._g4508)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (genericName.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.genericTypeInference = ReferencedTypes.Instance._g4187(genericName, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.hasTypeInference = this.genericTypeInference is object;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (aliasName.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.genericTypeInference = ReferencedTypes.Instance._g4188(aliasName, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.hasTypeInference = this.genericTypeInference is object;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.plainTypeInference = _g4527._g4183._g4568(this._g3779, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.hasTypeInference = this.plainTypeInference is object;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (!this.hasTypeInference)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (genericName.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g799 = ReferencedTypes.Instance._g130(genericName, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (aliasName.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g799 = ReferencedTypes.Instance.Copyright_LorriVik_g131(aliasName, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (declaration is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g799 = _g4527._g4183._g232(declaration._g297, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g799 = _g1474._g129(this._g3779, this.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this._g3777 = this._g799 is object && this._g799.Count > 0;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// Arrays get an element instance built from the same name with no array part, so the
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// element type is modelled once more without the brackets.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (this._g364.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this.elementInstance = new _g4458(this._g3779, this.Copyright_LorriVik_g3781, "", this._g937, isStatic, this._g4510);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// Item or indexed types are set up only for types that have no other handling.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (!this.isPrimitive && !this.isStringType && !this.hasTypeInference && !this.Copyright_LorriVik_g3776 && !this.isNullable)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.InitializeItemType(isStatic);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public bool Copyright_LorriVik_g4511
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		get
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return this.isStringType || this._g3775 || this._g3777;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// True unless an increment operator was registered.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public bool _g4512
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		get
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (this.operators is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				foreach (_g700 op in this.operators)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (op.Operator == _g692.OpIncrement)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// True unless a decrement operator was registered.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public bool _g4513
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		get
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (this.operators is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				foreach (_g700 op in this.operators)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (op.Operator == _g692.OpDecrement)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public void _g4514(string name)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		this.methodName = name;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// Plain inference wins over generic inference when both are present; the method returns false,
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// with a null result, when neither is set.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public bool _g4515(out _g4162 inference)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (this.hasTypeInference)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (this.plainTypeInference is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				inference = this.plainTypeInference;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (this.genericTypeInference is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				inference = this.genericTypeInference;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				inference = null;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			inference = null;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// Collects traits from the member's type, its related declarations and, when includeCallers is
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// set, the types connected to typeName; System and java types are not searched further. The
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// recursion stops when the application flag is set.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private void RegisterRelatedTypes(Copyright_LorriVik_g446 member, string typeName, int position, bool includeCallers)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (member is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			string memberTypeName = _g4572._g4575(member._g449);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this.RegisterType(memberTypeName, member.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (!_g1003._g1009(memberTypeName, "System.") && !_g1003._g1009(memberTypeName, "java."))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				_g4445 declaration;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (_g4527._g4183._g3330(member._g449, member.Copyright_LorriVik_g296, out declaration))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					HashSet<Copyright_LorriVik_g446> relatedMembers = new HashSet<Copyright_LorriVik_g446>();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g4527._g4183._g3335(declaration._g297, declaration.Copyright_LorriVik_g296, relatedMembers);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					foreach (Copyright_LorriVik_g446 related in relatedMembers)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						string relatedTypeName = _g4572._g4575(related._g449);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						this.RegisterType(relatedTypeName, related.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (App._g58)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.RegisterRelatedTypes(declaration._g295, declaration._g297, declaration.Copyright_LorriVik_g296, true);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					HashSet<Copyright_LorriVik_g801> references = ReferencedTypes.Instance.Copyright_LorriVik_g141(member._g449, member.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (references is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						foreach (Copyright_LorriVik_g801 reference in references)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							string referenceTypeName = _g4572._g4575(reference._g297);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							this.RegisterType(referenceTypeName, reference.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (includeCallers)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			HashSet<Copyright_LorriVik_g446> relatedMembers = new HashSet<Copyright_LorriVik_g446>();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			_g4527._g4183._g3334(typeName, position, relatedMembers);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			foreach (Copyright_LorriVik_g446 related in relatedMembers)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				string relatedTypeName = _g4572._g4575(related._g449);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.RegisterType(relatedTypeName, related.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (!_g1003._g1009(relatedTypeName, "System.") && !_g1003._g1009(relatedTypeName, "java."))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					HashSet<Copyright_LorriVik_g801> references = ReferencedTypes.Instance.Copyright_LorriVik_g141(relatedTypeName, related.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (references is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						foreach (Copyright_LorriVik_g801 reference in references)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							string referenceTypeName = _g4572._g4575(reference._g297);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							this.RegisterType(referenceTypeName, reference.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else if (!_g1003._g1009(typeName, "System.") && !_g1003._g1009(typeName, "java."))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			HashSet<Copyright_LorriVik_g801> references = ReferencedTypes.Instance.Copyright_LorriVik_g141(typeName, position);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (references is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				foreach (Copyright_LorriVik_g801 reference in references)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					string referenceTypeName = _g4572._g4575(reference._g297);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.RegisterType(referenceTypeName, reference.Copyright_LorriVik_g296);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// Sets one collection or library flag and stops; for any other name it checks for an Exception
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// suffix, then collects operators.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private void RegisterType(string typeName, int position)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		switch (typeName)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.BitSet":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isBitSet = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.ArrayList" :
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.List":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isList = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.lang.Iterable":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isIterable = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.HashSet":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isHashSet = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Hashtable":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isHashtable = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.HashMap":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isHashMap = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Map":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isMap = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Map.Entry":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isMapEntry = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.concurrent.ConcurrentHashMap":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isConcurrentHashMap = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.LinkedList":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isLinkedList = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Random":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isRandom = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Stack":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isStack = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.TreeSet":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isTreeSet = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.TreeMap":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isTreeMap = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Collection":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isCollection = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Set":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isSet = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.AbstractList":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isAbstractList = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.io.File":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isFile = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.util.Comparator":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isComparator = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.lang.Comparable":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isComparable = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			case "java.io.Closeable":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.isCloseable = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			default:
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (_g1003.Copyright_LorriVik_g1011(typeName, "Exception"))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this.isException = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		bool operatorsComplete;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		List<_g700> foundOperators = _g4527._g4183._g4554(typeName, position, out operatorsComplete);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE model " + typeName + " pos=" + position + " ops=" + (foundOperators == null ? "null" : foundOperators.Count.ToString()) + " complete=" + operatorsComplete + "\n");
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (foundOperators is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this.operators.AddRange(foundOperators);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// When the operator list is incomplete for a known type, the list is replaced by equality
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// and inequality only, and anything collected so far is dropped.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (!operatorsComplete)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (Copyright_LorriVik_g1501._g1622(typeName) || ReferencedTypes.Instance.Copyright_LorriVik_g4186(typeName))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.operators = new List<_g700>();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.operators.Add(new _g700(_g692.OpEquality));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.operators.Add(new _g700(_g692.OpInequality));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// Maps overloaded operator members onto operator kinds, checking the parameter count so that
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// unary and binary forms of + and - are told apart.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private void RegisterOperators()
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (this.members is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			foreach (_g3058 member in this.members)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (member.Copyright_LorriVik_g3061 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(member._g3059, 0, "operator", false, false, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					bool isInstance = !member._g3065;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					switch (_g1003._g1004(member._g3059))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator+":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpAddition, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							else if (member._g3063 == 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpUnaryPlus, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator-":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpSubtraction, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							else if (member._g3063 == 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpUnaryNegation, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator*":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpMultiply, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator/":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpDivision, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator&":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpBitwiseAnd, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator|":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpBitwiseOr, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator^":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpExclusiveOr, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator++":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpIncrement, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator--":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpDecrement, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator==":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpEquality, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator!=":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpInequality, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator>":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpGreaterThan, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator>=":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpGreaterThanOrEqual, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator<":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpLessThan, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator<=":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpLessThanOrEqual, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator<<":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpLeftShift, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator>>":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpRightShift, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator!":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpLogicalNot, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator%":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpModulus, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						case "operator~":
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (member._g3063 == 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								this.operators.Add(new _g700(_g692.OpOnesComplement, member._g3064, isInstance));
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public bool _g4519
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		get
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return this.itemInstance is object && this.itemInstance._g3777;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public bool _g4520
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		get
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return this.itemInstance is object && this.itemInstance.Copyright_LorriVik_g3776;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// Reports the indexed element type, or the one two levels down when nested; it returns false
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// with empty outputs when there is no indexed instance.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	protected override bool _g929(bool nested, bool useSourceNames, out string name, out string genericPart, out string arrayPart)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (this.indexedInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (App._g38 && useSourceNames)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (nested && this.indexedInstance.indexedInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					name = this.indexedInstance.indexedInstance._g3779;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					genericPart = this.indexedInstance.indexedInstance.Copyright_LorriVik_g3781;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					arrayPart = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					name = this.indexedInstance._g3779;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					genericPart = this.indexedInstance.Copyright_LorriVik_g3781;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					arrayPart = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (nested && this.indexedInstance.indexedInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				name = this.indexedInstance.indexedInstance._g363;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				genericPart = this.indexedInstance.indexedInstance._g787;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				arrayPart = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				name = this.indexedInstance._g363;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				genericPart = this.indexedInstance._g787;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				arrayPart = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		name = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		genericPart = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		arrayPart = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// A recognized generic collection gets an item instance built from its first generic argument.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// An empty argument or one containing '(' disables item handling.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private void InitializeItemType(bool isStatic)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		string genericText;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		genericText = this.Copyright_LorriVik_g3781;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (genericText.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			this._g3773 = Copyright_LorriVik_g3401.Copyright_LorriVik_g3421(this._g3779) || Copyright_LorriVik_g3401._g3422(this._g363);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (this._g3773)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				string itemTypeText = _g2798._g2813(genericText);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (itemTypeText.Length == 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g3773 = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (_g1003._g1007(itemTypeText, '('))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this._g3773 = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this._g3777 = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				string itemName, itemGeneric, itemArray;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				Copyright_LorriVik_g3401._g3440(itemTypeText, out itemName, out itemGeneric, out itemArray);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				this.itemInstance = new _g4458(itemName, itemGeneric, itemArray, new Copyright_LorriVik_g876(), isStatic, _g1680.None);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else if (this._g3777)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// spot-fix - avoid infinite loop - call convert only once
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (this._g799 is object && !creatingIndexedInstance)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				string indexedName, indexedGeneric, indexedArray;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				Copyright_LorriVik_g3401._g3440(this._g799[0].Copyright_LorriVik_g771, out indexedName, out indexedGeneric, out indexedArray);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				string indexedTypeName = Copyright_LorriVik_g3401._g3448(indexedName);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// The flag is true only when the indexed type is this type itself or a dotted name
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// ending in it; the nested constructor then skips building its own indexed
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// instance.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				creatingIndexedInstance = this._g363 == indexedTypeName || _g1003.Copyright_LorriVik_g1011(this._g363, "." + indexedTypeName);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				try
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					this.indexedInstance = new _g4458(indexedName, indexedGeneric, indexedArray, new Copyright_LorriVik_g876(), isStatic, _g1680.None);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				finally
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					creatingIndexedInstance = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// <summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// Takes one indexer from the line at end and, when it matches, appends it to text, moves end
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// past it and returns the instance for the next level; it returns null when nothing matches.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	/// </summary>
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private _g4458 NextChainedInstance(ref string line, ref string text, ref int end, out Copyright_LorriVik_g3771 kind)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		kind = Copyright_LorriVik_g3771.None;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (this._g3775)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (end < line.Length && Copyright_LorriVik_g3686._g3755(line, end) == '[')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				int open = line.IndexOf('[', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				char next = Copyright_LorriVik_g3686._g3755(line, open + 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// Empty or multi-dimensional brackets such as [] [,] or [[ are not element
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// accesses.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (next != ']' && next != ',' && next != '[')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int close = _g382._g409(line, open, this._g3774, out int depth);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (close > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						end = close + 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						// Only a bracket that closes at the full array depth gives an element of
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						// the element type.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (depth == this._g3774)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							text += line.Substring(open, 1 + close - open);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (this.elementInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								kind = Copyright_LorriVik_g3771.ArrayObjectType;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								return this.elementInstance;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							return null;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else if (this._g3773)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (this.itemInstance is null)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return null;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (end < line.Length)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (Copyright_LorriVik_g3686._g3755(line, end) == '[')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int open = line.IndexOf('[', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int close = _g382._g390(line, open);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (close > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						text += line.Substring(end, 1 + close - end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						end = close + 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						kind = Copyright_LorriVik_g3771.GenericTypeWithIndexer;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						return this.itemInstance;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".get(", false, true, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int open = line.IndexOf('(', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int close = _g382._g390(line, open);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (close > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						text += line.Substring(end, 1 + close - end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						end = close + 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						kind = Copyright_LorriVik_g3771.GenericTypeWithIndexer;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						return this.itemInstance;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		else if (this.indexedInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (end < line.Length)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".get(", false, true, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int open = line.IndexOf('(', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// An empty get() is not an indexed access.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (Copyright_LorriVik_g3686._g3755(line, open + 1) != ')')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int close = _g382._g390(line, open);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (close > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							text += line.Substring(end, 1 + close - end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							end = close + 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							kind = Copyright_LorriVik_g3771.NonGenericTypeWithIndexer;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							return this.indexedInstance;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		return null;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	public static void _g4524(_g4458 instance, ref string line, bool isAssignmentTarget, string scopeName, ref int start, ref int end, bool isComparison, List<string> lines, ref int lineIndex, StringBuilder builder, out bool inserted, _g4192 context)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		inserted = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// When the span is widened by one character on each side, the finally block narrows it
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// back, so callers always get start and end in their original frame even after an early
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// return.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		bool widened = Copyright_LorriVik_g3401._g3435(line, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (widened)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			end = end + 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			start = start - 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		try
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// capture current characters before change
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			string text = line.Substring(start, end - start);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// convert inner expressions before outer, e.x., wrap method call in parentheses first before generic type with indexer
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (_g1363._g1392(line, start, end, out int innerStart, out int innerEnd))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (App._g58)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// The inner range reports an inclusive end, so one is added to match the exclusive
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// end this method works with.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				int innerEndExclusive = innerEnd + 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				_g4458._g4524(instance, ref line, false, scopeName, ref innerStart, ref innerEndExclusive, false, lines, ref lineIndex, builder, out inserted, context);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// Converting the inner expression may have rewritten the line; the captured text
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// is searched for again from start. If it moved, start and end follow it and this
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// pass stops, because later steps would work on stale positions.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				int found = Copyright_LorriVik_g3686._g3740(line, text, start, true);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (found != start)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (found > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						start = found;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						end = start + text.Length;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			bool first = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// Walks a chain such as a[i][j] or list.get(i).get(j); each pass after the first moves
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// to the element, item or indexed instance that the next indexer yields, and stops
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// when the chain ends or returns null.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			while (first || instance._g3773 || instance.indexedInstance is object || instance._g3775)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				bool isFirst;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				Copyright_LorriVik_g3771 kind;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (first)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					isFirst = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					first = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					isFirst = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					instance = instance.NextChainedInstance(ref line, ref text, ref end, out kind);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (instance is null)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (kind == Copyright_LorriVik_g3771.GenericTypeWithIndexer)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (Copyright_LorriVik_g1501._g1632(ref line, text, _g3783._g3858(instance._g363), instance.isNullable, ref start, ref end))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (Copyright_LorriVik_g1501._g1633(ref line, text, _g3783._g3858(instance._g363), start, end))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				instance.expressionConverter.ApplyAroundOperator(ref line, scopeName, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance._g3775)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1573(ref line, text, instance._g3774, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (instance._g4510 != _g1680.None)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						Copyright_LorriVik_g1681.ConvertStreamArrayCreation(ref line, instance, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (end < line.Length && Copyright_LorriVik_g3686._g3755(line, end) == '[')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int open = line.IndexOf('[', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int close = _g382._g409(line, open, instance._g3774, out int depth);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (close > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							string index = line.Substring(open + 1, close - open - 1).Trim();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							// Turns a C# range index into Arrays.copyOfRange. For example, text
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							// "arr" with index "2..5" gives copyOfRange(arr, 2, 5), "..5" starts
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							// at 0, and "2.." ends at arr.length.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							int rangePos = Copyright_LorriVik_g3686._g3739(index, "..", 0, false, true);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (rangePos > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// Ranges that count from the end with '^' are left as they are,
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// and the loop goes on to the next chained instance.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								if (Copyright_LorriVik_g3686._g3739(index, '^', 0) != -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									// incompatible range operator
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									continue;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								string rangeStart;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								if (rangePos == 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									rangeStart = "0";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									rangeStart = index.Substring(0, rangePos).Trim();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								string rangeEnd;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// An index that ends in ".." has no upper bound, so the array's
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// length is used instead.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								if (rangePos == index.Length - "..".Length)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									rangeEnd = text + ".length";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									rangeEnd = index.Substring(rangePos + "..".Length);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								line = _g1003._g1005(line, start, 1 + close - start, "java.util.Arrays.copyOfRange(" + text + ", " + rangeStart + ", " + rangeEnd + ")");
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// Arrays take no further type-specific rewriting; the loop goes on to the
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// chained element instance if there is one.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					continue;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				_g3058 member;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// Member-based rewriting runs only when a real line index is known, because it may
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// insert lines into the list; if it succeeds, no other conversion is applied.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance.members is object && lineIndex > -1 && Copyright_LorriVik_g3086._g3098(ref line, instance.members, text, ref start, ref end, lines, ref lineIndex, builder, instance._g4512, instance._g4513, out member, context))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance._g3777 && instance._g799 is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// Inferences on a static declaration run only when the option allows it.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (!instance._g4503 || Options._g1650._g1662)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						foreach (_g767 inference in instance._g799)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							inference._g775(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// Primitive handling applies to the first element of the chain, or to later
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// elements only when they are not themselves indexed collections.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (instance.isPrimitive && (isFirst || !instance._g3773))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						Copyright_LorriVik_g1501.Copyright_LorriVik_g1631(ref line, text, isAssignmentTarget, ref start, ref end, instance.simpleTypeName, instance.primitiveWrapperName, instance.isNumeric, out bool handled);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (handled)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							return;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (instance.Copyright_LorriVik_g3776 && !isAssignmentTarget)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						_g2899._g2952(ref line, text, instance._g363, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// With type inference, an assignment that turns into an inserted declaration ends
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// the loop; otherwise the loop moves to the next chained instance and skips the
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// fallbacks below.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance.hasTypeInference && (instance.plainTypeInference is object || instance.genericTypeInference is object))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (TryConvertAssignment(ref line, start, end, instance, instance._g3779, instance._g363, instance._g787, lines, lineIndex, builder, ref inserted))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						break;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					continue;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance.isNullable)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1544(ref line, text, instance._g787, instance.nullableHasValueType, instance.nullableHasInferableType, instance.nullableWrapperName, instance.nullableDefaultValue, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// A start of -1 means the nullable conversion consumed the expression, so
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// nothing below may use the positions.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (start == -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						continue;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE use [" + line + "] text=" + text + " ops=" + instance.operators.Count + " s=" + start + " e=" + end + "\n");
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance.operators.Count > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g693._g699(ref line, text, instance._g363, instance.operators, lines, ref lineIndex, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance.hasNumericConversion)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g2899._g2928(ref line, instance.numericConversion, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance.isStringType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1599(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isObjectType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1535(ref line, isAssignmentTarget, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (instance.isCloseable)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1600(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// Only one of the branches below runs, so the order sets priority: wrapper,
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// decimal, big integer and so on, with stream handling last.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (!string.IsNullOrEmpty(instance.primitiveWrapperName))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1524(ref line, text, instance.primitiveWrapperName, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance._g4504)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1537(ref line, text, isAssignmentTarget, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance._g4505)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1538(ref line, text, isAssignmentTarget, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isDate)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1596(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isUuid)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1597(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isCountDownLatch)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1598(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isRandom)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1536(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isList)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1546(ref line, text, ref start, ref end, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (end < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".add(", false, true, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int argsOpen = line.IndexOf('(', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int argsClose = _g382._g390(line, argsOpen);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (argsClose > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							string arguments = _g382._g388(line, argsOpen, argsClose);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							// Only a call with exactly one argument is rewritten; the indexed
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							// add(index, value) form is left alone.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (arguments.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(arguments, ',', false).Length == 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								if (instance.itemInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									string argument = arguments;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									if (argument.Length > 0 && instance.itemInstance.expressionConverter.TryApply(ref argument, scopeName, isAssignmentTarget, false))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										line = _g1003._g1005(line, argsOpen + 1, argsClose - argsOpen - 1, argument);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else if (end < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, end, ".set(", false, true, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int argsOpen = line.IndexOf('(', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int argsClose = _g382._g390(line, argsOpen);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (argsClose > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							string arguments = _g382._g388(line, argsOpen, argsClose);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (arguments.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								string[] parts = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(arguments, ',', false);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// set(index, value) must split into exactly two parts; only the
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// value is converted, with the item type tried before the indexed
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// type.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								if (parts.Length == 2)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									if (instance.itemInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										string value = parts[1].Trim();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										if (value.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
											if (instance.itemInstance.expressionConverter.TryApply(ref value, scopeName, isAssignmentTarget, false))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
											{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
												line = _g1003._g1005(line, argsOpen + 1, argsClose - argsOpen - 1, parts[0].Trim() + ", " + value);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
											}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									else if (instance.indexedInstance is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										string indexedValue = parts[1].Trim();
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										if (indexedValue.Length > 0 && instance.indexedInstance.expressionConverter.TryApply(ref indexedValue, scopeName, isAssignmentTarget, false))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
											line = _g1003._g1005(line, argsOpen + 1, argsClose - argsOpen - 1, parts[0].Trim() + ", " + indexedValue);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
										}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
									}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isIterable)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1545(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isMap || instance.isHashtable || instance.isHashMap || instance.isTreeMap || instance.isConcurrentHashMap)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1534(ref line, text, ref start, ref end, instance.isConcurrentHashMap, instance.isHashtable, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isCollection)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1611(ref line, text, ref start, ref end, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isSet)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1610(ref line, text, ref start, ref end, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isAbstractList)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1530(ref line, text, ref start, ref end, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isMapEntry)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					// like here: foreach (Entry<String, Integer> entry in this.users.entrySet())
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1533(ref line, start, end, instance.Copyright_LorriVik_g3781);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance._g4507)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1532(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isStack)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1531(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isTreeSet)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1529(ref line, text, ref start, ref end, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isLinkedList)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1528(ref line, text, ref start, ref end, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isHashSet)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1526(ref line, text, ref start, ref end, instance._g787);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isStringBuilder)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1525(ref line, text, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isThread)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1523(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isException)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1527(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isClassType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1543(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isFieldType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1540(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isConstructorType)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1541(ref line, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance._g4508)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g1634.AddCloneCall(ref line, isComparison, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isBitSet)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1539(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isFile)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1578(ref line, text, ref start, ref end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isComparator)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501.Copyright_LorriVik_g1606(ref line, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance.isComparable)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1501._g1607(ref line, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance._g4510 == _g1680.None || instance._g4510 == _g1680.FileInputStream || instance._g4510 == _g1680.ByteArrayInputStream || instance._g4510 == _g1680.FileReader || instance._g4510 == _g1680.InputStreamReader)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1681.ConvertReaderCalls(ref line, instance._g4510, instance.methodName, text, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (instance._g4510 == _g1680.OutputStream || instance._g4510 == _g1680.FileOutputStream || instance._g4510 == _g1680.ByteArrayOutputStream || instance._g4510 == _g1680.FileWriter || instance._g4510 == _g1680.OutputStreamWriter)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					Copyright_LorriVik_g1681.ConvertWriterCalls(ref line, instance._g4510, start, end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		finally
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (widened)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				start = start + 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				end = end - 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	private static bool TryConvertAssignment(ref string line, int start, int end, _g4458 instance, string typeName, string convertedName, string genericPart, List<string> lines, int lineIndex, StringBuilder builder, ref bool inserted)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// An assignment needs at least one character after the variable, and only types with an
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// inference take part.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (end >= line.Length)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		_g4162 inference;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (!instance._g4515(out inference))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		// look for assignment
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		if (Copyright_LorriVik_g3686._g3755(line, end) == '=')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			int equalsPos = line.IndexOf('=', end);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// A second '=' means this is a comparison, not an assignment.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (line[equalsPos + 1] == '=')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// Only a bare assignment, or one whose only prefix is the declared type with its
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			// generic part, is a declaration that can be rewritten.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (line.Substring(0, start).Trim().Length > 0 && line.Substring(0, start).Trim() != typeName + genericPart)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, equalsPos + 1, "::", true, true, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (Copyright_LorriVik_g3686._g3755(line, equalsPos + 1) == '(')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				int parenOpen = line.IndexOf('(', equalsPos + 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				int parenClose = _g382._g390(line, parenOpen);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// Parentheses around the whole right-hand side are dropped only when the line ends
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// right after ")" with ";".
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (parenClose > 0 && line[parenClose + 1] == ';' && parenClose + 2 == line.Length)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					line = line.Remove(parenClose, 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					line = line.Remove(parenOpen, 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			string firstToken = Copyright_LorriVik_g2826.Copyright_LorriVik_g2836(line, equalsPos + 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			int arrowPos = -1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			bool isNew = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			string lambdaParameters = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			bool hasLambdaBody = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			bool canInfer = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			string constructedName = "";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			bool isConstant = false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			List<string> lambdaLines = null;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (firstToken == "new")
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				isNew = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				int newPos = _g1003._g1014(line, "new", equalsPos + 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				bool isArray;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				int searchFrom, bodyPos;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				bool hasArrow;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				Copyright_LorriVik_g1286._g1288(line, newPos, out constructedName, out isArray, out searchFrom, out bodyPos, out hasArrow);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (constructedName.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					canInfer = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else if (hasArrow)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					arrowPos = _g1003._g1014(line, "=>", searchFrom);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (bodyPos > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						hasLambdaBody = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			else if (constructedName.Length == 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (firstToken.Length == 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (Copyright_LorriVik_g3686._g3755(line, equalsPos + 1) == '(')
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int parenOpen = line.IndexOf('(', equalsPos + 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						int parenClose = _g382._g390(line, parenOpen);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						if (parenClose > -1 && parenClose < line.Length - 1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, parenClose + 1, "=>", true, true, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								arrowPos = _g1003._g1014(line, "=>", parenClose + 1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// A lambda body exists only when more than the closing character
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								// follows the arrow.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								hasLambdaBody = arrowPos + 2 < line.Length - 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								lambdaParameters = line.Substring(parenOpen, 1 + parenClose - parenOpen);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
								return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
							}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int tokenEnd = _g1003._g1014(line, firstToken, equalsPos + 1) + firstToken.Length;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, tokenEnd, "=>", true, true, true))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						arrowPos = _g1003._g1014(line, "=>", tokenEnd);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						hasLambdaBody = arrowPos + 2 < line.Length - 1;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						lambdaParameters = firstToken;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// A right-hand side that ends with a single token and has no arrow is treated as a
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// reference to a named member or constant.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (arrowPos == -1 && _g1003.Copyright_LorriVik_g1011(line.Substring(equalsPos + 1).TrimEnd(new char[] {';', ' '}), firstToken))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					constructedName = firstToken;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					canInfer = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					isConstant = _g4527._g4183._g3387(constructedName);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (arrowPos > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (hasLambdaBody)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g1634.GetLambdaBodyLines(line, arrowPos, out lambdaLines);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					canInfer = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			if (canInfer)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// With this option, the assignment becomes a method reference, for example
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// "Foo.bar" becomes "Foo::bar" and "bar" becomes "::bar".
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (Options._g2960._g2970 && constructedName.Length > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					int dot = constructedName.LastIndexOf('.');
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (dot > -1)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						line = line.Substring(0, equalsPos + 1) + " " + constructedName.Substring(0, dot) + "::" + constructedName.Substring(dot + 1) + ";";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						line = line.Substring(0, equalsPos + 1) + " ::" + constructedName + ";";
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					return true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				string declaration = line.Substring(0, equalsPos + 1) + " " + _g1634.BuildLambda(convertedName, genericPart, Copyright_LorriVik_g3686._g3708(line), inference._g4163, inference._g169, inference._g4164, inference.Copyright_LorriVik_g4166, inference._g4165, constructedName, isConstant, isNew, lambdaLines, lambdaParameters);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (constructedName.Length > 0 && _g2839._g2853 != _g2838.None)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					string target = Copyright_LorriVik_g2826._g2832(constructedName, -1);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					string replacement;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					if (_g2839._g2887(target, false, out replacement))
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
						declaration = Copyright_LorriVik_g3686._g3733(declaration, target, replacement, false, false, true);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// The new declaration goes on the line after the current one, with indentation
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// added when the indent count is positive, and the builder is updated so it
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				// follows the inserted line.
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (_g4379._g4183._g3278 > 0)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					lines.Insert(lineIndex + 1, Copyright_LorriVik_g3686._g3763(_g4379._g4183._g3278, Copyright_LorriVik_g4061._g4073) + declaration);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				else
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					lines.Insert(lineIndex + 1, declaration);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				if (builder is object)
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				{
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
					_g3102._g3118(builder);
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				inserted = true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
				return true;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
			}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");

            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
		return false;
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
	}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
}
            System.IO.File.AppendAllText("/tmp/evh/trace.txt", "TMPTRACE enter [" + line + "] text=" + text + " li=" + lineIndex + "\n");
