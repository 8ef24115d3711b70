/*
 *	This class is used to hold files that are needed by Java to replicate items that are in the .NET framework.
 *	In order for the converted code to compile the files have to be added to the target Java solution/project also.
 */

internal static class HelperClassesCSharpToJava
{
    /// <summary>
    /// The generated OutObject field and every generated tryParse method build their Java text from
    /// this name, so changing it renames the field consistently in all of them.
    /// </summary>
    public static string OutArgValueFieldName
    {
        get { return "outArgValue"; }
    }

    /// <summary>
    /// Used as the Java class name in OutObjectText and as the result parameter type in
    /// TryParseHelperText.
    /// </summary>
    public static string OutObjectClassName
    {
        get { return "OutObject"; }
    }

    public static string OutObjectClassNamePackageQualified
    {
        get
        {
            // An empty package name yields the bare class name; with package "helpers" the result
            // is "helpers.OutObject".
            if (App.HelperClassPackageName.Length > 0)
                return App.HelperClassPackageName + "." + OutObjectClassName;
            return OutObjectClassName;
        }
    }

    /// <summary>
    /// Builds Java source for a final generic class with one public field of type T, so a callee
    /// can write a value that the caller reads back in place of a C# out argument; lines are joined
    /// with CRLF.
    /// </summary>
    public static string OutObjectText
    {
        get
        {
            // The year range in the header is computed from App.ProductName each time the property
            // is read.
            return "package " + App.HelperClassPackageName + ";\r\n\r\n" +
                "//----------------------------------------------------------------------------------------\r\n" +
                "//	Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " Brightleaf Code Labs, Inc.\r\n" +
                "//	This class can be used by anyone provided that the copyright notice remains intact." + "\r\n//\r\n" +
                "//	This class is used to replicate the ability to have 'out' parameters in Java." + "\r\n" +
                "//----------------------------------------------------------------------------------------" + "\r\n" +
                "public final class " + OutObjectClassName + "<T>" + "\r\n" +
                "{" + "\r\n" +
                "	public T " + OutArgValueFieldName + ";" + "\r\n" +
                "}";
        }
    }

    public static string TryParseHelperClassName { get { return "TryParseHelper"; } }

