/*
 * Bundles a conversion's input, output and converted file paths with a text encoding. The
 * constructor derives the output and converted file names from their full paths, and afterwards
 * only the input path can change, through SetInputFilePath.
 */
using System.Text;

// This class provides a convenient way to package the various file paths in one place.

internal sealed class FilePaths
{
    public FilePaths(string inputFilePath, Encoding encoding, string outputFilePath, string convertedFilePath)
    {
        Encoding = encoding;
        OutputFilePath = outputFilePath;
        OutputFileName = System.IO.Path.GetFileName(outputFilePath);
        InputFilePath = inputFilePath;
        ConvertedFilePath = convertedFilePath;
        ConvertedFileName = System.IO.Path.GetFileName(convertedFilePath);
    }
    public Encoding Encoding { get; private set; }

    public string OutputFilePath { get; private set; }

    public string OutputFileName { get; private set; }

    public string ConvertedFilePath { get; private set; }

    public string ConvertedFileName { get; private set; }

    public string InputFilePath { get; private set; }

    /// <summary>
    /// Only InputFilePath is replaced; the encoding and the output and converted paths and names
    /// keep the values given to the constructor.
    /// </summary>
    public void SetInputFilePath(string inputFilePath)
    {
        InputFilePath = inputFilePath;
    }
}
