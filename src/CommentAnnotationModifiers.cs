/*
 * Recognises C# attribute text and records what it finds. A fixed set of known attributes (Flags,
 * Obsolete, Serializable, NonSerialized, WebService, WebMethod) each set a flag, in any of four
 * spellings: short or long name, with or without its namespace. A DllImport whose first argument
 * is a string literal supplies the library name. Unrecognised attributes can be collected with
 * AddAttribute. Flags are only ever set, never cleared, so one instance gathers results across
 * calls.
 */
using System;

internal sealed partial class CommentAnnotationModifiers
{
	public bool IsObsolete { get; private set; }
	public bool IsSerializable { get; private set; }
	public bool IsNonSerialized { get; private set; }
	public bool IsWebService { get; private set; }
	public bool IsWebMethod { get; private set; }
	public bool IsFlags { get; private set; }

	public string DllImportLibrary { get; private set; } = "";
	public string OtherAttributes { get; private set; } = "";

	public bool IsAttribute(string attribute)
	{
		// Only the leading qualified word is compared, so any arguments after it do not matter.
		// The comparisons are exact and case-sensitive.
		string attributeType = WordHelper.GetQualifiedWord(attribute, 0);

		if (attributeType == "Flags" || attributeType == "FlagsAttribute" || attributeType == "System.Flags" || attributeType == "System.FlagsAttribute")
		{
			this.IsFlags = true;
			return true;
		}
		else if (attributeType == "Obsolete" || attributeType == "ObsoleteAttribute" || attributeType == "System.Obsolete" || attributeType == "System.ObsoleteAttribute")
		{
			this.IsObsolete = true;
			return true;
		}
		else if (attributeType == "Serializable" || attributeType == "SerializableAttribute" || attributeType == "System.Serializable" || attributeType == "System.SerializableAttribute")
		{
			this.IsSerializable = true;
			return true;
		}
		else if (attributeType == "NonSerialized" || attributeType == "NonSerializedAttribute" || attributeType == "System.NonSerialized" || attributeType == "System.NonSerializedAttribute")
		{
			this.IsNonSerialized = true;
			return true;
		}
		else if (attributeType == "WebService" || attributeType == "WebServiceAttribute" || attributeType == "System.Web.Services.WebService" || attributeType == "System.Web.Services.WebServiceAttribute")
		{
			this.IsWebService = true;
			return true;
		}
		else if (attributeType == "WebMethod" || attributeType == "WebMethodAttribute" || attributeType == "System.Web.Services.WebMethod" || attributeType == "System.Web.Services.WebMethodAttribute")
		{
			this.IsWebMethod = true;
			return true;
		}

		// The DllImport text may appear anywhere in the attribute string, not only at its start.
		int dllImportPosition = StringSearch.IndexOf(attribute, "DllImport");
		if (dllImportPosition == -1)
			dllImportPosition = StringSearch.IndexOf(attribute, "DllImportAttribute");

		if (dllImportPosition > -1)
		{
			int openParenthesisPosition = attribute.IndexOf('(', dllImportPosition);
			if (openParenthesisPosition > -1)
			{
				// If there's a named argument, it must be at the end.
				if (StringHelperClass.NextNonWhiteSpaceCharacter(attribute, openParenthesisPosition + 1).ToString() == "\"")
				{
					// The library name is taken from the first quote onward. For
					// DllImport("lib.dll", EntryPoint = "X") the first literal is read. A
					// DllImport with no parenthesis, or with a non-literal first argument, falls
					// through and returns false.
					int firstQuotePosition = StringSearch.IndexOf(attribute, "\"", openParenthesisPosition);
					this.DllImportLibrary = StringHelperClass.GetStringLiteral(attribute.Substring(firstQuotePosition));
					return true;
				}
			}
		}

		return false;
	}

	public void AddAttribute(string modifier)
	{
		// Empty text is ignored. Entries are space-separated and bracketed, so "A" then "B(1)"
		// gives "[A] [B(1)]".
		if (modifier.Length > 0)
		{
			if (OtherAttributes.Length > 0)
				OtherAttributes += " ";

			OtherAttributes += "[" + modifier + "]";
		}
	}
}