    /// <summary>
    /// Builds a Java class of static tryParse methods that each take a string and an OutObject
    /// result, returning a boolean in the manner of C# TryParse.
    /// </summary>
    public static string TryParseHelperText
    {
        get
        {
            // The Int, Short, Long, Byte, Double and Float methods call the wrapper's parse method
            // inside try; on success they store the value in the result field and return true, and
            // on NumberFormatException they return false and leave the field untouched. The
            // Boolean method first sets the field to false and accepts only "true" or "false",
            // ignoring case and surrounding spaces, because Boolean.parseBoolean never throws and
            // would turn any other text into false; " TRUE " stores true and returns true, while
            // "yes" or null returns false.
            string text =
                "package " + App.HelperClassPackageName + ";\r\n\r\n" +
                "//----------------------------------------------------------------------------------------\r\n" +
                "//	Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " Brightleaf Code Labs, Inc.\r\n" +
                "//	This class can be used by anyone provided that the copyright notice remains intact." + "\r\n//\r\n" +
                "//	This class is used to convert some of the C# TryParse methods to Java." + "\r\n" +
                "//----------------------------------------------------------------------------------------" + "\r\n" +
                "public final class " + TryParseHelperClassName + "\r\n" +
                "{" + "\r\n" +
                "	public static boolean tryParseInt(String s, " + App.HelperClassPackageName + "." + OutObjectClassName + "<Integer> result)" + "\r\n" +
                "	{" + "\r\n" +
                "		try" + "\r\n" +
                "		{" + "\r\n" +
                "			result." + OutArgValueFieldName + " = Integer.parseInt(s);" + "\r\n" +
                "			return true;" + "\r\n" +
                "		}" + "\r\n" +
                "		catch (NumberFormatException e)" + "\r\n" +
                "		{" + "\r\n" +
                "			return false;" + "\r\n" +
                "		}" + "\r\n" +
                "	}" + "\r\n\r\n" +
                "	public static boolean tryParseShort(String s, " + App.HelperClassPackageName + "." + OutObjectClassName + "<Short> result)" + "\r\n" +
                "	{" + "\r\n" +
                "		try" + "\r\n" +
                "		{" + "\r\n" +
                "			result." + OutArgValueFieldName + " = Short.parseShort(s);" + "\r\n" +
                "			return true;" + "\r\n" +
                "		}" + "\r\n" +
                "		catch (NumberFormatException e)" + "\r\n" +
                "		{" + "\r\n" +
                "			return false;" + "\r\n" +
                "		}" + "\r\n" +
                "	}" + "\r\n\r\n" +
                "	public static boolean tryParseLong(String s, " + App.HelperClassPackageName + "." + OutObjectClassName + "<Long> result)" + "\r\n" +
                "	{" + "\r\n" +
                "		try" + "\r\n" +
                "		{" + "\r\n" +
                "			result." + OutArgValueFieldName + " = Long.parseLong(s);" + "\r\n" +
                "			return true;" + "\r\n" +
                "		}" + "\r\n" +
                "		catch (NumberFormatException e)" + "\r\n" +
                "		{" + "\r\n" +
                "			return false;" + "\r\n" +
                "		}" + "\r\n" +
                "	}" + "\r\n\r\n" +
                "	public static boolean tryParseByte(String s, " + App.HelperClassPackageName + "." + OutObjectClassName + "<Byte> result)" + "\r\n" +
                "	{" + "\r\n" +
                "		try" + "\r\n" +
                "		{" + "\r\n" +
                "			result." + OutArgValueFieldName + " = Byte.parseByte(s);" + "\r\n" +
                "			return true;" + "\r\n" +
                "		}" + "\r\n" +
                "		catch (NumberFormatException e)" + "\r\n" +
                "		{" + "\r\n" +
                "			return false;" + "\r\n" +
                "		}" + "\r\n" +
                "	}" + "\r\n\r\n" +
                "	public static boolean tryParseDouble(String s, " + App.HelperClassPackageName + "." + OutObjectClassName + "<Double> result)" + "\r\n" +
                "	{" + "\r\n" +
                "		try" + "\r\n" +
                "		{" + "\r\n" +
                "			result." + OutArgValueFieldName + " = Double.parseDouble(s);" + "\r\n" +
                "			return true;" + "\r\n" +
                "		}" + "\r\n" +
                "		catch (NumberFormatException e)" + "\r\n" +
                "		{" + "\r\n" +
                "			return false;" + "\r\n" +
                "		}" + "\r\n" +
                "	}" + "\r\n\r\n" +
                "	public static boolean tryParseFloat(String s, " + App.HelperClassPackageName + "." + OutObjectClassName + "<Float> result)" + "\r\n" +
                "	{" + "\r\n" +
                "		try" + "\r\n" +
                "		{" + "\r\n" +
                "			result." + OutArgValueFieldName + " = Float.parseFloat(s);" + "\r\n" +
                "			return true;" + "\r\n" +
                "		}" + "\r\n" +
                "		catch (NumberFormatException e)" + "\r\n" +
                "		{" + "\r\n" +
                "			return false;" + "\r\n" +
                "		}" + "\r\n" +
                "	}" + "\r\n\r\n" +
                "	public static boolean tryParseBoolean(String s, " + App.HelperClassPackageName + "." + OutObjectClassName + "<Boolean> result)" + "\r\n" +
                "	{" + "\r\n" +
                "		try" + "\r\n" +
                "		{" + "\r\n" +
                "			result." + OutArgValueFieldName + " = false;" + "\r\n" +
                "			if (s == null || !(s.trim().equalsIgnoreCase(\"true\") || s.trim().equalsIgnoreCase(\"false\")))" + "\r\n" +
                "				return false;" + "\r\n" +
                "			result." + OutArgValueFieldName + " = Boolean.parseBoolean(s.trim());" + "\r\n" +
                "			return true;" + "\r\n" +
                "		}" + "\r\n" +
                "		catch (NumberFormatException e)" + "\r\n" +
                "		{" + "\r\n" +
                "			return false;" + "\r\n" +
                "		}" + "\r\n" +
                "	}" + "\r\n" +
                "}";
            // The text is rebuilt on every read, so it always reflects the current package name.
            return text;
        }
    }

