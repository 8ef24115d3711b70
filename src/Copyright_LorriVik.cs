/// <summary>
/// Two symbol classes take part in rewriting source lines. ConvertedTypeSymbol builds a list of
/// member conversions on demand and hands it out only for the AnonymousType and DotNetStructType
/// kinds. VariableSymbol builds a type wrapper in its constructor and, when _g4462 on that wrapper
/// succeeds, a _g4363 helper for invocation handling. Its scope entry points search a line for the
/// symbol's text and pass each hit to ProcessReference. ProcessReference lets the type wrapper
/// rewrite the reference, may insert a qualifier before it, and appends to the caller's shared
/// qualifications list. Every path changes the line by ref and reports stop so the caller can end
/// processing early.
/// </summary>
internal class ConvertedTypeSymbol : _g868
{
	/// <summary>
	/// Stays null until the first type name whose conversion is not OpNotConverted is added, so a
	/// supported kind with nothing recorded still yields null.
	/// </summary>
	private System.Collections.Generic.List<_g764> memberTypeConversions;

	public ConvertedTypeSymbol(string name, string parentName, _g324 kind, System.Collections.Generic.List<string> typeParameters) : base(name, parentName, kind, typeParameters)
	{
	}

	/// <summary>
	/// Callers must check both the flag and the result: other kinds give false with null, and
	/// supported kinds give true with a list that may be null.
	/// </summary>
	public System.Collections.Generic.List<_g764> GetMemberTypeConversions(out bool isSupportedKind)
	{
		if (_g267 == _g324.AnonymousType || _g267 == _g324.DotNetStructType)
		{
			isSupportedKind = true;
			return memberTypeConversions;
		}
		else
		{
			isSupportedKind = false;
			return null;
		}
	}

	public void AddMemberTypeConversion(string typeName)
	{
		// A type name classified as OpNotConverted records nothing and does not create the list.
		_g763 stringTypeConversion = _g2715.Copyright_LorriVik_g2731(typeName);
		if (stringTypeConversion != _g763.OpNotConverted)
		{
			if (memberTypeConversions == null)
			{
				memberTypeConversions = new System.Collections.Generic.List<_g764>();
			}
			// An explicit cast is stored as a rewritten type name string rather than as the enum
			// value. The name is produced by passing typeName through _g1099._g1143 and then
			// _g4524._g4527.
			if (stringTypeConversion == _g763.OpExplicitCast)
			{
				string newDataType = CSharpToJavaConverter._g4524._g4527(_g1099._g1143(typeName));
				memberTypeConversions.Add(new _g764(newDataType));
			}
			else
			{
				memberTypeConversions.Add(new _g764(stringTypeConversion));
			}
		}
	}
}

internal class VariableSymbol : _g873
{
	/// <summary>
	/// Assigned only in the constructor, and only when _g4462 succeeds; otherwise null, and every
	/// invocation path checks for null before using it.
	/// </summary>
	private readonly _g4363 delegateMethod;
	public CSharpToJavaConverter._g4405 VariableType
	{
		get;
		private set;
	}

	public Copyright_LorriVik_g4476 ContainingKind
	{
		get;
		private set;
	}

	public string ContainingClassName
	{
		get;
		private set;
	}

	public bool IsFlagged
	{
		get;
		private set;
	}

	public VariableSymbol(string name, bool isStatic, string parentName, bool isConstant, string typeName, string typeFullName, string typeProperty, bool isReadOnly, bool isFlagged, bool isShared, bool isPublic, int lineNumber, bool isArray, string containingClassName, bool qualifyWithParent, Copyright_LorriVik_g4476 containingKind, Copyright_LorriVik_g1486 typeOptions) : base(name, isStatic, isPublic, isReadOnly, isConstant, parentName, lineNumber)
	{
		_g848 = isShared;

		// When the parent text is non-empty, qualifyWithParent chooses between that parent text
		// and a fixed value read from _g4294. An empty parent always leaves _g849 empty.
		if (_g732.Length > 0)
		{
			if (qualifyWithParent)
			{
				_g849 = _g732;
			}
			else
			{
				_g849 = _g4294.Copyright_LorriVik_g4056.Copyright_LorriVik_g3121;
			}
		}
		else
		{
			_g849 = "";
		}

		IsFlagged = isFlagged;

		SetContainer(containingKind, containingClassName);

		// VariableType must exist before the _g4462 call below, which reads from it.
		VariableType = new CSharpToJavaConverter._g4405(typeName, typeFullName, typeProperty, new _g722(typeName, typeFullName), isArray, typeOptions);

		bool isRootClassAParent;
		int rootClassNumMethodCalls;
		int rootClassNumFields;
		System.Collections.Generic.List<_g4260> methodList;
		int rootClassNumInitializedFields;
		string rootClassName;
		string rootBaseClassName;
		string rootIPropTypeName;
		string rootClassFullName;
		if (VariableType._g4462(out _, out isRootClassAParent, out rootClassNumMethodCalls, out rootClassNumFields, out methodList, out rootClassNumInitializedFields, out rootClassName, out rootBaseClassName, out rootIPropTypeName, out rootClassFullName))
		{
			delegateMethod = new _g4363(Copyright_LorriVik_g611, _g732, false, VariableType, isConstant, isShared, false, isRootClassAParent, false, false, false, false, rootClassNumMethodCalls, rootClassNumFields, methodList, false, containingClassName, Copyright_LorriVik_g4476.None, false, false, false, false);
		}
	}

