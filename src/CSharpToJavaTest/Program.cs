/*
 * Drives a project conversion and the follow-up views from the progress window.
 * PerformProjectConversion gives a FileProcessor the window's progress callbacks and runs it,
 * either inline or on a background task while the UI keeps pumping messages. ShowRemainingMessages
 * collects a folder's output files and opens the remaining-messages dialog. CompareFromPath builds
 * lists of original and converted files, through GatherFiles or the project reader, for the
 * comparison form. Program.Busy brackets a conversion, and StartingProgress/FinishedProgress
 * bracket the message gathering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ProgramConverter;

namespace CSharpToJavaTest
{
	internal static class ProjectConversion
	{
		/// <summary>
		/// Set on each call to PerformProjectConversion, so it holds the processor of the last run.
		/// </summary>
		private static FileProcessor Converter;

		// Runs the given conversion, reporting its progress in the progress window.
		public static void PerformProjectConversion(FileProcessor C)
		{
			// Busy is cleared in the finally block, so it is reset on success, on an exception
			// from Process and on the early return below.
			Program.Busy = true;
			try
			{
				Converter = C;
				// Must come before Process, which calls Report on these four indicators without
				// null checks. Progress<T> posts each report to the synchronization context
				// captured when it is created.
				Converter.SetProgressIndicators(new Progress<string>(Program.ProgressForm.AssemblyIndicatorUpdate), new Progress<string>(Program.ProgressForm.FullAssemblyIndicatorUpdate), new Progress<int>(Program.ProgressForm.NumFilesIndicatorUpdate), new Progress<int>(Program.ProgressForm.TotalFilesIndicatorUpdate));
				// With ConvertContent set, Process runs on the calling thread, no file-count bar
				// is set, and the finally block skips ConversionFinished.
				if (Program.ConvertContent)
				{
					Converter.Process();
					return;
				}
				Program.ProgressForm.SetFilesConvertingBar(Converter.NumberOfFiles);
				var LongTask = new System.Threading.Tasks.Task(Converter.Process);
				LongTask.Start();
				// DoEvents lets the message loop handle queued work, including posted progress
				// reports, while the task runs; the 10 ms sleep keeps the loop from spinning a
				// core.
				while (!LongTask.IsCompleted)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				// Rethrows an exception from Process as the original exception rather than as an
				// AggregateException.
				LongTask.GetAwaiter().GetResult();
			}
			finally
			{
				Program.Busy = false;
				if (!Program.ConvertContent) Program.ProgressForm.ConversionFinished();
			}
		}

		// Shows the remaining conversion messages of the converted files in the given folder.
		public static void ShowRemainingMessages(string Path)
		{
			if (Directory.Exists(Path))
			{
				try
				{
					// Compiles all of the remaining conversion messages into a list.
					Program.StartingProgress();
					var DirectoryFilesList = new List<string>();
					// C++ output is split into .h and .cpp files, so both patterns are searched;
					// other targets use one pattern built from App.OutputExtension.
					if (App.IsCPP)
					{
						FileUtilities.FindFilesInDirectory(Path, "*.h", DirectoryFilesList);
						FileUtilities.FindFilesInDirectory(Path, "*.cpp", DirectoryFilesList);
					}
					else
						FileUtilities.FindFilesInDirectory(Path, "*" + App.OutputExtension, DirectoryFilesList);
					// The constructor reports through IsEmpty whether any messages were found; the
					// dialog is shown only when there are some.
					ConversionMessages RemainingMessages = new ConversionMessages(DirectoryFilesList, out bool IsEmpty);
					try
					{
						if (IsEmpty)
						{
							MsgBox.Show(Program.ProgressForm, "There are no remaining conversion messages for this item.");
						}
						else RemainingMessages.ShowDialog(Program.ProgressForm);
					}
					finally
					{
						if (RemainingMessages != null) RemainingMessages.Dispose();
					}
				}
				finally
				{
					Program.FinishedProgress();
				}
			}
			else
			{
				MsgBox.Show("The path " + Path + " was not found.");
			}
		}

		// Compares original and converted files, given as files or as folders.
		public static void CompareFromPath(string OriginalPath, string ConvertedPath)
		{
			if (App.IsTestFiles || App.IsFlutterDart)
			{
				if (File.Exists(OriginalPath))
				{
					if (!File.Exists(ConvertedPath))
						MsgBox.Show(Program.ProgressForm, "The file " + ConvertedPath + " was not found.");
				}
				else if (Directory.Exists(OriginalPath))
				{
					GatherFiles(OriginalPath, ConvertedPath, out _, out _);
				}
			}
			else if (App.TargetsJava || App.TargetsCSharp)
			{
				// For Java or C# targets a file path is taken as a project file: its source files
				// are read through ProjectFiles.Reader, and ConvertedPath must be a folder.
				if (File.Exists(OriginalPath))
				{
					var OriginalDirectory = System.IO.Path.GetDirectoryName(OriginalPath);
					if (Directory.Exists(ConvertedPath))
					{
						ProjectFiles.Reader.FindSourceFiles(OriginalDirectory, OriginalPath, out List<string> OriginalFilesList, out bool Problem);
						// With no source files found nothing is shown; with files found but
						// Problem set, a warning takes the place of the comparison.
						if (OriginalFilesList.Count > 0)
						{
							if (Problem)
							{
								MsgBox.ShowWarning(Messages.ProjectFileProblem);
								return;
							}
							GatherConvertedFiles(ConvertedPath, out List<string> ConvertedFilesList);
							using (var F2 = new ComparisonForm(OriginalFilesList, ConvertedFilesList))
							{
								F2.ShowDialog(Program.ProgressForm);
							}
						}
					}
					else
					{
						MsgBox.Show(Program.ProgressForm, "The path " + ConvertedPath + " was not found.");
					}
				}
				else if (Directory.Exists(OriginalPath))
				{
					// GatherFiles always returns non-null lists and has already shown a message if
					// a folder is missing or holds no originals, so Count alone decides whether
					// the form opens.
					GatherFiles(OriginalPath, ConvertedPath, out List<string> OriginalFilesList, out List<string> ConvertedFilesList);
					if (OriginalFilesList.Count > 0)
					{
						using (var F2 = new ComparisonForm(OriginalFilesList, ConvertedFilesList))
						{
							F2.ShowDialog(Program.ProgressForm);
						}
					}
				}
			}
			else
			{
				GatherFiles(OriginalPath, ConvertedPath, out _, out _);
			}
		}

		// Collects the original files and the converted files of the given folders.
		private static void GatherFiles(string OriginalPath, string ConvertedPath, out List<string> OriginalFilesList, out List<string> ConvertedFilesList)
		{
			// Both lists are created before any check, so every caller gets non-null lists even
			// when a path is missing.
			OriginalFilesList = new List<string>();
			ConvertedFilesList = new List<string>();
			if (Directory.Exists(OriginalPath))
			{
				if (Directory.Exists(ConvertedPath))
				{
					// Converted files are searched only when at least one original was found;
					// otherwise ConvertedFilesList stays empty.
					FileUtilities.FindFilesInDirectory(OriginalPath, "*" + App.InputExtension, OriginalFilesList);
					if (OriginalFilesList.Count > 0)
					{
						FileUtilities.FindFilesInDirectory(ConvertedPath, "*" + App.OutputExtension, ConvertedFilesList);
					}
					else
					{
						MsgBox.Show(Program.ProgressForm, "The path " + OriginalPath + " did not contain any original source code files.");
					}
				}
				else
				{
					MsgBox.Show(Program.ProgressForm, "The path " + ConvertedPath + " was not found.");
				}
			}
			else
			{
				MsgBox.Show(Program.ProgressForm, "The path " + OriginalPath + " was not found.");
			}
		}

		// Collects the converted files of the given folder.
		private static void GatherConvertedFiles(string ConvertedPath, out List<string> ConvertedFilesList)
		{
			// Returns an empty list, and shows a message, when the folder is missing.
			ConvertedFilesList = new List<string>();
			if (Directory.Exists(ConvertedPath))
			{
				FileUtilities.FindFilesInDirectory(ConvertedPath, "*" + App.OutputExtension, ConvertedFilesList);
			}
			else
			{
				MsgBox.Show(Program.ProgressForm, "The path " + ConvertedPath + " was not found.");
			}
		}
	}
}
