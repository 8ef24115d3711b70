/*
 * Tests conversion through the main window's panes, conversion of every built-in sample, and
 * saving results with backups. Each test starts from a fresh settings file, and most also create a
 * new hidden main window. ConvertFromForm reads the source pane and fills the target pane. Each
 * sample's expected Java, with its product-specific wording replaced, is compared to the
 * converter's output after both texts are normalised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace CSharpToJava.Tests
{
	public class SnippetTests
	{
		/// <summary>
		/// One class that combines an auto-property, a generic list, foreach and a formatted
		/// Console.WriteLine.
		/// </summary>
		private const string PersonSource =
			"using System;\r\nusing System.Collections.Generic;\r\n\r\nclass Person\r\n{\r\n" +
			"    public string Name { get; set; }\r\n\r\n" +
			"    public void Print()\r\n    {\r\n" +
			"        List<int> values = new List<int>();\r\n" +
			"        foreach (int x in values)\r\n        {\r\n" +
			"            Console.WriteLine(\"{0}\", x);\r\n        }\r\n    }\r\n}\r\n";

		[Fact]
		public void TheSourcePaneConvertsToJavaInTheTargetPane()
		{
			TestSupport.FreshSettings();
			MainForm window = TestSupport.NewMainWindow();
			window.SourceText = PersonSource;
			ucFitnessTestForm.ConvertFromForm("", "", false);

			string java = window.OutputText;
			Assert.Contains("public final String getName()", java);
			Assert.Contains("public final void setName(String value)", java);
			Assert.Contains("ArrayList<Integer>", java);
			Assert.Contains("for (int x : values)", java);
			// The {0} placeholder becomes the positional printf specifier %1$s.
			Assert.Contains("System.out.printf(\"%1$s", java);
			Assert.DoesNotContain("Console.WriteLine", java);
		}

		[Fact]
		public void EmptySourceConvertsNothing()
		{
			TestSupport.FreshSettings();
			MainForm window = TestSupport.NewMainWindow();
			// A whitespace-only source leaves the earlier target text in place.
			window.setTarget("previous result");
			window.SourceText = "  \r\n ";
			ucFitnessTestForm.ConvertFromForm("", "", false);
			Assert.Equal("previous result", window.OutputText);
		}

		[Fact]
		public void TheDefaultTextShowsTheInformationInsteadOfAConversion()
		{
			TestSupport.FreshSettings();
			MainForm window = TestSupport.NewMainWindow();
			// No source is set, so the target pane shows the information text instead of a
			// conversion; setting any source text clears IsDisplayingInformation.
			ucFitnessTestForm.ConvertFromForm("", "", false);
			Assert.Equal(cloneOfCopingtoTempClass.returningText(), window.OutputText);
			Assert.True(App.IsDisplayingInformation);
			window.SourceText = "int x = 1;";
			Assert.False(App.IsDisplayingInformation);
		}

		[Fact]
		public void ASampleConvertsIntoThePanes()
		{
			TestSupport.FreshSettings();
			MainForm window = TestSupport.NewMainWindow();
			ucFitnessTestForm.ConvertFromSample(true, Sample.Properties);
			Samples.GetSourceAndTarget(Sample.Properties, out string source, out _);
			// The sample source is compared after each carriage return is expanded to a carriage
			// return and line feed.
			Assert.Equal(source.Replace("\r", "\r\n"), window.SourceText);
			Assert.Contains("public final short getSample1()", window.OutputText);
			Assert.Contains("public final int get(int index)", window.OutputText);
		}

		/// <summary>
		/// Every sample; the expected Java names another product, read as this build's.
		/// </summary>
		[Theory]
		[MemberData(nameof(AllSamples))]
		public void SamplesConvertToTheirExpectedJava(Sample sample)
		{
			TestSupport.FreshSettings();
			Samples.GetSourceAndTarget(sample, out string source, out string target);
			target = target.Replace("larkspur", App.HelperClassPackageName).Replace("C# TO JAVA CONVERTER TASK: ", ConversionNotes.NotePrefix(ToastKind.Task))
				.Replace("C# to Java Converter", App.ProductName).Replace("2007 - 2024 Larkspur Code Works", CopyrightInfo.CopyrightYearRange(App.ProductName) + " " + App.CompanyName + ", Inc.");
			// Form1 takes the source directly and converts it without a main window being created
			// in this test; the result is read from cMyTargetText.
			var worker = new Form1(source, true, "");
			worker.convertPartOfForm();
			Assert.Equal(Normalized(target), Normalized(worker.cMyTargetText));
		}

		/// <summary>
		/// One case per value of the Sample enum, so any added sample is tested without changing
		/// this list.
		/// </summary>
		public static IEnumerable<object[]> AllSamples => Enum.GetValues(typeof(Sample)).Cast<Sample>().Select(sample => new object[] { sample });

		/// <summary>
		/// Line breaks and runs of spaces and tabs compared as one.
		/// </summary>
		private static string Normalized(string text)
		{
			// CRLF is replaced before lone CR, so a pair does not become two breaks. For example
			// "a \r\n\tb" becomes "a \n b".
			return System.Text.RegularExpressions.Regex.Replace(text.Replace("\r\n", "\n").Replace('\r', '\n'), "[ \t]+", " ").Trim();
		}

		[Fact]
		public void SavingKeepsEachEarlierFileAsANumberedBackup()
		{
			TestSupport.FreshSettings();
			TestSupport.NewMainWindow();
			string file = Path.Combine(TestSupport.NewFolder(), "Person.java");
			ucFitnessTestForm.saveResults(file, "class A {}\n");
			// Each save moves the earlier file to a backup: the first backup is .bak and the next
			// is .bak1.
			ucFitnessTestForm.saveResults(file, "class B {}");
			ucFitnessTestForm.saveResults(file, "class C {}");

			Assert.Equal("class C {}", File.ReadAllText(file));
			Assert.Equal("class B {}", File.ReadAllText(file + ".bak1"));
			// The first version was saved with a trailing line break, but its .bak copy is read
			// back without it.
			Assert.Equal("class A {}", File.ReadAllText(file + ".bak"));
			// Saving also records the file's folder in MyGlobalVars.MyInitialFolder.
			Assert.Equal(Path.GetDirectoryName(file), MyGlobalVars.MyInitialFolder);
		}
	}
}
