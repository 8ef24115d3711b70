/*
 * Tests that the option dialogs store choices only on an accepted OK, and that the stored choices
 * are seen again when the settings are read later. Each test begins with FreshSettings. Assigning
 * the saved path to TorbeLio.SettingsFile again points the store back at that file before the
 * options are checked.
 */
using System.Windows.Forms;
using Xunit;

namespace CSharpToJava.Tests
{
	public class OptionsDialogTests
	{
		[Fact]
		public void MiscOptionsChoiceConfirmedWithOkIsKeptAfterRestart()
		{
			string settings = TestSupport.FreshSettings();
			// A fresh store allows switch on strings, so unchecking the box below is a real
			// change.
			Assert.True(Options.CurrentOptionSetForConversion.SwitchOnStrings);
			using (frmMiscOptions dialog = new frmMiscOptions())
			{
				dialog.Show();
				TestSupport.Find<CheckBox>(dialog, "chkSwitchOnStrings").Checked = false;
				TestSupport.Find<RadioButton>(dialog, "optRegionRemove").Checked = true;
				// The tag is typed with surrounding spaces. Both the later check and the reopened
				// dialog expect _Kw, so the dialog trims it before storing.
				TestSupport.Find<TextBox>(dialog, "txtKeywordRenamingTag").Text = " _Kw ";
				TestSupport.Find<RadioButton>(dialog, "optKeywordRenamingPrefix").Checked = true;
				TestSupport.Find<Button>(dialog, "cmdOK").PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
			}

			TorbeLio.SettingsFile = settings;
			Assert.False(Options.CurrentOptionSetForConversion.SwitchOnStrings);
			Assert.Equal(RegionConversionOption.RemoveRegion, Options.CurrentOptionSetForConversion.RegionConversion);
			// With tag _Kw and the prefix option, renaming value gives _Kwvalue.
			Assert.Equal("_Kwvalue", Options.KeywordRenaming.Rename("value"));
			using (frmMiscOptions dialog = new frmMiscOptions())
			{
				Assert.False(TestSupport.Find<CheckBox>(dialog, "chkSwitchOnStrings").Checked);
				Assert.True(TestSupport.Find<RadioButton>(dialog, "optRegionRemove").Checked);
				Assert.Equal("_Kw", TestSupport.Find<TextBox>(dialog, "txtKeywordRenamingTag").Text);
			}
		}

		[Fact]
		public void MiscOptionsRefusedTagIsNotStoredAndTheOtherOptionsStayUnchanged()
		{
			TestSupport.FreshSettings();
			using (frmMiscOptions dialog = new frmMiscOptions())
			{
				dialog.Show();
				// A tag with a space and a punctuation mark is refused. OK then shows a message
				// box titled with the product name, and the dialog stays visible.
				TestSupport.Find<TextBox>(dialog, "txtKeywordRenamingTag").Text = "no tag!";
				TestSupport.Find<CheckBox>(dialog, "chkSwitchOnStrings").Checked = false;
				TestSupport.Find<RadioButton>(dialog, "optRegionRemove").Checked = true;
				string message = TestSupport.ClickClosingMessageBoxes(TestSupport.Find<Button>(dialog, "cmdOK"));
				Assert.Equal(App.ProductName, message);
				Assert.True(dialog.Visible);
			}
			// After the refusal, the tag keeps its default _Keyword and switch on strings stays
			// allowed.
			Assert.Equal("_Keyword", Options.KeywordRenaming.Tag);
			Assert.True(Options.Conversion.AllowSwitchOnStrings);
			// The region choice is saved before the tag is checked.
			Assert.Equal(RegionConversionOption.RemoveRegion, Options.Conversion.RegionHandling);
		}

		[Fact]
		public void DotNetToJavaOptionsStoreOneFlagPerRadioChoiceOnlyOnOk()
		{
			string settings = TestSupport.FreshSettings();
			using (ElvaLin.frmDotNetToJavaOptions dialog = new ElvaLin.frmDotNetToJavaOptions())
			{
				// Before any change, DateTime maps to LocalDateTime and unsigned types map to the
				// signed type of the same size.
				Assert.True(TestSupport.Find<RadioButton>(dialog, "optConvertDateTimeToLocalDateTime").Checked);
				Assert.True(TestSupport.Find<RadioButton>(dialog, "optUnsignedTypeToCorrespondingSignedType").Checked);
				dialog.Show();
				TestSupport.Find<RadioButton>(dialog, "optConvertDateTimeToJavaUtilDate").Checked = true;
				TestSupport.Find<RadioButton>(dialog, "optUnsignedTypeToLargerSignedType").Checked = true;
				TestSupport.Find<Button>(dialog, "cmdOK").PerformClick();
			}
			using (ElvaLin.frmDotNetToJavaOptions dialog = new ElvaLin.frmDotNetToJavaOptions())
			{
				dialog.Show();
				// This second change is cancelled, so the values checked below are the ones
				// confirmed with OK in the first dialog.
				TestSupport.Find<RadioButton>(dialog, "optDateTimeUnchanged").Checked = true;
				TestSupport.Find<Button>(dialog, "cmdCancel").PerformClick();
			}

			TorbeLio.SettingsFile = settings;
			// The engine's versions read the same stored choices under their own names.
			Assert.False(Options._g1573.Copyright_LorriVik_g1591);
			Assert.True(Options._g1650._g1670);
			Assert.True(Options.Copyright_LorriVik_g1656.Copyright_LorriVik_g1676);
			// Choosing java.util.Date clears the LocalDateTime flag: each radio choice has its own
			// stored flag, and only the chosen one is true.
			Assert.False(Options.CurrentOptionSetForConversion.ConvertDateTimeToLocalDateTime);
			Assert.True(Options.CurrentOptionSetForConversion.ConvertDateTimeToJavaUtilDate);
			// Choosing the larger signed type sets its flag and leaves bit masking of unsigned
			// references off.
			Assert.True(Options.OptionSetForJavaOutput.UnsignedTypesToNextLargerSignedType);
			Assert.False(Options.OptionSetForJavaOutput.BitMaskUnsignedReferences);
		}

		[Fact]
		public void CopyrightsNamesTheCompanyAndTheYearRange()
		{
			using (RenmeRio.frmCopyrights dialog = new RenmeRio.frmCopyrights())
			{
				string text = TestSupport.Find<TextBox>(dialog, "txtCopyrights").Text;
				Assert.Contains("Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " LorriVik, Inc.", text);
			}
		}
	}
}
