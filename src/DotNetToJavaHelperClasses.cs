/*
 * Produces the Java source text of helper classes that stand in for .NET date, rounding,
 * by-reference, list, primitive-array, enum and string behaviour in converted code. Each helper
 * has a short-name property, a package-qualified name property built from
 * App.HelperClassPackageName, and a text property that assembles the class in a StringBuilder one
 * line at a time. Every text property writes the package line first, then the shared header from
 * AppendSummaryHeader, then the class body, and finally passes the builder through ToText to
 * normalise line separators. Nothing is cached, so each read rebuilds the text from the current
 * package name and picks up any change to it. Identifiers such as RefArgValueFieldName and
 * AddPrimitiveArrayToListMethodName are their own properties and are spliced into the generated
 * text, so the declared Java names always match what those properties return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

internal static class DotNetToJavaHelperClasses
{

	/// <summary>
	/// Short Java class name; DateHelperText uses it in the class declaration and
	/// DateHelperClassNamePackageQualified builds on it, so changing it renames both consistently.
	/// </summary>
	public static string DateHelperClassName
	{
		get
		{
			return "DateHelper";
		}
	}

	/// <summary>
	/// Joins the package name, a dot and the short name; for a package named helpers the result is
	/// helpers.DateHelper.
	/// </summary>
	public static string DateHelperClassNamePackageQualified
	{
		get
		{
			return App.HelperClassPackageName + '.' + DateHelperClassName;
		}
	}

	/// <summary>
	/// Builds a Java class of static date methods on java.util.Calendar that take and return
	/// .NET-style month numbers 1 to 12 while Calendar itself counts months 0 to 11.
	/// </summary>
	public static string DateHelperText
	{
		get
		{
			StringBuilder builder = new StringBuilder();

			// The package clause must be the first statement of a Java source file, which is why
			// it is written before the header comment block.
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			// Appends the blank line and shared comment banner; the class-specific description
			// lines that follow close that banner.
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to replicate some .NET System.Date members with java.util.Date.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + DateHelperClassName);
			builder.AppendLine("{");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces various System.Date instance properties, such as 'Hour'.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated datePart reads any Calendar field of the given date, and only the
			// MONTH field is shifted; for example a date in March gives Calendar value 2, returned
			// as 3.
			builder.AppendLine("\tpublic static int datePart(int calendarDatePart, java.util.Date date)");
			builder.AppendLine("\t{");
			// Calendar.getInstance uses the default time zone and locale of the JVM running the
			// converted code, so the fields read here reflect that zone.
			builder.AppendLine("\t\tjava.util.Calendar c = java.util.Calendar.getInstance();");
			builder.AppendLine("\t\tc.setTime(date);");
			builder.AppendLine("\t\tif (calendarDatePart == java.util.Calendar.MONTH)");
			builder.AppendLine("\t\t\t// Month in java.util.Calendar is 0-based, so add 1 to replicate .NET:");
			builder.AppendLine("\t\t\treturn c.get(calendarDatePart) + 1;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn c.get(calendarDatePart);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the static System.Date method 'DaysInMonth'. We follow the");
			builder.AppendLine("\t// .NET convention of using 1 to 12 for months, not 0 to 11 as is common in Java.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated daysInMonth accepts month 1 to 12; for month 2 of a leap year the
			// calendar is built with month index 1 and getActualMaximum of DAY_OF_MONTH yields 29.
			builder.AppendLine("\tpublic static int daysInMonth(int year, int month)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\t// Month in java.util.Calendar is 0-based, so subtract 1:");
			// Day 1 is used only so the calendar points inside the requested month; the maximum is
			// then taken for that month.
			builder.AppendLine("\t\tjava.util.Calendar cal = new java.util.GregorianCalendar(year, month - 1, 1);");
			builder.AppendLine("\t\treturn cal.getActualMaximum(java.util.Calendar.DAY_OF_MONTH);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the static System.Date property 'Today'.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated today reads year, month and day from the current instant and delegates
			// to dateForYMDHMS with zero hour, minute and second, so the result is local midnight
			// of the current day.
			builder.AppendLine("\tpublic static java.util.Date today()");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tjava.util.Calendar now = java.util.Calendar.getInstance();");
			builder.AppendLine("\t\t// Month in java.util.Calendar is 0-based, so add 1 to replicate .NET:");
			// The month is raised by one here only because dateForYMDHMS lowers it again; both
			// adjustments are needed for the round trip to land on the same month.
			builder.AppendLine("\t\treturn dateForYMDHMS(now.get(java.util.Calendar.YEAR), now.get(java.util.Calendar.MONTH) + 1, now.get(java.util.Calendar.DATE), 0, 0, 0);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// Replaces the deprecated constructor of java.util.Date which takes a year, month,");
			builder.AppendLine("\t// and day, and sets everything else to zero. We follow the .NET convention of");
			builder.AppendLine("\t// using 1 to 12 for months, not 0 to 11 as is common in Java.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated dateForYMD is a shortcut to dateForYMDHMS with the time parts at zero.
			builder.AppendLine("\tpublic static java.util.Date dateForYMD(int year, int month, int day)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\treturn dateForYMDHMS(year, month, day, 0, 0, 0);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// Replaces the deprecated constructor of java.util.Date which takes a year, month,");
			builder.AppendLine("\t// day, hour, minute, and second. We follow  the .NET convention of using 1 to 12");
			builder.AppendLine("\t// for months, not 0 to 11 as is common in Java.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated dateForYMDHMS takes a 1-based month and builds the date from a cleared
			// Calendar.
			builder.AppendLine("\tpublic static java.util.Date dateForYMDHMS(int year, int month, int day, int hour, int minute, int second)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tjava.util.Calendar cal = java.util.Calendar.getInstance();");
			// Clearing first resets every field, including milliseconds, which set(year, month,
			// day, hour, minute, second) does not touch; without it the result would keep the
			// current milliseconds.
			builder.AppendLine("\t\tcal.clear();");
			builder.AppendLine("\t\t// Month in java.util.Calendar is 0-based, so subtract 1:");
			builder.AppendLine("\t\tcal.set(year, month - 1, day, hour, minute, second);");
			builder.AppendLine("\t\treturn cal.getTime();");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			// ToText converts separators, so the returned text uses carriage returns between
			// lines.
			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the rounding helper, reused in its class declaration and qualified name.
	/// </summary>
	public static string FloatingPointToIntegerHelperClassName
	{
		get
		{
			return "FloatingPointToInteger";
		}
	}

	/// <summary>
	/// Joins the package name, a dot and the short name in the same way as the date helper.
	/// </summary>
	public static string FloatingPointToIntegerHelperClassNamePackageQualified
	{
		get
		{
			return App.HelperClassPackageName + '.' + FloatingPointToIntegerHelperClassName;
		}
	}

	/// <summary>
	/// Builds a Java class whose four methods round a double to the nearest whole number with
	/// halves going to the even neighbour, then narrow to byte, short, int or long.
	/// </summary>
	public static string FloatingPointToIntegerHelperClassText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert System.Convert methods which convert from");
			builder.AppendLine("// floating point types to integral types.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + FloatingPointToIntegerHelperClassName);
			builder.AppendLine("{");
			// The generated toSByte rounds half to even; 2.5 gives 2, 3.5 gives 4, and 2.7 gives
			// 3.
			builder.AppendLine("\tpublic static byte toSByte(double source)");
			builder.AppendLine("\t{");
			// floor is the largest whole value not above the source; the distance source minus
			// floor lies in the range 0 up to but excluding 1 and decides the rounding direction.
			builder.AppendLine("\t\tbyte floor = (byte)Math.floor(source);");
			// Exactly halfway: for 2.5 floor is 2 and the distance is 0.5; 2 is even, so 2 is
			// returned.
			builder.AppendLine("\t\tif (Math.abs(source - floor) == 0.5)");
			builder.AppendLine("\t\t{");
			// For -2.5 floor is -3, the distance is 0.5 and -3 % 2 is -1, so the ceiling -2 is
			// returned, which is the even neighbour.
			builder.AppendLine("\t\t\tif (floor % 2 == 0)");
			builder.AppendLine("\t\t\t\treturn floor;");
			builder.AppendLine("\t\t\telse");
			builder.AppendLine("\t\t\t\treturn (byte)Math.ceil(source);");
			builder.AppendLine("\t\t}");
			// Below halfway rounds down; 4.2 has floor 4 and distance 0.2, so 4 is returned.
			builder.AppendLine("\t\telse if (Math.abs(source - floor) < 0.5)");
			builder.AppendLine("\t\t\treturn floor;");
			// Above halfway rounds up; 4.8 has floor 4 and distance 0.8, so Math.ceil gives 5.
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn (byte)Math.ceil(source);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated toInt16 repeats the same half-to-even steps as toSByte, narrowing to
			// short instead of byte.
			builder.AppendLine("\tpublic static short toInt16(double source)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tshort floor = (short)Math.floor(source);");
			builder.AppendLine("\t\tif (Math.abs(source - floor) == 0.5)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (floor % 2 == 0)");
			builder.AppendLine("\t\t\t\treturn floor;");
			builder.AppendLine("\t\t\telse");
			builder.AppendLine("\t\t\t\treturn (short)Math.ceil(source);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\telse if (Math.abs(source - floor) < 0.5)");
			builder.AppendLine("\t\t\treturn floor;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn (short)Math.ceil(source);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated toInt32 uses the same steps with int; for example 5.5 has odd floor 5
			// and returns 6.
			builder.AppendLine("\tpublic static int toInt32(double source)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint floor = (int)Math.floor(source);");
			builder.AppendLine("\t\tif (Math.abs(source - floor) == 0.5)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (floor % 2 == 0)");
			builder.AppendLine("\t\t\t\treturn floor;");
			builder.AppendLine("\t\t\telse");
			builder.AppendLine("\t\t\t\treturn (int)Math.ceil(source);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\telse if (Math.abs(source - floor) < 0.5)");
			builder.AppendLine("\t\t\treturn floor;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn (int)Math.ceil(source);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated toInt64 uses the same steps with long; for example 6.5 has even floor
			// 6 and returns 6.
			builder.AppendLine("\tpublic static long toInt64(double source)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tlong floor = (long)Math.floor(source);");
			builder.AppendLine("\t\tif (Math.abs(source - floor) == 0.5)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (floor % 2 == 0)");
			builder.AppendLine("\t\t\t\treturn floor;");
			builder.AppendLine("\t\t\telse");
			builder.AppendLine("\t\t\t\treturn (long)Math.ceil(source);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\telse if (Math.abs(source - floor) < 0.5)");
			builder.AppendLine("\t\t\treturn floor;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn (long)Math.ceil(source);");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the by-reference wrapper class; used in both the class declaration and the
	/// constructor name, which Java requires to match.
	/// </summary>
	public static string RefObjectClassName
	{
		get
		{
			return "RefObject";
		}
	}

	/// <summary>
	/// When App.HelperClassPackageName has no characters the bare class name is returned, so no
	/// leading dot appears; a package named util gives util.RefObject.
	/// </summary>
	public static string RefObjectClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + RefObjectClassName;
			return RefObjectClassName;
		}
	}

	/// <summary>
	/// Name of the single public field in the wrapper; generated code reads and writes the wrapped
	/// value through this field, so its name here and in the generated class stay in step.
	/// </summary>
	public static string RefArgValueFieldName
	{
		get
		{
			return "refArgValue";
		}
	}

	/// <summary>
	/// Builds a generic Java class holding one mutable value, which lets a callee assign a new
	/// value that the caller sees after the call returns.
	/// </summary>
	public static string RefObjectText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to replicate the ability to pass arguments by reference in Java.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			// The type parameter T lets one class wrap a value of any reference type; primitives
			// are boxed when passed to the constructor.
			builder.AppendLine("public final class " + RefObjectClassName + "<T>");
			builder.AppendLine("{");
			// The field is public and not final so the callee can assign to it directly.
			builder.AppendLine("\tpublic T " + RefArgValueFieldName + ";");
			builder.AppendLine("\tpublic " + RefObjectClassName + "(T refArg)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\t" + RefArgValueFieldName + " = refArg;");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the list helper class, reused in its declaration and qualified name.
	/// </summary>
	public static string ListHelperClassName
	{
		get
		{
			return "ListHelper";
		}
	}

	/// <summary>
	/// Same empty-package rule as RefObjectClassNamePackageQualified: the dot is added only when a
	/// package name is set.
	/// </summary>
	public static string ListHelperClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + ListHelperClassName;
			return ListHelperClassName;
		}
	}

	/// <summary>
	/// Builds a Java class of static predicate-based searches and removals over ArrayList, each
	/// taking the list and a java.util.function.Predicate.
	/// </summary>
	public static string ListHelperText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert some of the .NET List methods to Java.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			// The imports come after the header comments, which Java accepts because comments may
			// appear anywhere; they must still follow the package clause and precede the class.
			builder.AppendLine("import java.util.*;");
			builder.AppendLine("import java.util.function.*;");
			builder.AppendLine();
			builder.AppendLine("public final class " + ListHelperClassName);
			builder.AppendLine("{");
			// The generated exists returns true on the first match and false for an empty list.
			builder.AppendLine("\tpublic static <T> boolean exists(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (T element : source)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(element))");
			builder.AppendLine("\t\t\t\treturn true;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn false;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated find returns the first match from the front, or null when nothing
			// matches.
			builder.AppendLine("\tpublic static <T> T find(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (T element : source)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(element))");
			builder.AppendLine("\t\t\t\treturn element;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn null;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated findAll always returns a new list, empty when nothing matches, and
			// leaves the source unchanged; matches keep their original order.
			builder.AppendLine("\tpublic static <T> ArrayList<T> findAll(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tArrayList<T> dest = new ArrayList<T>();");
			builder.AppendLine();
			builder.AppendLine("\t\tfor (T element : source)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(element))");
			builder.AppendLine("\t\t\t\tdest.add(element);");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn dest;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated findIndex scans from index 0 and returns the first matching position,
			// or -1.
			builder.AppendLine("\tpublic static <T> int findIndex(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < source.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t\treturn i;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn -1;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// This overload starts at start; with start 2 on a five-element list it tests indexes
			// 2, 3 and 4.
			builder.AppendLine("\tpublic static <T> int findIndex(ArrayList<T> source, int start, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = start; i < source.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t\treturn i;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn -1;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// This overload tests exactly count positions from start; start 2 and count 3 test 2,
			// 3 and 4, and count 0 tests nothing and returns -1.
			builder.AppendLine("\tpublic static <T> int findIndex(ArrayList<T> source, int start, int count, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = start; i < start + count; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t\treturn i;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn -1;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated findLast walks from the last index down to 0 and returns the first
			// match met, which is the last one in list order, or null.
			builder.AppendLine("\tpublic static <T> T findLast(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = source.size() - 1; i > -1; i--)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t\treturn source.get(i);");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn null;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated findLastIndex walks down from the end and returns the highest matching
			// index, or -1.
			builder.AppendLine("\tpublic static <T> int findLastIndex(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = source.size() - 1; i > -1; i--)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t\treturn i;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn -1;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// This overload walks from start down to 0; start 3 tests 3, 2, 1 and 0.
			builder.AppendLine("\tpublic static <T> int findLastIndex(ArrayList<T> source, int start, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = start; i > -1; i--)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t\treturn i;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn -1;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// This overload tests count positions going down from start; start 5 and count 3 test
			// 5, 4 and 3, since the loop stops once i reaches 2.
			builder.AppendLine("\tpublic static <T> int findLastIndex(ArrayList<T> source, int start, int count, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = start; i > start - count; i--)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t\treturn i;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn -1;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated removeAll deletes matching elements in place and returns how many were
			// removed.
			builder.AppendLine("\tpublic static <T> int removeAll(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint removed = 0;");
			builder.AppendLine("\t\tfor (int i = 0; i < source.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif (predicate.test(source.get(i)))");
			builder.AppendLine("\t\t\t{");
			builder.AppendLine("\t\t\t\tsource.remove(i);");
			// Removing at i shifts the next element into i, so i is stepped back to test it on the
			// next pass; for a, a, b with predicate a, both a items go and 2 is returned.
			builder.AppendLine("\t\t\t\ti--;");
			builder.AppendLine("\t\t\t\tremoved++;");
			builder.AppendLine("\t\t\t}");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn removed;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// The generated trueForAll returns false on the first failing element and true for an
			// empty list.
			builder.AppendLine("\tpublic static <T> boolean trueForAll(ArrayList<T> source, Predicate<T> predicate)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (T element : source)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tif ( ! predicate.test(element))");
			builder.AppendLine("\t\t\t\treturn false;");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn true;");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Integer list helper class.
	/// </summary>
	public static string IntegerListsClassName
	{
		get
		{
			return "IntegerLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string IntegerListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + IntegerListsClassName;
			return IntegerListsClassName;
		}
	}

	/// <summary>
	/// One method name shared by all seven typed list helpers, so changing it renames the method in
	/// every generated class.
	/// </summary>
	public static string AddPrimitiveArrayToListMethodName
	{
		get
		{
			return "addPrimitiveArrayToList";
		}
	}

	/// <summary>
	/// Builds a Java class that copies between List of Integer and int arrays in both directions.
	/// </summary>
	public static string IntegerListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Integer Lists and int arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + IntegerListsClassName);
			builder.AppendLine("{");
			// The generated toArray allocates an array of the list's size and unboxes each element
			// by position; a null element makes intValue throw NullPointerException.
			builder.AppendLine("\tpublic static int[] toArray(java.util.List<Integer> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint[] array = new int[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).intValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// This overload appends each array item to the end of the list in array order, boxing
			// it as it goes.
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int[] array, java.util.List<Integer> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			// This overload inserts the array starting at index, keeping array order.
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, int[] array, java.util.List<Integer> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			// Writing to index + i places each item after the one inserted before it; inserting 7
			// and 8 at index 1 into a, b, c gives a, 7, 8, b, c.
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Short list helper class.
	/// </summary>
	public static string ShortListsClassName
	{
		get
		{
			return "ShortLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string ShortListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + ShortListsClassName;
			return ShortListsClassName;
		}
	}

	/// <summary>
	/// Builds the short variant of the list helper with the same three methods as IntegerListsText,
	/// unboxing through shortValue.
	/// </summary>
	public static string ShortListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Short Lists and short arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + ShortListsClassName);
			builder.AppendLine("{");
			builder.AppendLine("\tpublic static short[] toArray(java.util.List<Short> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tshort[] array = new short[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).shortValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(short[] array, java.util.List<Short> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, short[] array, java.util.List<Short> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Long list helper class.
	/// </summary>
	public static string LongListsClassName
	{
		get
		{
			return "LongLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string LongListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + LongListsClassName;
			return LongListsClassName;
		}
	}

	/// <summary>
	/// Builds the long variant of the list helper, unboxing through longValue.
	/// </summary>
	public static string LongListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Long Lists and long arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + LongListsClassName);
			builder.AppendLine("{");
			builder.AppendLine("\tpublic static long[] toArray(java.util.List<Long> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tlong[] array = new long[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).longValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(long[] array, java.util.List<Long> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, long[] array, java.util.List<Long> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Byte list helper class.
	/// </summary>
	public static string ByteListsClassName
	{
		get
		{
			return "ByteLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string ByteListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + ByteListsClassName;
			return ByteListsClassName;
		}
	}

	/// <summary>
	/// Builds the byte variant of the list helper, unboxing through byteValue.
	/// </summary>
	public static string ByteListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Byte Lists and byte arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + ByteListsClassName);
			builder.AppendLine("{");
			builder.AppendLine("\tpublic static byte[] toArray(java.util.List<Byte> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tbyte[] array = new byte[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).byteValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(byte[] array, java.util.List<Byte> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, byte[] array, java.util.List<Byte> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Float list helper class.
	/// </summary>
	public static string FloatListsClassName
	{
		get
		{
			return "FloatLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string FloatListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + FloatListsClassName;
			return FloatListsClassName;
		}
	}

	/// <summary>
	/// Builds the float variant of the list helper, unboxing through floatValue.
	/// </summary>
	public static string FloatListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Float Lists and float arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + FloatListsClassName);
			builder.AppendLine("{");
			builder.AppendLine("\tpublic static float[] toArray(java.util.List<Float> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfloat[] array = new float[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).floatValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(float[] array, java.util.List<Float> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, float[] array, java.util.List<Float> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Double list helper class.
	/// </summary>
	public static string DoubleListsClassName
	{
		get
		{
			return "DoubleLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string DoubleListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + DoubleListsClassName;
			return DoubleListsClassName;
		}
	}

	/// <summary>
	/// Builds the double variant of the list helper, unboxing through doubleValue.
	/// </summary>
	public static string DoubleListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Double Lists and double arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + DoubleListsClassName);
			builder.AppendLine("{");
			builder.AppendLine("\tpublic static double[] toArray(java.util.List<Double> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tdouble[] array = new double[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).doubleValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(double[] array, java.util.List<Double> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, double[] array, java.util.List<Double> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Boolean list helper class.
	/// </summary>
	public static string BooleanListsClassName
	{
		get
		{
			return "BooleanLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string BooleanListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + BooleanListsClassName;
			return BooleanListsClassName;
		}
	}

	/// <summary>
	/// Builds the boolean variant of the list helper, unboxing through booleanValue.
	/// </summary>
	public static string BooleanListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Boolean Lists and boolean arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + BooleanListsClassName);
			builder.AppendLine("{");
			builder.AppendLine("\tpublic static boolean[] toArray(java.util.List<Boolean> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tboolean[] array = new boolean[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).booleanValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(boolean[] array, java.util.List<Boolean> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, boolean[] array, java.util.List<Boolean> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the Character list helper class.
	/// </summary>
	public static string CharacterListsClassName
	{
		get
		{
			return "CharacterLists";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string CharacterListsClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + CharacterListsClassName;
			return CharacterListsClassName;
		}
	}

	/// <summary>
	/// Builds the char variant of the list helper, unboxing through charValue.
	/// </summary>
	public static string CharacterListsText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to convert between Character Lists and char arrays.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + CharacterListsClassName);
			builder.AppendLine("{");
			builder.AppendLine("\tpublic static char[] toArray(java.util.List<Character> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tchar[] array = new char[list.size()];");
			builder.AppendLine("\t\tfor (int i = 0; i < list.size(); i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tarray[i] = list.get(i).charValue();");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn array;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(char[] array, java.util.List<Character> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\tpublic static void " + AddPrimitiveArrayToListMethodName + "(int index, char[] array, java.util.List<Character> list)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tfor (int i = 0; i < array.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tlist.add(index + i, array[i]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the enum helper class.
	/// </summary>
	public static string EnumHelperClassName
	{
		get
		{
			return "EnumHelper";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string EnumHelperClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + EnumHelperClassName;
			return EnumHelperClassName;
		}
	}

	/// <summary>
	/// Builds a Java class with one method that lists the constant names of an enum type.
	/// </summary>
	public static string EnumHelperText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to replicate some .NET enum methods in Java.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + EnumHelperClassName);
			builder.AppendLine("{");
			// The generated getNames takes the enum's Class object, reads its constants with
			// getEnumConstants and returns their name() values in declaration order.
			builder.AppendLine("\tpublic static <E extends Enum<E>> String[] getNames(java.lang.Class<E> enumClass)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tE[] enumValues = enumClass.getEnumConstants();");
			builder.AppendLine("\t\tString[] names = new String[enumValues.length];");
			builder.AppendLine();
			builder.AppendLine("\t\tfor (int i = 0; i < enumValues.length; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tnames[i] = enumValues[i].name();");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn names;");
			builder.AppendLine("\t}");
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Short name of the string helper class.
	/// </summary>
	public static string StringHelperClassName
	{
		get
		{
			return "StringHelper";
		}
	}

	/// <summary>
	/// The dot is added only when a package name is set.
	/// </summary>
	public static string StringHelperClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
				return App.HelperClassPackageName + '.' + StringHelperClassName;
			return StringHelperClassName;
		}
	}

	/// <summary>
	/// Builds a Java class of static string methods taking .NET-style arguments such as a start and
	/// a length or count, mapped onto Java's start-and-end substring calls.
	/// </summary>
	public static string StringHelperText
	{
		get
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("package " + App.HelperClassPackageName + ';');
			AppendSummaryHeader(builder);
			builder.AppendLine("// This class is used to replicate some .NET string methods in Java.");
			builder.AppendLine("// ----------------------------------------------------------------------------------------");
			builder.AppendLine("public final class " + StringHelperClassName);
			builder.AppendLine("{");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'Substring' when 'start' is a method");
			builder.AppendLine("\t// call or calculated value to ensure that 'start' is obtained just once.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated substring turns a length into an end index; for abcdef with start 1
			// and length 3 it returns bcd.
			builder.AppendLine("\tpublic static String substring(String string, int start, int length)");
			builder.AppendLine("\t{");
			// A negative length is rejected with its own message before Java's substring is
			// reached.
			builder.AppendLine("\t\tif (length < 0)");
			builder.AppendLine("\t\t\tthrow new IndexOutOfBoundsException(\"Parameter length cannot be negative.\");");
			builder.AppendLine();
			builder.AppendLine("\t\treturn string.substring(start, start + length);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET static string method 'IsNullOrEmpty'.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated isNullOrEmpty checks for null first, so isEmpty is only called on a
			// non-null string.
			builder.AppendLine("\tpublic static boolean isNullOrEmpty(String string)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\treturn string == null || string.isEmpty();");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET static string method 'Join' (2 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The two-argument join returns null for a null array, otherwise it joins every
			// element through the four-argument overload.
			builder.AppendLine("\tpublic static String join(String separator, String[] stringArray)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tif (stringArray == null)");
			builder.AppendLine("\t\t\treturn null;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn join(separator, stringArray, 0, stringArray.length);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET static string method 'Join' (4 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The four-argument join starts at startIndex and stops at the array end or after
			// count elements, whichever comes first.
			builder.AppendLine("\tpublic static String join(String separator, String[] stringArray, int startIndex, int count)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tif (stringArray == null)");
			builder.AppendLine("\t\t\treturn null;");
			builder.AppendLine();
			builder.AppendLine("\t\tStringBuilder sb = new StringBuilder();");
			builder.AppendLine();
			// The bound index < stringArray.length keeps a count that runs past the end from
			// reading outside the array.
			builder.AppendLine("\t\tfor (int index = startIndex; index < stringArray.length && index - startIndex < count; index++)");
			builder.AppendLine("\t\t{");
			// The separator goes before every element except the first one taken, and is skipped
			// when null; join with comma over a, null, c gives a,,c.
			builder.AppendLine("\t\t\tif (separator != null && index > startIndex)");
			builder.AppendLine("\t\t\t\tsb.append(separator);");
			builder.AppendLine();
			// A null element adds nothing, but the separators around it are still written.
			builder.AppendLine("\t\t\tif (stringArray[index] != null)");
			builder.AppendLine("\t\t\t\tsb.append(stringArray[index]);");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn sb.toString();");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'Remove' (1 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The one-argument remove keeps the first start characters; remove of abcdef at 2
			// gives ab.
			builder.AppendLine("\tpublic static String remove(String string, int start)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\treturn string.substring(0, start);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'Remove' (2 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The two-argument remove joins the text before start to the text after start + count;
			// abcdef, 1, 2 gives adef.
			builder.AppendLine("\tpublic static String remove(String string, int start, int count)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\treturn string.substring(0, start) + string.substring(start + count);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'TrimEnd'.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated trimEnd removes trailing characters that match the given list, or
			// whitespace when no characters are passed.
			builder.AppendLine("\tpublic static String trimEnd(String string, Character... charsToTrim)");
			builder.AppendLine("\t{");
			// A null string or a null array is returned as given with nothing trimmed.
			builder.AppendLine("\t\tif (string == null || charsToTrim == null)");
			builder.AppendLine("\t\t\treturn string;");
			builder.AppendLine();
			// lengthToKeep starts at the full length and shrinks as trailing characters are
			// removed.
			builder.AppendLine("\t\tint lengthToKeep = string.length();");
			builder.AppendLine("\t\tfor (int index = string.length() - 1; index >= 0; index--)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tboolean removeChar = false;");
			// With an empty argument list, Character.isWhitespace decides which characters count
			// as trimmable.
			builder.AppendLine("\t\t\tif (charsToTrim.length == 0)");
			builder.AppendLine("\t\t\t{");
			builder.AppendLine("\t\t\t\tif (Character.isWhitespace(string.charAt(index)))");
			builder.AppendLine("\t\t\t\t{");
			builder.AppendLine("\t\t\t\t\tlengthToKeep = index;");
			builder.AppendLine("\t\t\t\t\tremoveChar = true;");
			builder.AppendLine("\t\t\t\t}");
			builder.AppendLine("\t\t\t}");
			builder.AppendLine("\t\t\telse");
			builder.AppendLine("\t\t\t{");
			builder.AppendLine("\t\t\t\tfor (int trimCharIndex = 0; trimCharIndex < charsToTrim.length; trimCharIndex++)");
			builder.AppendLine("\t\t\t\t{");
			// The char is compared with each listed Character; the first match marks it for
			// removal and ends the inner loop.
			builder.AppendLine("\t\t\t\t\tif (string.charAt(index) == charsToTrim[trimCharIndex])");
			builder.AppendLine("\t\t\t\t\t{");
			builder.AppendLine("\t\t\t\t\t\tlengthToKeep = index;");
			builder.AppendLine("\t\t\t\t\t\tremoveChar = true;");
			builder.AppendLine("\t\t\t\t\t\tbreak;");
			builder.AppendLine("\t\t\t\t\t}");
			builder.AppendLine("\t\t\t\t}");
			builder.AppendLine("\t\t\t}");
			// The scan ends at the first character that is kept, so matching characters further in
			// are untouched; for xxabxx trimming x, lengthToKeep ends at 4 and xxab is returned.
			builder.AppendLine("\t\t\tif ( ! removeChar)");
			builder.AppendLine("\t\t\t\tbreak;");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn string.substring(0, lengthToKeep);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'TrimStart'.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated trimStart mirrors trimEnd from the front, with the same null handling
			// and whitespace default.
			builder.AppendLine("\tpublic static String trimStart(String string, Character... charsToTrim)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tif (string == null || charsToTrim == null)");
			builder.AppendLine("\t\t\treturn string;");
			builder.AppendLine();
			builder.AppendLine("\t\tint startingIndex = 0;");
			builder.AppendLine("\t\tfor (int index = 0; index < string.length(); index++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tboolean removeChar = false;");
			builder.AppendLine("\t\t\tif (charsToTrim.length == 0)");
			builder.AppendLine("\t\t\t{");
			builder.AppendLine("\t\t\t\tif (Character.isWhitespace(string.charAt(index)))");
			builder.AppendLine("\t\t\t\t{");
			// startingIndex is one past the last removed character; for xxab trimming x it ends at
			// 2 and ab is returned.
			builder.AppendLine("\t\t\t\t\tstartingIndex = index + 1;");
			builder.AppendLine("\t\t\t\t\tremoveChar = true;");
			builder.AppendLine("\t\t\t\t}");
			builder.AppendLine("\t\t\t}");
			builder.AppendLine("\t\t\telse");
			builder.AppendLine("\t\t\t{");
			builder.AppendLine("\t\t\t\tfor (int trimCharIndex = 0; trimCharIndex < charsToTrim.length; trimCharIndex++)");
			builder.AppendLine("\t\t\t\t{");
			builder.AppendLine("\t\t\t\t\tif (string.charAt(index) == charsToTrim[trimCharIndex])");
			builder.AppendLine("\t\t\t\t\t{");
			builder.AppendLine("\t\t\t\t\t\tstartingIndex = index + 1;");
			builder.AppendLine("\t\t\t\t\t\tremoveChar = true;");
			builder.AppendLine("\t\t\t\t\t\tbreak;");
			builder.AppendLine("\t\t\t\t\t}");
			builder.AppendLine("\t\t\t\t}");
			builder.AppendLine("\t\t\t}");
			builder.AppendLine("\t\t\tif ( ! removeChar)");
			builder.AppendLine("\t\t\t\tbreak;");
			builder.AppendLine("\t\t}");
			// When every character is removed, startingIndex equals the length and the result is
			// an empty string.
			builder.AppendLine("\t\treturn string.substring(startingIndex);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'Trim' when arguments are used.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated trim applies trimStart and then trimEnd with the same characters, so a
			// null string passes through unchanged.
			builder.AppendLine("\tpublic static String trim(String string, Character... charsToTrim)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\treturn trimEnd(trimStart(string, charsToTrim), charsToTrim);");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'PadRight' (1 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The one-argument padRight pads with spaces through the two-argument overload.
			builder.AppendLine("\tpublic static String padRight(String string, int totalWidth)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\treturn padRight(string, totalWidth, ' ');");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'PadRight' (2 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated padRight appends the padding character until the length reaches
			// totalWidth; a string already that long or longer comes back unchanged.
			builder.AppendLine("\tpublic static String padRight(String string, int totalWidth, char paddingChar)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tStringBuilder sb = new StringBuilder(string);");
			builder.AppendLine();
			// For ab with width 5 and a dot, three dots are appended, giving ab followed by three
			// dots.
			builder.AppendLine("\t\twhile (sb.length() < totalWidth)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tsb.append(paddingChar);");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn sb.toString();");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'PadLeft' (1 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The one-argument padLeft pads with spaces through the two-argument overload.
			builder.AppendLine("\tpublic static String padLeft(String string, int totalWidth)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\treturn padLeft(string, totalWidth, ' ');");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'PadLeft' (2 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated padLeft builds the padding first and appends the string last, so the
			// padding ends up on the left.
			builder.AppendLine("\tpublic static String padLeft(String string, int totalWidth, char paddingChar)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tStringBuilder sb = new StringBuilder(\"\");");
			builder.AppendLine();
			// The loop counts padding plus string length; for 7 with width 3 and zero it adds two
			// zeros, giving 007.
			builder.AppendLine("\t\twhile (sb.length() + string.length() < totalWidth)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tsb.append(paddingChar);");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\tsb.append(string);");
			builder.AppendLine("\t\treturn sb.toString();");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string constructor which repeats a character.");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated repeatChar concatenates the character count times; count 0 or less
			// gives an empty string.
			builder.AppendLine("\tpublic static String repeatChar(char charToRepeat, int count)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tString newString = \"\";");
			builder.AppendLine("\t\tfor (int i = 1; i <= count; i++)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tnewString += charToRepeat;");
			builder.AppendLine("\t\t}");
			builder.AppendLine("\t\treturn newString;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'LastIndexOf' (char version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated lastIndexOf searches backwards from startIndex over count characters
			// and returns an index in the whole string.
			builder.AppendLine("\tpublic static int lastIndexOf(String string, char value, int startIndex, int count)");
			builder.AppendLine("\t{");
			// The window runs from startIndex + 1 - count up to and including startIndex; for
			// abcabc, a, 5, 3 the window is abc at offset 3, the match is at 0, and 3 is returned.
			builder.AppendLine("\t\tint leftMost = startIndex + 1 - count;");
			builder.AppendLine("\t\tint rightMost = startIndex + 1;");
			builder.AppendLine("\t\tString substring = string.substring(leftMost, rightMost);");
			builder.AppendLine("\t\tint lastIndexInSubstring = substring.lastIndexOf(value);");
			builder.AppendLine("\t\tif (lastIndexInSubstring < 0)");
			builder.AppendLine("\t\t\treturn -1;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn lastIndexInSubstring + leftMost;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'LastIndexOf' (string version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The string overload uses the same window and offset steps as the char overload, with
			// Java's lastIndexOf for a substring.
			builder.AppendLine("\tpublic static int lastIndexOf(String string, String value, int startIndex, int count)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint leftMost = startIndex + 1 - count;");
			builder.AppendLine("\t\tint rightMost = startIndex + 1;");
			builder.AppendLine("\t\tString substring = string.substring(leftMost, rightMost);");
			builder.AppendLine("\t\tint lastIndexInSubstring = substring.lastIndexOf(value);");
			builder.AppendLine("\t\tif (lastIndexInSubstring < 0)");
			builder.AppendLine("\t\t\treturn -1;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn lastIndexInSubstring + leftMost;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'IndexOfAny' (1 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated indexOfAny takes, over all search characters, the lowest
			// first-occurrence index, or -1 when none occur or anyOf is empty.
			builder.AppendLine("\tpublic static int indexOfAny(String string, char[] anyOf)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint lowestIndex = -1;");
			builder.AppendLine("\t\tfor (char c : anyOf)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tint index = string.indexOf(c);");
			builder.AppendLine("\t\t\tif (index > -1)");
			builder.AppendLine("\t\t\t{");
			// lowestIndex of -1 means nothing found yet, so the first hit is taken whatever its
			// value.
			builder.AppendLine("\t\t\t\tif (lowestIndex == -1 || index < lowestIndex)");
			builder.AppendLine("\t\t\t\t{");
			builder.AppendLine("\t\t\t\t\tlowestIndex = index;");
			builder.AppendLine();
			// Index 0 cannot be beaten, so the remaining characters are not searched.
			builder.AppendLine("\t\t\t\t\tif (index == 0)");
			builder.AppendLine("\t\t\t\t\t\tbreak;");
			builder.AppendLine("\t\t\t\t}");
			builder.AppendLine("\t\t\t}");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn lowestIndex;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'IndexOfAny' (2 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// Searches the text from startIndex onward and adds startIndex back; for abcab, a, 1
			// the tail bcab gives 2 and 3 is returned.
			builder.AppendLine("\tpublic static int indexOfAny(String string, char[] anyOf, int startIndex)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint indexInSubstring = indexOfAny(string.substring(startIndex), anyOf);");
			builder.AppendLine("\t\tif (indexInSubstring == -1)");
			builder.AppendLine("\t\t\treturn -1;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn indexInSubstring + startIndex;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'IndexOfAny' (3 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// Searches only count characters from startIndex and adds startIndex back; abcab, b,
			// 2, 2 searches ca, finds nothing and returns -1.
			builder.AppendLine("\tpublic static int indexOfAny(String string, char[] anyOf, int startIndex, int count)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint endIndex = startIndex + count;");
			builder.AppendLine("\t\tint indexInSubstring = indexOfAny(string.substring(startIndex, endIndex), anyOf);");
			builder.AppendLine("\t\tif (indexInSubstring == -1)");
			builder.AppendLine("\t\t\treturn -1;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn indexInSubstring + startIndex;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'LastIndexOfAny' (1 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The generated lastIndexOfAny takes the highest last-occurrence index over all search
			// characters, or -1.
			builder.AppendLine("\tpublic static int lastIndexOfAny(String string, char[] anyOf)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint highestIndex = -1;");
			builder.AppendLine("\t\tfor (char c : anyOf)");
			builder.AppendLine("\t\t{");
			builder.AppendLine("\t\t\tint index = string.lastIndexOf(c);");
			// Because highestIndex starts at -1, a character that is absent, with index -1, never
			// replaces it.
			builder.AppendLine("\t\t\tif (index > highestIndex)");
			builder.AppendLine("\t\t\t{");
			builder.AppendLine("\t\t\t\thighestIndex = index;");
			builder.AppendLine();
			// A hit at the last position cannot be beaten, so the loop stops early.
			builder.AppendLine("\t\t\t\tif (index == string.length() - 1)");
			builder.AppendLine("\t\t\t\t\tbreak;");
			builder.AppendLine("\t\t\t}");
			builder.AppendLine("\t\t}");
			builder.AppendLine();
			builder.AppendLine("\t\treturn highestIndex;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'LastIndexOfAny' (2 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The two-argument lastIndexOfAny searches only up to and including startIndex.
			builder.AppendLine("\tpublic static int lastIndexOfAny(String string, char[] anyOf, int startIndex)");
			builder.AppendLine("\t{");
			// The substring starts at 0, so indexes found in it are already positions in the whole
			// string and need no offset.
			builder.AppendLine("\t\tString substring = string.substring(0, startIndex + 1);");
			builder.AppendLine("\t\tint lastIndexInSubstring = lastIndexOfAny(substring, anyOf);");
			builder.AppendLine("\t\tif (lastIndexInSubstring < 0)");
			builder.AppendLine("\t\t\treturn -1;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn lastIndexInSubstring;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			builder.AppendLine("\t// This method replaces the .NET string method 'LastIndexOfAny' (3 parameter version).");
			builder.AppendLine("\t// ------------------------------------------------------------------------------------");
			// The three-argument lastIndexOfAny uses the same window as lastIndexOf and adds
			// leftMost back to turn a window index into a string index.
			builder.AppendLine("\tpublic static int lastIndexOfAny(String string, char[] anyOf, int startIndex, int count)");
			builder.AppendLine("\t{");
			builder.AppendLine("\t\tint leftMost = startIndex + 1 - count;");
			builder.AppendLine("\t\tint rightMost = startIndex + 1;");
			builder.AppendLine("\t\tString substring = string.substring(leftMost, rightMost);");
			builder.AppendLine("\t\tint lastIndexInSubstring = lastIndexOfAny(substring, anyOf);");
			builder.AppendLine("\t\tif (lastIndexInSubstring < 0)");
			builder.AppendLine("\t\t\treturn -1;");
			builder.AppendLine("\t\telse");
			builder.AppendLine("\t\t\treturn lastIndexInSubstring + leftMost;");
			builder.AppendLine("\t}");
			builder.AppendLine();
			builder.AppendLine("}");

			return ToText(builder);
		}
	}

	/// <summary>
	/// Writes the comment banner that every generated class places right after its package line;
	/// each caller follows it with its own description and a closing dashed line.
	/// </summary>
	private static void AppendSummaryHeader(StringBuilder builder)
	{
		// The blank line separates the package clause from the banner in the generated file.
		builder.AppendLine();
		builder.AppendLine("// ----------------------------------------------------------------------------------------");
		builder.AppendLine("// Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " Northwind Code Works");
		builder.AppendLine("// This class can be used by anyone provided that the copyright notice remains intact.");
		builder.AppendLine("//");
	}

	// The generated texts use a single carriage return as line separator and have no trailing line break.
	private static string ToText(StringBuilder builder)
	{
		// AppendLine ends every line with Environment.NewLine, so a single Replace converts all of
		// them; TrimEnd then drops every trailing carriage return, so one or more blank lines at
		// the end all disappear as well.
		return builder.ToString().Replace(Environment.NewLine, "\r").TrimEnd('\r');
	}

}
