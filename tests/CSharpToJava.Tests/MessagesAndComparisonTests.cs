/*
 * Tests the two windows that follow a folder conversion: the list of remaining conversion
 * messages, and the comparison of each source file with its converted file. Each test first
 * converts a small folder through ConvertFolder. It then opens a window under
 * TestSupport.RunClosingDialogs, where a timer passes the modal form to the inspect callback and
 * closes it while the call waits.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CSharpToJavaTest;
using Xunit;

namespace CSharpToJava.Tests
{
	public class MessagesAndComparisonTests
	{
		/// <summary>
		/// The settings and flags are reset and the main window is created before any file is
		/// written, so each test starts from first-start settings. The caller passes in the source
		/// folder so it can add more files first, as the comparison test does.
		/// </summary>
		private static string ConvertFolder(string source, string name, string code)
		{
			TestSupport.FreshSettings();
			Converter.InCommandLine = true;
			AppPreferences.stdOutMode = true;
			Program.ConvertContent = true;
			TestSupport.NewMainWindow();
			File.WriteAllText(Path.Combine(source, name), code);
			string target = TestSupport.NewFolder();
			Assert.True(convert.convertSourceFilesDirectory(source, target, true));
			return target;
		}

		[Fact]
		public void TheMessagesWindowListsTheNotesAConversionLeft()
		{
			string target = ConvertFolder(TestSupport.NewFolder(), "Jumps.cs", "class Jumps\r\n{\r\n    void Run()\r\n    {\r\n        goto done;\r\n        done:\r\n        return;\r\n    }\r\n}\r\n");
			string[] listed = null;
			// The third subitem of each row holds the note text. It is read inside the callback
			// because the form is closed right after the callback returns.
			string title = TestSupport.RunClosingDialogs(() => ProjectConversion.ShowRemainingMessages(target),
				form => listed = TestSupport.Find<ListView>(form, "lstMessages").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());

			Assert.Equal(App.ProductName + " - Remaining Conversion Messages", title);
			Assert.Contains("TASK: There is no 'goto' in Java:", listed);
		}

		[Fact]
		public void AFolderWithoutNotesOrAMissingFolderIsReportedInAMessage()
		{
			string target = ConvertFolder(TestSupport.NewFolder(), "Plain.cs", "class Plain\r\n{\r\n    int Twice(int x)\r\n    {\r\n        return x * 2;\r\n    }\r\n}\r\n");
			bool empty = false;
			// A folder with no notes must not open a ConversionMessages form; any other modal
			// window that opens is closed without inspection.
			TestSupport.RunClosingDialogs(() => ProjectConversion.ShowRemainingMessages(target), form => empty = !(form is ConversionMessages));
			Assert.True(empty);
			// A folder that does not exist is reported in a message box whose title is the product
			// name.
			Assert.Equal(App.ProductName, TestSupport.RunClosingMessageBoxes(() => ProjectConversion.ShowRemainingMessages(Path.Combine(target, "missing"))));
		}

		[Fact]
		public void TheComparisonPairsEachOriginalWithItsConvertedFile()
		{
			string source = TestSupport.NewFolder();
			File.WriteAllText(Path.Combine(source, "Other.cs"), "class Other\r\n{\r\n}\r\n");
			string target = ConvertFolder(source, "Plain.cs", "class Plain\r\n{\r\n    int Twice(int x)\r\n    {\r\n        return x * 2;\r\n    }\r\n}\r\n");
			string[] pairs = null;
			string converted = null;
			TestSupport.RunClosingDialogs(() => ProjectConversion.CompareFromPath(source, target), form =>
			{
				ListBox files = TestSupport.Find<ListBox>(form, "lstFiles");
				pairs = files.Items.Cast<string>().OrderBy(p => p).ToArray();
				// Selecting the Plain entry must load Plain.java into txtConverted, which is read
				// before the dialog closes.
				files.SelectedIndex = files.Items.IndexOf(pairs.First(p => p.StartsWith("Plain")));
				converted = TestSupport.Find<TextBox>(form, "txtConverted").Text;
			});

			Assert.Equal(new[] { "Other.cs  ->  Other.java", "Plain.cs  ->  Plain.java" }, pairs);
			Assert.Equal(File.ReadAllText(Path.Combine(target, "Plain.java")), converted);
		}
	}
}