	public VariableSymbol ParentVariable
	{
		get
		{
			// The explicit cast throws InvalidCastException if the inherited parent object is some
			// other symbol type.
			return (VariableSymbol)base.Copyright_LorriVik_g726;
		}
	}

	public void ClearContainingClassName()
	{
		// Uses an empty string rather than null, because ProcessReference reads
		// ContainingClassName.Length.
		ContainingClassName = "";
	}

	public void SetContainingClassName(string className)
	{
		ContainingClassName = className;
	}

	public override bool _g803(string memberName, bool flag, out string className, out string fullClassName, out string memberType, bool option = false)
	{
		// Member lookups are delegated unchanged to the variable's type wrapper, as is the
		// overload below.
		return VariableType._g803(memberName, flag, out className, out fullClassName, out memberType, option);
	}

	public override bool _g852(string memberName, out string className, out string fullClassName, out string memberType, bool option = false)
	{
		return VariableType._g852(memberName, out className, out fullClassName, out memberType, option);
	}

	public string QualifyingClassName
	{
		get
		{
			return ContainingClassName;
		}
	}

	public void SetContainer(Copyright_LorriVik_g4476 kind, string className)
	{
		ContainingKind = kind;
		ContainingClassName = className;
	}

	private void ProcessOccurrences(ref string line, _g322 scope, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, int startIndex, ref int lineIndex, string currentClassName, bool isDeclarationPass, out bool stop, System.Collections.Generic.Dictionary<string, int> firstLookup, System.Collections.Generic.Dictionary<string, int> secondLookup, System.Collections.Generic.List<_g739> qualifications, bool isMemberDeclaration, int depth)
	{
		stop = false;

		// Starting at -1 makes the first search begin at index 0, since each search starts at i +
		// 1.
		int i = -1;

		// ProcessReference may move i forward past rewritten or inserted text, so the next search
		// resumes after it. For example, a hit at 4 with an inserted "A." moves i to 6, and the
		// next search starts at 7.
		while ((i = _g3523._g3568(line, Copyright_LorriVik_g611, i + 1, false, true)) > -1)
		{
			// While App._g79 is set, the method returns at once and also skips delegate
			// processing.
			if (App._g79)
			{
				return;
			}

			string foundClassFullName;
			int foundClassModifiers, foundClassNumMethodCalls;
			if (_g2858._g2865(line, Copyright_LorriVik_g611, i, scope, Copyright_LorriVik_g331, _g849, _g850, Copyright_LorriVik_g851, out foundClassFullName, currentClassName, out foundClassModifiers, out foundClassNumMethodCalls, isDeclarationPass, _g320.UserCode, false))
			{
				ProcessReference(ref line, foundClassFullName, output, lines, ref lineIndex, ref foundClassModifiers, ref i, ref foundClassNumMethodCalls, out stop, qualifications);
				if (stop)
				{
					return;
				}

				// Fallback for class scope only. It applies when no class full name was found, the
				// text is not "this" or "super", and the text still matches at the adjusted index;
				// the line is then handed to _g4504.
				if (foundClassFullName.Length == 0 && scope == _g322.ClassLevel && Copyright_LorriVik_g611 != "this" && Copyright_LorriVik_g611 != "super" && i < line.Length && _g3523.Copyright_LorriVik_g3546(line, i, Copyright_LorriVik_g611, false, true, true))
				{
					_g4477.Copyright_LorriVik_g4056._g4504(ref line, i, currentClassName, isMemberDeclaration, output, lines, startIndex, ref lineIndex, isDeclarationPass, firstLookup, secondLookup, depth);
				}
			}
		}

		// Delegate invocations are handled only after the direct-occurrence loop has finished.
		if (delegateMethod != null)
		{
			ProcessDelegateInvocations(ref line, scope, currentClassName, isDeclarationPass, output, lines, startIndex, ref lineIndex, firstLookup, secondLookup, qualifications, depth, out stop);
		}
	}

