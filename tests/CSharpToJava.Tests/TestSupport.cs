using System;
using System.IO;
using System.Windows.Forms;

// The program's forms are tested one after another: they share the settings store and the
// window system.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CSharpToJava.Tests
{
	internal static class TestSupport
	{
		/// <summary>
		/// A folder of its own for one test.
		/// </summary>
		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "c2j-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// The main window, hidden, as the conversions find it.
		/// </summary>
		public static MainForm NewMainWindow()
		{
			Program.ProgressForm = new MainForm();
			return Program.ProgressForm;
		}

		/// <summary>
		/// Points the settings store at a new empty file, as on a first start.
		/// </summary>
		public static string FreshSettings()
		{
			string file = Path.Combine(Path.GetTempPath(), "c2j-tests-" + Guid.NewGuid().ToString("N"), "settings.txt");
			TorbeLio.SettingsFile = file;
			return file;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Clicks a button of a shown form and closes every message box that the click opens,
		/// returning the title of the last one (null when none was shown).
		/// </summary>
		public static string ClickClosingMessageBoxes(Button button)
		{
			return RunClosingMessageBoxes(button.PerformClick);
		}

		/// <summary>
		/// Runs an action and closes every message box or dialog it opens, returning the title of
		/// the last one (null when none was shown).
		/// </summary>
		public static string RunClosingMessageBoxes(Action action)
		{
			return RunClosingDialogs(action, null);
		}

		/// <summary>
		/// Runs an action and closes every modal window it opens, after letting inspect look at it;
		/// returns the title of the last one (null when none was shown).
		/// </summary>
		public static string RunClosingDialogs(Action action, Action<Form> inspect)
		{
			string shown = null;
			using (Timer closer = new Timer())
			{
				closer.Interval = 100;
				closer.Tick += (sender, e) =>
				{
					foreach (Form open in Application.OpenForms)
					{
						if (open.Modal)
						{
							shown = open.Text;
							inspect?.Invoke(open);
							open.Close();
							return;
						}
					}
				};
				closer.Start();
				action();
			}
			return shown;
		}
	}
}
