/*
 * Checks how required Java helper classes reach the output: each is appended to converted text
 * once under its own header, written as one file per helper, and a list helper is chosen by
 * element type. Each test clears the static checklist first, so requirements from other tests do
 * not leak in.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace CSharpToJava.Tests
{
	public class HelperClassTests
	{
		[Fact]
		public void EachRequiredHelperIsAppendedOnceUnderOneHeader()
		{
			HelperClassManager.ClearChecklist();
			HelperClasses.Require(HelperClass.StringHelper);
			// StringHelper is required a second time here, so the count of two headers below
			// proves duplicates merge into one entry beside OutObject.
			HelperClassManager.HelperClassWasRequired(JavaHelperReference.StringHelper);
			Copyright_LorriVik_g4151._g4158(JavaHelperReference.OutObject);
			string text = "public class A {}";
			HelperClassManager.SearchTextForAddedHelperClasses(ref text);

			Assert.Equal(2, Regex.Matches(text, "// Helper class added by " + App.ProductName + ":").Count);
			Assert.Contains(DotNetToJavaHelperClasses.StringHelperText, text);
			Assert.Contains(HelperClasses.OutObjectText, text);
			// A second search appends nothing, because the first one used up the requirements.
			string again = "";
			HelperClassManager.SearchTextForAddedHelperClasses(ref again);
			Assert.Equal("", again);
		}

		[Fact]
		public void HelperFilesAreWrittenOneAFileWithoutClearingTheChecklist()
		{
			// A fresh unique folder makes the single-file count depend on this test alone.
			string folder = Path.Combine(Path.GetTempPath(), "c2j-helpers-" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			HelperClassManager.ClearChecklist();
			HelperClasses.Require(HelperClass.DateHelper);
			HelperClassManager.WriteAddedHelperClassFiles(folder + Path.DirectorySeparatorChar);

			string[] written = Directory.GetFiles(folder);
			Assert.Single(written);
			Assert.EndsWith(DotNetToJavaHelperClasses.DateHelperClassName + ".java", written[0]);
			Assert.StartsWith(DotNetToJavaHelperClasses.DateHelperText.TrimEnd(), File.ReadAllText(written[0]));
			Assert.True(HelperClassManager.AnyHelperClassWasAdded);
		}

		[Fact]
		public void ListHelperIsChosenByElementTypeWithUnsignedSharingTheSignedHelper()
		{
			// uint shares the signed integer-list helper; string has none, giving "" and None.
			Assert.Equal(DotNetToJavaHelperClasses.IntegerListsClassNamePackageQualified, _g4317.ElvaLin_g4331("uint", out JavaHelperReference kind));
			Assert.Equal(JavaHelperReference.IntegerLists, kind);
			Assert.Equal("", HelperClassManager.GetListClassName("string", out kind));
			Assert.Equal(JavaHelperReference.None, kind);
		}
	}
}