	private void ProcessDelegateInvocations(ref string line, _g322 scope, string currentClassName, bool isDeclarationPass, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, int startIndex, ref int lineIndex, System.Collections.Generic.Dictionary<string, int> firstLookup, System.Collections.Generic.Dictionary<string, int> secondLookup, System.Collections.Generic.List<_g739> qualifications, int depth, out bool stop)
	{
		stop = false;
		if (delegateMethod != null)
		{
			string staticLocalClassName = "";
			string indexOutOfRange = "";

			try
			{
				string variableName = Copyright_LorriVik_g611;

				// When _g3605 is set, an indexed use is replaced by a temporary name first. For
				// the text "h", the line "h[i+1](x)" gives index 0, bracket 1 and end 5, so
				// "h[i+1]" becomes "hIndexedTemp(x)".
				if (VariableType._g3605)
				{
					int index = _g3523._g3568(line, Copyright_LorriVik_g611 + "[", 0, false, true);

					if (index > -1)
					{
						int bracket = line.IndexOf('[', index);
						int endBracketIndex = _g287._g315(line, bracket);
						// If _g287._g315 returns -1, nothing is replaced and the plain text is
						// used.
						if (endBracketIndex > -1)
						{
							staticLocalClassName = Copyright_LorriVik_g611 + "IndexedTemp";
							indexOutOfRange = line.Substring(index, 1 + endBracketIndex - index);

							variableName = staticLocalClassName;
							line = _g3523._g3563(line, index, indexOutOfRange.Length, staticLocalClassName);
						}
					}
				}

				// The ".Invoke" form is tried before the bare text; stop from the first call skips
				// the second.
				delegateMethod._g4379(ref line, variableName + ".Invoke", scope, currentClassName, false, isDeclarationPass, output, lines, startIndex, ref lineIndex, firstLookup, secondLookup, out stop, true, qualifications, null);
				if (stop)
				{
					return;
				}
				delegateMethod._g4379(ref line, variableName, scope, currentClassName, false, isDeclarationPass, output, lines, startIndex, ref lineIndex, firstLookup, secondLookup, out stop, true, qualifications, null);
			}
			finally
			{
				// Runs even after stop or an exception, putting the original bracketed text back
				// in place of the temporary name.
				if (staticLocalClassName.Length > 0)
				{
					line = _g3523._g3564(line, staticLocalClassName, indexOutOfRange, false, false, true);
                }
			}
		}
	}

	private void ProcessReference(ref string line, string foundClassFullName, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, ref int offset, ref int position, ref int callCount, out bool stop, System.Collections.Generic.List<_g739> qualifications)
	{
		stop = false;

		// Saves offset before _g4472 changes it, so the change can be added to position below.
		int origPos = offset;

		VariableType._g4472(ref line, foundClassFullName, false, ref offset, ref callCount, "", Copyright_LorriVik_g331, lines, ref lineIndex, output, out stop);

		if (stop)
		{
			return;
		}

		// Moves position by however much _g4472 shifted offset, keeping it on the same reference
		// in the rewritten line.
		position = position + offset - origPos;

		// A qualifier is considered only if the text still matches at the adjusted position.
		if (position < line.Length && _g3523.Copyright_LorriVik_g3546(line, position, Copyright_LorriVik_g611, false, true, true))
		{
			string insertText = "";

			if (ContainingClassName.Length > 0)
			{
				//don't do this if they already qualify call with namespace or class
				if (Copyright_LorriVik_g876 && foundClassFullName.Length == 0 && (_g4477.Copyright_LorriVik_g4056._g3183(ContainingClassName) || _g4477.Copyright_LorriVik_g4056._g3185(Copyright_LorriVik_g611, ContainingClassName)))
				{
					// The qualifier is _g732 when _g331 is set, otherwise a fixed _g419 value.
					if (Copyright_LorriVik_g331)
					{
						insertText = _g732;
					}
					else
					{
						insertText = _g419.Copyright_LorriVik_g486;
					}

					// _g748 runs with the existing entries before the new qualification is
					// appended.
					_g747._g748(Copyright_LorriVik_g611, insertText, qualifications);
					qualifications.Add(new _g739(insertText, Copyright_LorriVik_g611, ContainingClassName, false));
                }
                else
                {
					// If the qualify test fails, the found class name (possibly empty) is recorded
					// without inserting anything into the line.
					qualifications.Add(new _g739(foundClassFullName, Copyright_LorriVik_g611, ContainingClassName, false));
				}
			}
			else if (Copyright_LorriVik_g876 && foundClassFullName.Length == 0 && _g4477.Copyright_LorriVik_g4056._g3184(Copyright_LorriVik_g611))
			{
				if (Copyright_LorriVik_g331)
				{
					insertText = _g732;
				}
				else
				{
					insertText = _g419.Copyright_LorriVik_g486;
				}
			}

			if (insertText.Length > 0)
			{
				// Inserts the qualifier plus "." and moves position past it, so the caller's next
				// search does not find the same reference again.
				line = line.Insert(position, insertText + ".");
				position = position + (insertText + ".").Length;
			}
		}
	}