    /// <summary>
    /// Also serves as the upper bound of the EventHandler type parameter, so both generated files
    /// must agree on this name.
    /// </summary>
    public static string EventArgsClassName { get { return "EventArgs"; } }

    public static string EventArgsText
    {
        get
        {
            // Generates a minimal Java class with a public no-argument constructor and a static
            // Empty field declared without an initializer.
            string text =
                "package " + App.HelperClassPackageName + ";\r\n\r\n" +
                "public class " + EventArgsClassName + "\r\n" +
                "{" + "\r\n" +
                "	public static " + EventArgsClassName + " Empty;" + "\r\n\r\n" +
                "	public " + EventArgsClassName + "()" + "\r\n" +
                "	{" + "\r\n" +
                "	}" + "\r\n" +
                "}";
            return text;
        }
    }

    public static string EventHandlerClassName { get { return "EventHandler"; } }

    public static string EventHandlerText
    {
        get
        {
            // Because the interface has a single abstract method, invoke(sender, e), Java lambdas
            // and method references can serve as handlers; T is limited to EventArgs or its
            // subclasses.
            string text =
                "package " + App.HelperClassPackageName + ";\r\n\r\n" +
                "@FunctionalInterface" + "\r\n" +
                "public interface " + EventHandlerClassName + "<T extends " + EventArgsClassName + ">" + "\r\n" +
                "{" + "\r\n" +
                "	void invoke(Object sender, T e);" + "\r\n" +
                "}";
            return text;
        }
    }

    /// <summary>
    /// The name given to the generated generic event class in EventSimulationText.
    /// </summary>
    public static string EventSimulationClassName { get { return "Event"; } }

    public static string EventSimulationText
    {
        get
        {
            // The generated Event<T> keeps named listeners in a HashMap keyed by method name and
            // unnamed ones in an ArrayList. Adding under an existing name is ignored, so the first
            // registration wins, and removeListener works by name alone, leaving no way to remove
            // an unnamed listener. listeners() returns a fresh list, named ones first in HashMap
            // order and then unnamed ones in insertion order; for example adding "a" with h1, "a"
            // with h2, then h3 yields [h1, h3].
            string text =
                "package " + App.HelperClassPackageName + ";\r\n\r\n" +
                "//----------------------------------------------------------------------------------------\r\n" +
                "//	Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " Brightleaf Code Labs, Inc.\r\n" +
                "//	This class can be used by anyone provided that the copyright notice remains intact." + "\r\n//\r\n" +
                "//	This class is used to convert C# events to Java." + "\r\n" +
                "//----------------------------------------------------------------------------------------" + "\r\n" +
                "public final class " + EventSimulationClassName + "<T>" + "\r\n" +
                "{" + "\r\n" +
                "	private java.util.Map<String, T> namedListeners = new java.util.HashMap<String, T>();" + "\r\n" +
                "	public void addListener(String methodName, T namedEventHandlerMethod)" + "\r\n" +
                "	{" + "\r\n" +
                "		if (!namedListeners.containsKey(methodName))" + "\r\n" +
                "			namedListeners.put(methodName, namedEventHandlerMethod);" + "\r\n" +
                "	}" + "\r\n" +
                "	public void removeListener(String methodName)" + "\r\n" +
                "	{" + "\r\n" +
                "		if (namedListeners.containsKey(methodName))" + "\r\n" +
                "			namedListeners.remove(methodName);" + "\r\n" +
                "	}" + "\r\n\r\n" +

                "	private java.util.List<T> anonymousListeners = new java.util.ArrayList<T>();" + "\r\n" +
                "	public void addListener(T unnamedEventHandlerMethod)" + "\r\n" +
                "	{" + "\r\n" +
                "		anonymousListeners.add(unnamedEventHandlerMethod);" + "\r\n" +
                "	}" + "\r\n\r\n" +

                "	public java.util.List<T> listeners()" + "\r\n" +
                "	{" + "\r\n" +
                "		java.util.List<T> allListeners = new java.util.ArrayList<T>();" + "\r\n" +
                "		allListeners.addAll(namedListeners.values());" + "\r\n" +
                "		allListeners.addAll(anonymousListeners);" + "\r\n" +
                "		return allListeners;" + "\r\n" +
                "	}" + "\r\n" +
                "}";
            // Like the other helper texts, the source is built anew on every read of the property.
            return text;
        }
    }
}
