/*
 * Converts one piece of text through the same stages as the multi-file processor: feature
 * conversion, four identifier passes, post-conversion and formatting. Supporting-class references
 * are then inserted, and the result is exposed through Code.
 */
namespace ProgramConverter {
// This is the class that processes a single file converstion request.
public sealed class SingleFileProcessor
{
	private readonly bool TopLevelStatements;
	private readonly string FileName;
	private readonly string OriginalCode = "";
	/// <summary>
	/// Stays empty if the first stage returns no code or a cancel stops processing, since it is set
	/// only at the end.
	/// </summary>
	public string Code { get; private set; } = "";

	public SingleFileProcessor(string ConvertingText, bool TopLevelStatements, string FileName)
	{
		OriginalCode = ConvertingText;
		this.TopLevelStatements = TopLevelStatements;
		this.FileName = FileName;
	}

	public void Process()
	{
		// The local Code shadows the property; unlike FileProcessor, this call passes true along
		// with the top-level-statements setting.
		string Code = Speedup.ConvertSpecificFeatures(OriginalCode, out _, true, TopLevelStatements, FileName, false);
		if (App.Cancelled) return;
		if (Code.Length > 0)
		{
			// Computed once and passed to every identifier pass and to PostConversion.
			bool RequiresCompilableCode = IdentifierNames._RequiresCompilableCode(Code);
			IdentifierNames.ExecuteIdentifiersPass(Code, IdentifierType.TypesIndexersStaticsAndAssemblyBaseClassMembers, RequiresCompilableCode, FileName, "");
			if (App.Cancelled) return;

			IdentifierNames.ExecuteIdentifiersPass(Code, IdentifierType.BaseClasses, RequiresCompilableCode, FileName, "");
			if (App.Cancelled) return;

			IdentifierNames.ExecuteIdentifiersPass(Code, IdentifierType.Members, RequiresCompilableCode, FileName, "");
			if (App.Cancelled) return;

			IdentifierNames.ExecuteIdentifiersPass(Code, IdentifierType.UserBaseClassMembers, RequiresCompilableCode, FileName, "");
			if (App.Cancelled) return;

			Code = PostConversion.Execute(Code, false, false, RequiresCompilableCode, FileName);
			if (App.Cancelled) return;

			string NewCode = CodeFormatter.Execute(Code, FileName, TopLevelStatements);
			if (App.Cancelled) return;
			SupportingClasses.InsertReferences(ref NewCode);
			this.Code = NewCode;
		}
	}
}
}
