/*
 * Converts a C# enum to Java line by line, appending output to a StringBuilder. StartEnum must run
 * first: it records the name, the Flags setting and any underlying type, and rewrites the
 * declaration line, turning it into a class for Flags enums. ConvertMember then emits each member
 * line. It carries the previous value and a map from member names to value expressions, so later
 * members can count up from or refer to earlier ones. FinishEnum writes the ending and resets all
 * state so the instance can be reused.
 */
using System.Collections.Generic;
using System.Text;

using System;

internal sealed partial class CommentEnum
{
	private string _enumName = "";
	private string _underlyingType = "";
	private bool _isFlags;
	/// <summary>
	/// Maps each original C# member name to the value expression emitted for it. The first
	/// occurrence of a name is kept.
	/// </summary>
	private Dictionary<string, string> _memberValues = new Dictionary<string, string>();
	/// <summary>
	/// Once set, every later member is given a constructor argument.
	/// </summary>
	private bool _hasExplicitValues;
	/// <summary>
	/// Holds the value expression of the previous member. While it is empty, members are emitted
	/// bare with no value.
	/// </summary>
	private string _lastValue = "";

	public CommentEnum Clone
	{
		get
		{
			CommentEnum clone = (CommentEnum)MemberwiseClone();

			// MemberwiseClone would share the dictionary, so the clone gets its own copy. Without
			// it, members added through the clone would also change the original.
			clone._memberValues = CollectionHelper.Clone<string, string>(_memberValues);

			return clone;
		}
	}

	public void FinishEnum(string terminator, StringBuilder convertedSource)
	{
		// The ending is built before the reset, because it needs the name, underlying type and
		// flags state.
		EnumConversionHelper.AppendEnumEnding(convertedSource, terminator, _enumName, _underlyingType, _hasExplicitValues, _isFlags);

		_enumName = "";
		_hasExplicitValues = false;
		_lastValue = "";
		_memberValues.Clear();
		_isFlags = false;
		_underlyingType = "";
	}

