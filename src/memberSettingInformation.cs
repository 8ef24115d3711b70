/*
 * Records one assignment to a member: its name, line, character position, setter text and an
 * optional index into the setter's call arguments. The constructor marks the setter as an object
 * when the token type says so, skipping text that ends in ')' for VB or in '>' or ']' otherwise.
 * applySetter registers the assignment with ConversionContext. The update methods rewrite code
 * around the getter and setter markers for this record's line.
 */
using System.Collections.Generic;

internal sealed class memberSettingInformation
{
	readonly string member;
	readonly int lineNumber, characterIndex;
	readonly bool isOnProperty;
	readonly int setterIndex;
	readonly bool isGetSetLowerCase;
	readonly bool isObjectSetter;
	public string setter { get; }
	public memberSettingInformation(string memberName, int lineNo, int characterIdx, string setter,
		int setterIdx, bool isOnProp, bool isGetSetLwrCase)
	{
		member = memberName;
		lineNumber = lineNo;
		characterIndex = characterIdx;
		this.setter = setter;
		setterIndex = setterIdx;
		isOnProperty = isOnProp;
		isGetSetLowerCase = isGetSetLwrCase;
		if (App.IsVBProject)
		{
			if (!StringExtension.EndsWithCharacter(this.setter, ')'))
				isObjectSetter = Tokens.getTokenType(this.setter) == TokenType.Object;
		}
		else
		{
			if (!StringExtension.EndsWithCharacter(this.setter, '>') && !StringExtension.EndsWithCharacter(this.setter, ']'))
				isObjectSetter = Tokens.getTokenType(this.setter) == TokenType.Object;
		}
	}
	/// <summary>
	/// With setterIndex 1 and arguments "a, b, c", the second argument is registered instead of the
	/// stored setter. With setterIndex 3, only three arguments, or an index of -1, the stored
	/// setter text is used.
	/// </summary>
	public void applySetter(string setterArguments)
	{
		string setterCode = setter;
		if (setterIndex > -1 && setterArguments.Length > 0)
		{
			IReadOnlyList<string> arguments = ArgumentSplitter.splitArguments(setterArguments);
			if (arguments.Count > setterIndex)
				setterCode = arguments[setterIndex];
		}
		ConversionContext.Instance.registerSetter(lineNumber, characterIndex, member, setterCode, isOnProperty);
	}
	public bool isOnLine(int lineNo)
	{
		return lineNumber == lineNo;
	}
	public bool isMember(string memberName)
	{
		return member == memberName;
	}
	public void updateCode(ref string sourceCode, string targetCode, ref int matchCount, ref int adjustedIdx)
	{
		SetCodeHelper.computeSetCode(ref sourceCode, adjustedIdx, lineNumber, "get", "set");
	}
	/// <summary>
	/// Prefixes whole-word uses of the member with the getters marker, then undoes the prefix
	/// inside angle brackets, so "&lt;Name&gt;" stays unchanged. Every marker occurrence is then
	/// expanded into get/set code, searching again from just after each hit because the code
	/// changes. PHP also expands setter markers, and a cancel stops either loop.
	/// </summary>
	public void updateMemberSetter_ForIDE(ref string code, bool isVbSetter = false)
	{
		if (!ConversionContext.Instance.isExcludedMember(member))
		{
			code = StringFunctions.replaceWholeWord(code, member, Markers.gettersMarker + "." + member, true, true);
			code = StringFunctions.replaceAll(code, "<" + Markers.gettersMarker + "." + member + ">", "<" + member + ">", true, true);
		}

		int index = -1;
		while ((index = StringFunctions.indexOfWholeWord(code, Markers.gettersMarker, index + 1, true)) > -1)
		{
			if (App.Cancelled)
				return;
			SetCodeHelper.computeSetCode(ref code, index + Markers.gettersMarker.Length, lineNumber, "get", "set");
		}

		if (App.IsPHPName)
		{
			int index2 = -1;
			while ((index2 = StringFunctions.indexOfWholeWord(code, Markers.settersMarker, index2 + 1, true)) > -1)
			{
				if (App.Cancelled)
					return;
				SetCodeHelper.computeSetCode(ref code, index2 + Markers.settersMarker.Length, lineNumber, "get", "set");
			}
		}
	}
}