	public bool TryProcessGlobalReference(ref string line, ref int position, string currentClassName, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, bool isDeclarationPass, out bool stop, System.Collections.Generic.Dictionary<string, int> firstLookup, System.Collections.Generic.Dictionary<string, int> secondLookup, System.Collections.Generic.List<_g739> qualifications, int depth)
	{
		stop = false;

		// Nothing is tried when _g732 is empty.
		if (_g732.Length > 0)
		{
			string foundClassFullName;
			int foundClassModifiers, foundClassNumMethodCalls;
			if (_g2858._g2865(line, Copyright_LorriVik_g611, position, _g322.Global, Copyright_LorriVik_g331, _g849, _g850, Copyright_LorriVik_g851, out foundClassFullName, currentClassName, out foundClassModifiers, out foundClassNumMethodCalls, isDeclarationPass, _g320.UserCode, false))
			{
				// Returns true once the reference is found, even when ProcessReference sets stop;
				// callers must check stop separately.
				ProcessReference(ref line, foundClassFullName, output, lines, ref lineIndex, ref foundClassModifiers, ref position, ref foundClassNumMethodCalls, out stop, qualifications);

				return true;
			}
			else if (delegateMethod != null && TryProcessDelegateReference(ref line, _g322.Global, currentClassName, isDeclarationPass, output, lines, ref lineIndex, firstLookup, secondLookup, ref position, qualifications, depth, out stop))
			{
				return true;
			}
		}

		return false;
	}

	private bool TryProcessDelegateReference(ref string line, _g322 scope, string currentClassName, bool isDeclarationPass, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, System.Collections.Generic.Dictionary<string, int> firstLookup, System.Collections.Generic.Dictionary<string, int> secondLookup, ref int position, System.Collections.Generic.List<_g739> qualifications, int depth, out bool stop)
	{
		stop = false;
		if (delegateMethod != null)
		{
			int foundClassModifiers, foundClassNumMethodCalls;
			string foundClassFullName, foundIfaces;
			// The ".Invoke" form is tried first. If it matches but _g4382 declines, false is
			// returned without trying the bare text, because of the else-if.
			if (_g2858._g2864(line, Copyright_LorriVik_g611 + ".Invoke", position, scope, Copyright_LorriVik_g331, _g849, _g850, Copyright_LorriVik_g851, out foundClassFullName, out foundIfaces, currentClassName, out foundClassModifiers, out foundClassNumMethodCalls, delegateMethod.Copyright_LorriVik_g861, isDeclarationPass, _g320.UserCode, null, false, false))
			{
				if (delegateMethod._g4382(ref line, Copyright_LorriVik_g611 + ".Invoke", foundClassFullName, foundIfaces, scope, output, lines, ref lineIndex, firstLookup, secondLookup, ref foundClassModifiers, ref position, ref foundClassNumMethodCalls, true, out stop, qualifications, null))
				{
					return true;
				}
			}
			else if (_g2858._g2864(line, Copyright_LorriVik_g611, position, scope, Copyright_LorriVik_g331, _g849, _g850, Copyright_LorriVik_g851, out foundClassFullName, out foundIfaces, currentClassName, out foundClassModifiers, out foundClassNumMethodCalls, delegateMethod.Copyright_LorriVik_g861, isDeclarationPass, _g320.UserCode, null, false, false) && delegateMethod._g4382(ref line, Copyright_LorriVik_g611, foundClassFullName, foundIfaces, scope, output, lines, ref lineIndex, firstLookup, secondLookup, ref foundClassModifiers, ref position, ref foundClassNumMethodCalls, true, out stop, qualifications, null))
            {
                return true;
            }
        }

		return false;
	}

