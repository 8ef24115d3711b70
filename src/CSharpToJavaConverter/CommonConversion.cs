/*
 * Feeds a built-in sample through the converter and registers the menu entries that select
 * samples. ConvertToTarget fetches the sample source by key and clears logged exception messages.
 * It then converts with App.Deferred held true, and the finally block clears that flag again even
 * when conversion throws. Each key that GetMenuNames registers names a case in
 * Samples.GetSourceAndTarget.
 */
using System;

namespace CSharpToJavaConverter;

internal static class CommonConversion
{
    public static void ConvertToTarget(bool propertiesChanged, string sampleStringValue)
    {
        // Returns before any work, so no sample is loaded or converted while events are
        // suppressed.
        if (App.SkipEvents)
            return;

        Samples.GetSourceAndTarget(sampleStringValue, out string source, out string target);

        ExceptionLog.ResetExceptionLogMessages();

        App.Deferred = true;
        try
        {
            string converted = MemberConversion.ConvertCoreSource(source, true, "");
            // The output window and ConversionPathSource change only when propertiesChanged is
            // true; otherwise the conversion still runs but its result is dropped.
            if (propertiesChanged) 
            {
                MainForm.Instance.ConversionPathSource = source;
                MainForm.Instance.UpdateOutputWindow(converted);
            }
        }
        finally
        {
            App.Deferred = false;
        }
    }

    public static void GetMenuNames()
    {
        MainForm.Instance.AddMenuItem("Attributes", "AttributesSample");
        MainForm.Instance.AddMenuItem("Collections", "Collections");
        MainForm.Instance.AddMenuItem("Events && Delegates", "EventsAndDelegates");
        MainForm.Instance.AddMenuItem("Generics", "GenericsMisc");
        MainForm.Instance.AddMenuItem("Inheritance", "Inheritance");
        MainForm.Instance.AddMenuItem("Operator Overloading", "OperatorOverloading");
        MainForm.Instance.AddMenuItem("Properties", "Properties");
        MainForm.Instance.AddMenuItem("Switch Expressions", "SwitchExpressions");
        MainForm.Instance.AddMenuItem("Type Comparison && Casting", "TypeComparisonAndCasting");
        MainForm.Instance.AddMenuItem("Unmanaged DLL Access", "UnmanagedDLLAccess");
        MainForm.Instance.AddMenuItem("Variable Declarations", "VariableDeclarations");
    }
}
