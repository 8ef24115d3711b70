/// <summary>
/// Runs conversions through a Form1 instance that is built without being shown, and saves results
/// to disk.
/// </summary>
internal static class ucFitnessTestForm
{
    private static Form1 formRef;
    /// <summary>
    /// IsTestMode is set for the length of the run and is always cleared in finally, even if the
    /// conversion throws. The Convert methods check this flag to refuse re-entry.
    /// </summary>
    public static void prepareFormSimulatedToRunConversion(Form1 form)
    {
        Converter.IsTestMode = true;

        string copyright;
        AppInfo.Current.Details.GetCopyright(out copyright);
        if (copyright.Length > 0)
        {
            cMessageOutput.OutputBanner(copyright);
        }
        cVersionInfo.WriteVersionAndOthers();

        try
        {
            formRef = form;
            // Outside the command line the conversion runs on a worker task while this thread
            // pumps messages every 10 ms. That keeps the UI responsive, but it also lets UI events
            // start another conversion; the IsTestMode guard stops that. An exception inside the
            // task is rethrown here, as it is on the command line.
            if (Converter.InCommandLine)
            {
                formRef.convertPartOfForm();
            }
            else
            {
                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(formRef.convertPartOfForm);
                task.Start();
                while (!task.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                task.GetAwaiter().GetResult();
            }
        }
        finally
        {
            Converter.IsTestMode = false;
        }
    }

    /// <summary>
    /// An empty or whitespace-only result is reported and nothing is written. An empty path opens a
    /// save dialog, and cancelling that dialog aborts the save.
    /// </summary>
    public static void saveResults(string desktopFilePath, string targetContent)
    {
        if (targetContent.Trim().Length == 0)
        {
            cMessageOutput.OutputString("There are no conversion results to save at this time");
            return;
        }
        if (desktopFilePath.Length == 0)
        {
            string targetExt = App.TargetFileExtension;
            desktopFilePath = Converter.SelectFile("Save " + App.ProductNameForTargetLanguage + " Results", App.ProductNameForTargetLanguage + " Code Files (*" + targetExt + ")|*" + targetExt + "|All Files (*.*)|*.*", targetExt, MyGlobalVars.MyInitialFolder, "", Converter.formResult);
            if (desktopFilePath.Length == 0)
            {
                return;
            }
        }

        //make a backup file of the one existing
        if (System.IO.File.Exists(desktopFilePath))
        {
            // An existing file is never overwritten. It is renamed to ".bak", or if that is taken,
            // to the first free ".bak1", ".bak2" and so on. For example, with x.java.bak and
            // x.java.bak1 present, the old file becomes x.java.bak2.
            if (!System.IO.File.Exists(desktopFilePath + ".bak"))
            {
                System.IO.File.Move(desktopFilePath, desktopFilePath + ".bak");
            }
            else
            {
                int i = 1;
                while (System.IO.File.Exists(desktopFilePath + ".bak" + i.ToString()))
                {
                    i++;
                }
                System.IO.File.Move(desktopFilePath, desktopFilePath + ".bak" + i.ToString());
            }
        }

        // The chosen folder is remembered so the next save dialog opens there.
        MyGlobalVars.MyInitialFolder = System.IO.Path.GetDirectoryName(desktopFilePath);
        // Line endings are normalised to "\r\n"; input that already has "\r\n" keeps it, and bare
        // '\r' is left as it is.
        FileFunctions.WriteAllText(desktopFilePath, targetContent.Trim().Replace("\r\n", "\n").Replace('\n'.ToString(), "\r\n"), new System.Text.UTF8Encoding(FileFunctions.EmitByteOrderMark));
        if (Converter.InCommandLine)
        {
            System.Console.WriteLine(cMessageTexts.ResultsSaved);
        }
    }

    public static void ConvertFromSample(bool pFastSampleTest, Sample pSample)
    {
        // This returns early while a simulated run is in progress, since that run pumps UI
        // messages and could otherwise be re-entered.
        if (Converter.IsTestMode)
        {
            return; //don't reenter
        }
        string source, target;
        Samples.GetSourceAndTarget(pSample, out source, out target);
        cIDEOperations.StartConnection();
        ConversionState.IsConverting = true;
        try
        {
            // The second argument differs from the one ConvertFromForm passes (true here, false
            // there); its meaning is not shown here.
            Form1 testForm = new Form1(source, true, "");
            prepareFormSimulatedToRunConversion(testForm);
            string result = testForm.cMyTargetText;
            // The sample and its result are copied into the main form only for a fast sample test.
            // Otherwise the result is read but not used.
            if (pFastSampleTest)
            {
                Converter.formResult.SourceText = source;
                Converter.formResult.setTarget(result);
            }
        }
        finally
        {
            ConversionState.IsConverting = false;
        }
    }

    public static void ConvertFromForm(string pStartWithSource, string pTopInitialContent, bool pShowErrorMessage)
    {
        if (Converter.IsTestMode)
        {
            return; //don't reenter
        }

        // Whitespace-only input counts as empty. The message and focus change appear only when
        // asked for, but the method returns either way.
        if (Converter.formResult.SourceText.Trim().Length == 0)
        {
            if (pShowErrorMessage)
            {
                cMessageOutput.OutputString("Enter some " + App.SourceLanguageName + " code to convert.");
                Converter.formResult.SelectSource();
            }
            return;
        }

        //if ASP.NET code validate that we can actually process this
        if (App.CanBeActiveServerPage || App.CanBeWebPage)
        {
            // This is a cheap whole-text check first. The line-by-line scan that follows skips
            // blank and comment lines, so a "page language" that appears only in a comment does
            // not block the conversion.
            if (cStrings.indexOfInStr(Converter.formResult.SourceText, "page language") > -1 || cStrings.indexOfInStr(Converter.formResult.SourceText, "script language") > -1)
            {
                cFormCommandsAndCodeDisplay.ResetCommentState();
                System.Collections.Generic.List<string> sourceLines = new System.Collections.Generic.List<string>(cStringUtility.GetTextLines(Converter.formResult.SourceText));
                for (int i = 0; i < sourceLines.Count; i++)
                {
                    string sourceLine = sourceLines[i].Trim();
                    if (sourceLine.Length == 0 || cStrings.startsWith(sourceLine, cFormCommandsAndCodeDisplay.COMMENT)) //first see if there is something valid in this line (empty, or comment)
                    {
                        continue; //avoid empty lines, or useless comment for this case
                    }
                    string convertedComment;
                    cFormCommandsAndCodeDisplay.ConvertComment(ref sourceLine, out convertedComment);
                    if (cStringUtility.indexOf(sourceLine, "page language", 0, false) > -1 || cStringUtility.indexOf(sourceLine, "script language", 0, false) > -1)
                    {
                        if (pShowErrorMessage)
                        {
                            cMessageOutput.OutputString("ASP.NET script is not converted by " + App.ProductName + ".");
                        }
                        return;
                    }
                }
            }
        }

        // IsConverting and the fast display flag are set before the try block and reset in
        // finally. Every early return below therefore still restores them.
        ConversionState.IsConverting = true;
        if (!Converter.InCommandLine)
        {
            Converter.formResult.doFastInputResultConversionDisplay = false;
        }

        try
        {
            cIDEOperations.StartConnection();
            if (App.IsDisplayingInformation)
            {
                Converter.formResult.setTarget(cloneOfCopingtoTempClass.returningText());
                return;
            }
            //some computed immediate information, should we show some information
            if (Converter.formResult.SourceText == cloneOfCopingtoTempClass.getDefaultText() || Converter.formResult.SourceText == cloneOfCopingtoTempClass.getDefaultTextWithoutInitialValue())
            {
                App.checkStatistics();
                Converter.formResult.setStatisticTexts();
                Converter.formResult.setTarget(cloneOfCopingtoTempClass.returningText());
                return;
            }
            if (Converter.formResult.SourceText == cloneOfCopingtoTempClass.getDefaultTextEyeCatching() || Converter.formResult.SourceText == cloneOfCopingtoTempClass.getDefaultTextJava())
            {
                Converter.formResult.setTarget(cloneOfCopingtoTempClass.returningText());
                return;
            }

            Form1 testForm = new Form1(Converter.formResult.SourceText, false, "");
            prepareFormSimulatedToRunConversion(testForm);
            string result = testForm.cMyTargetText;
            // An empty result keeps the previous target text and clears the source file name.
            if (result.Length > 0)
            {
                Converter.formResult.setTarget(result);
            }
            else
            {
                Converter.formResult.SourceFileName = "";
            }
            if (ConversionState.ShowMessagesAfterConversion)
            {
                cMessageOutput.ShowMessage();
            }
        }
        finally
        {
            ConversionState.IsConverting = false;
            if (!Converter.InCommandLine)
            {
                Converter.formResult.doFastInputResultConversionDisplay = true;
            }
        }
    }
}
