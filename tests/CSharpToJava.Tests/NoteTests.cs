/*
 * Checks that a note written into a StringBuilder starts with the prefix for its severity,
 * followed by its table text. For the warning the original line from ConversionNotes.CurrentLine
 * follows with its leading spaces dropped; for the task note it does not.
 */
using System.Text;
using Xunit;

namespace CSharpToJava.Tests
{
	public class NoteTests
	{
		[Fact]
		public void NotesTakeTheirTextAndSeverityFromTheNoteTablesAndShowTheOriginalLineWhenAsked()
		{
			ConversionNotes.CurrentLine = "    var reader = new StreamReader(path, true, 512);";
			_g3009._g3023();
			_g3009._g3032(Conversion_Exception_Kind.StreamAmbiguous);
			var output = new StringBuilder();
			_g3009._g3024(output);
			Assert.Equal("// " + ConversionNotes.NotePrefix(ToastKind.Task) + App.ProductName + " cannot determine whether this System.IO.Stream is input or output:", output.ToString());

			_g3009._g3032(Conversion_Exception_Kind.StreamReaderConstructorNotIdentical);
			// The builder is emptied so only the second note is compared.
			output.Clear();
			_g3009._g3024(output);
			Assert.Equal("// " + ConversionNotes.NotePrefix(ToastKind.Warning) + "The java.io.InputStreamReader constructor does not accept all the arguments passed to the System.IO.StreamReader constructor:\r\n"
				+ "// ORIGINAL LINE: var reader = new StreamReader(path, true, 512);", output.ToString());
		}
	}
}
