using System.IO;
using System.Text;

/// <summary>
/// One file of a project or folder conversion: its text as it goes through the passes, its
/// encoding, where it came from and where it is written.
/// </summary>
internal sealed class ConversionFile
{
	public string Code { get; private set; }
	public Encoding Encoding { get; }
	public string SourceFilePath { get; }
	public string OutputFilePath { get; }

	public ConversionFile(string code, Encoding encoding, string sourceFilePath, string outputFilePath)
	{
		Code = code;
		Encoding = encoding;
		SourceFilePath = sourceFilePath;
		OutputFilePath = outputFilePath;
	}

	public void SetCode(string code)
	{
		Code = code;
	}

	public string FileName => Path.GetFileName(SourceFilePath);

	/// <summary>
	/// The name shown in the progress area while the file is converted.
	/// </summary>
	public string DisplayName => SourceFilePath;
}