	public void ProcessClassLevel(ref string line, bool isMemberDeclaration, string currentClassName, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, int startIndex, ref int lineIndex, bool isDeclarationPass, out bool stop, System.Collections.Generic.Dictionary<string, int> firstLookup, System.Collections.Generic.Dictionary<string, int> secondLookup, System.Collections.Generic.List<_g739> qualifications, int depth)
	{
		stop = false;
		// A cheap presence check that avoids the full scan when the text does not appear in the
		// line.
		if (_g3523._g3568(line, Copyright_LorriVik_g611, 0, false, true) > -1)
		{
			// A member declaration whose text equals _g419._g494 is left untouched.
			if (isMemberDeclaration && Copyright_LorriVik_g611 == _g419._g494)
			{
				return;
			}

			ProcessOccurrences(ref line, _g322.ClassLevel, output, lines, startIndex, ref lineIndex, currentClassName, isDeclarationPass, out stop, firstLookup, secondLookup, qualifications, isMemberDeclaration, depth);
		}
	}

	public void ProcessMemberLevel(ref string line, bool isMemberDeclaration, string currentClassName, string globalClassName, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, int startIndex, ref int lineIndex, bool isDeclarationPass, out bool stop, System.Collections.Generic.Dictionary<string, int> firstLookup, System.Collections.Generic.Dictionary<string, int> secondLookup, System.Collections.Generic.List<_g739> qualifications, int depth)
	{
		stop = false;
		// When _g331 is set, the scan uses class scope and the current class. Otherwise it runs
		// only if _g847 or _g848 is set, and then uses global scope with globalClassName.
		if (Copyright_LorriVik_g331)
		{
			if (_g3523._g3568(line, Copyright_LorriVik_g611, 0, false, true) > -1)
			{
				if (isMemberDeclaration && Copyright_LorriVik_g611 == _g419._g494)
				{
					return;
				}

				ProcessOccurrences(ref line, _g322.ClassLevel, output, lines, startIndex, ref lineIndex, currentClassName, isDeclarationPass, out stop, firstLookup, secondLookup, qualifications, isMemberDeclaration, depth);
			}
		}
		else if (_g847 || _g848)
		{
			if (_g3523._g3568(line, Copyright_LorriVik_g611, 0, false, true) > -1)
			{
				if (isMemberDeclaration && Copyright_LorriVik_g611 == _g419._g494)
				{
					return;
				}

				ProcessOccurrences(ref line, _g322.Global, output, lines, startIndex, ref lineIndex, globalClassName, isDeclarationPass, out stop, firstLookup, secondLookup, qualifications, isMemberDeclaration, depth);
			}
		}
	}

	public void ProcessLocal(ref string line, bool isMemberDeclaration, string currentClassName, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, int startIndex, ref int lineIndex, bool isDeclarationPass, out bool stop, System.Collections.Generic.Dictionary<string, int> firstLookup, System.Collections.Generic.Dictionary<string, int> secondLookup, System.Collections.Generic.List<_g739> qualifications, int depth)
	{
		stop = false;
		if (_g3523._g3568(line, Copyright_LorriVik_g611, 0, false, true) > -1)
		{
			// The local scan has no _g494 skip for member declarations, unlike the class and
			// member variants.
			ProcessOccurrences(ref line, _g322.Local, output, lines, startIndex, ref lineIndex, currentClassName, isDeclarationPass, out stop, firstLookup, secondLookup, qualifications, isMemberDeclaration, depth);
		}
	}

	public void SubstituteGenericType(System.Collections.Generic.List<string> typeParameters, System.Collections.Generic.List<string> typeArguments)
	{
        // Nothing happens unless both lists exist and have the same length, which lets parameters
        // and arguments pair by index.
        if (typeParameters != null && typeArguments != null && typeParameters.Count == typeArguments.Count)
        {
            for (int i = 0; i < typeParameters.Count; i++)
            {
				// Only the first matching parameter is used. The type wrapper is rebuilt from the
				// argument split by _g3234._g3275, with isArray false and options None.
				if (VariableType._g343 == typeParameters[i])
				{
					_g3234._g3275(typeArguments[i], out string newClassName, out string newFullClassName, out string newProperty);
					VariableType = new CSharpToJavaConverter._g4405(newClassName, newFullClassName, newProperty, new _g722(), false, Copyright_LorriVik_g1486.None);
					return;
				}
			}
        }
    }
}