	public void StartEnum(ref string line, CodeMap codeMap, CommentAnnotationModifiers modifiers)
	{
		_enumName = DeclarationParser.GetTypeName(line);
		_isFlags = modifiers.IsFlags;
		_hasExplicitValues = false;
		_lastValue = "";
		EnumConversionHelper.RegisterEnumName(_enumName);

		CommentAnnotationModifierConversion.ConvertJavadoc(ref line, CommentConversion.Instance.Commentconversionsettings, true);

		// Text after the first ':' is the underlying type. For example, "enum Color : byte" stores
		// "byte" and cuts the line to "enum Color ".
		int ei = line.IndexOf(':');
		if (ei > -1)
		{
			_underlyingType = line.Substring(ei + 1).Trim();
			JavaKeywords.RenameKeywords(_underlyingType);
			line = line.Substring(0, ei);
		}
		else
			_underlyingType = "";

		CommentAnnotationModifierConversion.Convertmodifiers(ref line);

		// A Flags enum becomes a class because its members are emitted as static final fields
		// constructed with their values.
		if (_isFlags)
			line = StringHelperClass.StringReplace(line, Keywords.Enum, Keywords.Class, false, true);

		codeMap.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.EnumBlock, StringHelperClass.GetIndent(line)));

		string convertedName = "";
		if (NameConversion.TryConvertTypeName(_enumName, out convertedName))
			line = StringHelperClass.StringReplace(line, _enumName, convertedName, false, true);
	}

	public void ConvertMember(ref string enumerationMember, StringBuilder convertedSource, List<string> arrayLines, int lineNumber, CommentAnnotationModifiers commentModifiers, ref string warning, out bool movedIndex)
	{
		movedIndex = false;

		// Blank lines and lone braces are skipped, and movedIndex stays false for them.
		if (enumerationMember.Trim().Length > 0 && enumerationMember.Trim() != "{" && enumerationMember.Trim() != "}")
		{
			string currentIndent = StringHelperClass.GetIndent(enumerationMember);

			enumerationMember = JavaKeywords.RenameKeywords(enumerationMember);

			CodeComment.AppendPending(convertedSource);

			bool hasAssignment = enumerationMember.IndexOf('=') > -1;

			// A line with commas but no '=' looks ahead to the closing brace. If any later line
			// assigns a value, the enum counts as valued, so unvalued members get numbers starting
			// at 0.
			if (!hasAssignment && StringSearch.Contains(enumerationMember, ','))
			{
				for (int j = lineNumber + 1; j < arrayLines.Count; j++)
				{
					if (arrayLines[j].TrimStart().IndexOf('}') > -1)
						break;

					if (arrayLines[j].IndexOf('=') > -1)
					{
						hasAssignment = true;
						break;
					}
				}
			}

			// When the next non-blank line starts with '}', this is the last member line, and a
			// ';' is added after it to end the Java constant list.
			int nextIndex = LineHelper.NextNonBlankLineIndex(arrayLines, lineNumber + 1, true);
			bool lastLine = false;
			if (StringHelperClass.StartsWithCharacter(arrayLines[nextIndex], 0, '}', true))
			{
				lastLine = true;
			}
			else
				lastLine = false;

			bool deprecatedConstant = false;
			CommentStripComment.CommentExtraction(ref enumerationMember, out deprecatedConstant);

			if (commentModifiers.IsObsolete)
				convertedSource.Append("\r\n" + currentIndent + "@Deprecated");

			string[] enumMembers = StringHelperClass.TokenizeTokenMatching(enumerationMember, ',', false);
			for (int i = 0; i < enumMembers.Length; i++)
			{
				string member = enumMembers[i].Trim();
				if (member.Length == 0)
					continue;

				// Attributes on an individual member are extracted here. Obsolete becomes
				// @Deprecated, and any other attributes leave a pending marker comment instead.
				if (StringSearch.HasCharacter(member, '['))
				{
					CommentAnnotationModifiers localModifiers;
					string key;
					CommentAnnotationModifierConversion.ExtractAttributes(ref member, out localModifiers, out key);

					if (localModifiers.IsObsolete)
						convertedSource.Append("\r\n" + currentIndent + "@Deprecated");

					if (localModifiers.OtherAttributes.Length > 0)
					{
						CodeComment.AddPending(CommentMarker.Attributes);
						CodeComment.AppendPending(convertedSource);
						CodeComment.ClearPending();
					}
				}

				string enumName = WordHelper.GetWord(member, 0);
				string originalEnumName = enumName;
				if (NameConversion.TryConvertEnumConstantName(enumName, out string capitalized))
					enumName = capitalized;

				int assignment = member.IndexOf('=');
				string text;
				if (assignment > -1)
				{
					// References to earlier members are replaced by their stored values. "X + 1"
					// or "X+1" becomes X's stored value plus one. For example, with A = 4, "B = A
					// + 1" stores AddOneToExpression("4").
					_lastValue = member.Substring(assignment + 1).TrimStart();

					foreach (string previousName in _memberValues.Keys)
					{
						if (_lastValue == previousName + " + 1" || _lastValue == previousName + "+1")
						{
							_lastValue = ExpressionHelper.AddOneToExpression(_memberValues[previousName]);
						}
						else
						{
							_lastValue = StringHelperClass.StringReplace(_lastValue, previousName, _memberValues[previousName], true, true);
						}
					}

					CommentAnnotationModifierConversion.Convertbooleanliterals(ref _lastValue);

					if (_isFlags)
					{
						text = "public static final " + _enumName + " " + enumName + " = new " + _enumName + "(" + _lastValue + ")";
					}
					else
					{
						if (_underlyingType.Length > 0)
						{
							// When an underlying type was given, the value expression is converted
							// against that type.
							CommentMethodInterface valueConverter = new CommentMethodInterface(_underlyingType, "", "");
							valueConverter.ConvertExpression(ref _lastValue, "", true, false);
						}

						text = enumName + "(" + _lastValue + ")";
					}

					_hasExplicitValues = true;
				}
				else if (hasAssignment && !_hasExplicitValues)
				{
					// This is the first unvalued member in an enum that has assignments. In "A, B
					// = 5", A becomes A(0) and B becomes B(5).
					_lastValue = "0";
					text = enumName + "(0)";
					_hasExplicitValues = true;
				}
				else
				{
					if (_lastValue.Length > 0)
					{
						// Counts up from the previous value. After B(5), C gets
						// AddOneToExpression("5").
						string calculation = ExpressionHelper.AddOneToExpression(_lastValue);
						text = enumName + "(" + calculation + ")";
						_lastValue = calculation;
					}
					else
						text = enumName;
				}

				// Flags members are always fields with a value; a member without an explicit value
				// counts up from zero, as in C#.
				if (_isFlags && assignment == -1)
				{
					if (_lastValue.Length == 0)
						_lastValue = "0";
					text = "public static final " + _enumName + " " + enumName + " = new " + _enumName + "(" + _lastValue + ")";
				}

				// Keyed by the original name, because later C# expressions refer to the
				// unconverted names.
				if (!_memberValues.ContainsKey(originalEnumName))
					_memberValues.Add(originalEnumName, _lastValue);

				if (NameConversion.Mode != NameConversionMode.None)
				{
					int commentTypeIndex = -1;
					bool converted = false;
					IdentifierRenamer.Instance.RenameIdentifiers(ref text, false, "", null, null, ref commentTypeIndex, false, out converted, null);
					IdentifierRenamer.Instance.RenameTypeMembers(ref text, _enumName);
				}

				// Flags fields each end with ';'. Otherwise members on one line are
				// comma-separated, and the line's last member is left without a comma.
				if (_isFlags)
					convertedSource.Append("\r\n" + currentIndent + text + ";");
				else
				{
					if (i < enumMembers.Length - 1)
						convertedSource.Append("\r\n" + currentIndent + text + ",");
					else
						convertedSource.Append("\r\n" + currentIndent + text);
				}
			}

			if (lastLine && !_isFlags)
				convertedSource.Append(';');

			if (warning.Length > 0)
			{
				// The warning is written once and then cleared, so it does not repeat on later
				// lines.
				convertedSource.Append(" " + CommentTags.WarningPrefix + warning);
				warning = "";
			}

			// Tells the caller this member line was consumed.
			movedIndex = true;
		}
	}
}
