/// <summary>
/// Holds the built-in samples: each Sample value maps to a menu caption, a C# source snippet and
/// the Java text the converter is expected to produce for it.
/// </summary>
public static class Samples
{
    /// <summary>
    /// Returns the caption shown for a sample. Any value without a case gives an empty string
    /// rather than throwing, so a new enum member shows blank until a case is added here.
    /// </summary>
    public static string DisplayedName(Sample sample)
    {
        switch (sample)
        {
            case Sample.AttributesSample:
                return "Attributes";
            case Sample.Collections:
                return "Collections";
            case Sample.EventsAndDelegates:
                // The doubled ampersand is the Windows Forms menu escape for a literal '&'. A
                // single '&' would be taken as a mnemonic marker and the caption would show
                // "Events  Delegates" with an underlined space.
                return "Events && Delegates";
            case Sample.GenericClasses:
                return "Generic Classes";
            case Sample.GenericMethods:
                return "Generic Methods";
            case Sample.Inheritance:
                return "Inheritance";
            case Sample.OperatorOverloading:
                return "Operator Overloading";
            case Sample.Properties:
                return "Properties";
            case Sample.SwitchExpressions:
                return "Switch Expressions";
            case Sample.TypeComparisonAndCasting:
                // The ampersand is doubled here for the same reason as in "Events && Delegates".
                return "Type Comparison && Casting";
            case Sample.UnmanagedDLLAccess:
                return "Unmanaged DLL Access";
            default:
                return "";
        }
    }

    /// <summary>
    /// Fills both strings for a sample. Each case must pair the Source method with its own Target
    /// method, because the pair is what a conversion run is checked against. An unknown value
    /// yields two empty strings.
    /// </summary>
    public static void GetSourceAndTarget(Sample sample, out string source, out string target)
    {
        switch (sample)
        {
            case Sample.AttributesSample:
                source = AttributesSource();
                target = AttributesTarget();
                break;
            case Sample.Collections:
                source = CollectionsSource();
                target = CollectionsTarget();
                break;
            case Sample.EventsAndDelegates:
                source = EventsAndDelegatesSource();
                target = EventsAndDelegatesTarget();
                break;
            case Sample.GenericClasses:
                source = GenericClassesSource();
                target = GenericClassesTarget();
                break;
            case Sample.GenericMethods:
                source = GenericMethodsSource();
                target = GenericMethodsTarget();
                break;
            case Sample.Inheritance:
                source = InheritanceSource();
                target = InheritanceTarget();
                break;
            case Sample.OperatorOverloading:
                source = OperatorOverloadingSource();
                target = OperatorOverloadingTarget();
                break;
            case Sample.Properties:
                source = PropertiesSource();
                target = PropertiesTarget();
                break;
            case Sample.SwitchExpressions:
                source = SwitchExpressionsSource();
                target = SwitchExpressionsTarget();
                break;
            case Sample.TypeComparisonAndCasting:
                source = TypeComparisonAndCastingSource();
                target = TypeComparisonAndCastingTarget();
                break;
            case Sample.UnmanagedDLLAccess:
                source = UnmanagedDLLAccessSource();
                target = UnmanagedDLLAccessTarget();
                break;
            // Both out parameters must be assigned on every path, so the fallback sets them to
            // empty instead of leaving them unassigned.
            default:
                source = "";
                target = "";
                break;
        }
    }

    /// <summary>
    /// Snippets use a bare '\r' between lines. On save, only '\n' is rewritten to "\r\n", so these
    /// carriage returns reach the file unchanged.
    /// </summary>
    private static string AttributesSource()
    {
        // The method body is left empty even though it returns an int. The sample only exercises
        // attribute placement, not compilable code.
        return "[Serializable()]\r" +
               "public class CoreObject\r" +
               "{\r" +
               "	[Obsolete()]\r" +
               "	public void ObsoleteSub()\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "	[System.Diagnostics.DebuggerHidden()]\r" +
               "	public void DebuggerHiddenSub()\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "	[return: ReturnAttribute]\r" +
               "	public int HasReturnValueAttribute()\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "	public void HasParameterAttribute([xyz] int x)\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "}";
    }

    private static string AttributesTarget()
    {
        return "import java.io.*;\r" +
               "\r" +
               "public class CoreObject implements Serializable\r" +
               "{\r" +
               "	@Deprecated\r" +
               "	public final void ObsoleteSub()\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "// C# TO JAVA CONVERTER TASK: Java annotations will not correspond to .NET attributes:\r" +
               "// ORIGINAL LINE: [System.Diagnostics.DebuggerHidden()] public void DebuggerHiddenSub()\r" +
               "	public final void DebuggerHiddenSub()\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "// C# TO JAVA CONVERTER TASK: Java annotations will not correspond to .NET attributes:\r" +
               "// ORIGINAL LINE: [return: ReturnAttribute] public int HasReturnValueAttribute()\r" +
               "	public final int HasReturnValueAttribute()\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "// C# TO JAVA CONVERTER TASK: Java annotations will not correspond to .NET attributes:\r" +
               "// ORIGINAL LINE: public void HasParameterAttribute([xyz] int x)\r" +
               "	public final void HasParameterAttribute(int x)\r" +
               "	{\r" +
               "	}\r" +
               "\r" +
               "}";
    }

    private static string UnmanagedDLLAccessSource()
    {
        return "[System.Runtime.InteropServices.DllImport(\"kernel32\", EntryPoint=\"AA\", ExactSpelling=false, CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]\r" +
               "private extern static int AA(string x, string y, string z);\r" +
               "[System.Runtime.InteropServices.DllImport(\"kernel32\", EntryPoint=\"BB\", ExactSpelling=false, CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]\r" +
               "private extern static int BB(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);";
    }

    /// <summary>
    /// The Java form keeps the native signatures, but the DllImport options are gone. A single
    /// static block loads the library named in the attribute. The entry point, charset and
    /// SetLastError settings have no counterpart in this output.
    /// </summary>
    private static string UnmanagedDLLAccessTarget()
    {
        return "private static native int AA(String x, String y, String z);\r" +
               "static\r" +
               "{\r" +
               "	System.loadLibrary(\"kernel32\");\r" +
               "}\r" +
               "private static native int BB(String lpApplicationName, String lpKeyName, String lpString, String lpFileName);";
    }

    /// <summary>
    /// Covers every overloadable unary, binary and relational operator. The body refers to 'b' and
    /// 'foo', which are never declared, so the snippet is a conversion input and is not meant to
    /// compile.
    /// </summary>
    private static string OperatorOverloadingSource()
    {
        return "public class SomeType\r" +
               "{\r" +
               "	private int IntValue;\r" +
               "	private bool BoolValue;\r" +
               "\r" +
               "	public static SomeType operator !(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType operator ~(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static int operator %(SomeType X, int Y)\r" +
               "	{\r" +
               "		return X.IntValue % Y;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator &(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.BoolValue & Y.BoolValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator |(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.BoolValue | Y.BoolValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator ^(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.BoolValue ^ Y.BoolValue;\r" +
               "	}\r" +
               "\r" +
               "	public static int operator +(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue + Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType operator +(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType operator ++(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static int operator -(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue - Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType operator -(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType operator --(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static int operator *(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue * Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static int operator /(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue / Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator ==(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue == Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator !=(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue != Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator <(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue < Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator <=(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue <= Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator >(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue > Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static bool operator >=(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue >= Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType operator <<(SomeType X, int Y)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType operator >>(SomeType X, int Y)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public void OperatorSample()\r" +
               "	{\r" +
               "		SomeType o = null;\r" +
               "\r" +
               "\t\t// binary operators:\r" +
               "		int i;\r" +
               "		i = o + o;\r" +
               "		i = o - o;\r" +
               "		i = o * o;\r" +
               "		i = o / o;\r" +
               "		i = o % 2;\r" +
               "		b = o & o;\r" +
               "		b = o | o;\r" +
               "		o = o << 2;\r" +
               "		o = o >> 2;\r" +
               "		b = o ^ o;\r" +
               "\r" +
               "\t\t// unary operators:\r" +
               "		o = +o;\r" +
               "		o = -o;\r" +
               "		o = !o;\r" +
               "		o = ~o;\r" +
               "		foo(++o);\r" +
               "		foo(o++);\r" +
               "		foo(--o);\r" +
               "		foo(o--);\r" +
               "\r" +
               "\t\t// relational operators:\r" +
               "		SomeType u = null;\r" +
               "		b = o == u;\r" +
               "		b = o != u;\r" +
               "		b = o < u;\r" +
               "		b = o <= u;\r" +
               "		b = o > u;\r" +
               "		b = o >= u;\r" +
               "	}\r" +
               "}";
    }

    /// <summary>
    /// Each operator becomes a static method with a fixed "op" name. Each use becomes a call
    /// through the class name.
    /// </summary>
    private static string OperatorOverloadingTarget()
    {
        return "public class SomeType\r" +
               "{\r" +
               "	private int IntValue;\r" +
               "	private boolean BoolValue;\r" +
               "\r" +
               "	public static SomeType opLogicalNot(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType opOnesComplement(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static int opMod(SomeType X, int Y)\r" +
               "	{\r" +
               "		return X.IntValue % Y;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opBitwiseAnd(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.BoolValue & Y.BoolValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opBitwiseOr(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.BoolValue | Y.BoolValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opXOr(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.BoolValue ^ Y.BoolValue;\r" +
               "	}\r" +
               "\r" +
               "	public static int opAdd(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue + Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType opUnaryPlus(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType opIncrement(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static int opSubtract(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue - Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType opUnaryNegation(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType opDecrement(SomeType X)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static int opMultiply(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue * Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static int opDivide(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue / Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opEquals(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue == Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opNotEquals(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue != Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opLessThan(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue < Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opLessThanOrEquals(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue <= Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opGreaterThan(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue > Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static boolean opGreaterThanOrEquals(SomeType X, SomeType Y)\r" +
               "	{\r" +
               "		return X.IntValue >= Y.IntValue;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType opLeftShift(SomeType X, int Y)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public static SomeType opRightShift(SomeType X, int Y)\r" +
               "	{\r" +
               "		return null;\r" +
               "	}\r" +
               "\r" +
               "	public final void OperatorSample()\r" +
               "	{\r" +
               "		SomeType o = null;\r" +
               "\r" +
               "\t\t// binary operators:\r" +
               "		int i;\r" +
               "		i = SomeType.opAdd(o, o);\r" +
               "		i = SomeType.opSubtract(o, o);\r" +
               "		i = SomeType.opMultiply(o, o);\r" +
               "		i = SomeType.opDivide(o, o);\r" +
               "		i = SomeType.opMod(o, 2);\r" +
               "		b = SomeType.opBitwiseAnd(o, o);\r" +
               "		b = SomeType.opBitwiseOr(o, o);\r" +
               "		o = SomeType.opLeftShift(o, 2);\r" +
               "		o = SomeType.opRightShift(o, 2);\r" +
               "		b = SomeType.opXOr(o, o);\r" +
               "\r" +
               "\t\t// unary operators:\r" +
               "		o = SomeType.opUnaryPlus(o);\r" +
               "		o = SomeType.opUnaryNegation(o);\r" +
               "		o = SomeType.opLogicalNot(o);\r" +
               "		o = SomeType.opOnesComplement(o);\r" +
               "		foo(SomeType.opIncrement(o));\r" +
               "		foo(o);\r" +
               "		SomeType.opIncrement(o);\r" +
               "		foo(SomeType.opDecrement(o));\r" +
               "		foo(o);\r" +
               "		SomeType.opDecrement(o);\r" +
               "\r" +
               "\t\t// relational operators:\r" +
               "		SomeType u = null;\r" +
               "		b = SomeType.opEquals(o, u);\r" +
               "		b = SomeType.opNotEquals(o, u);\r" +
               "		b = SomeType.opLessThan(o, u);\r" +
               "		b = SomeType.opLessThanOrEquals(o, u);\r" +
               "		b = SomeType.opGreaterThan(o, u);\r" +
               "		b = SomeType.opGreaterThanOrEquals(o, u);\r" +
               "	}\r" +
               "}";
    }

    private static string SwitchExpressionsSource()
    {
        return "void method()\r" +
               "{\r" +
               "	Fruit fruit = Fruit.APPLE;\r" +
               "	int numberOfLetters = fruit switch\r" +
               "	{\r" +
               "		Fruit.PEAR => 4,\r" +
               "		Fruit.APPLE or Fruit.MANGO => 5,\r" +
               "		Fruit.PAPAYA => 6,\r" +
               "		_ => 0\r" +
               "	};\r" +
               "}\r" +
               "\r" +
               "enum Fruit\r" +
               "{\r" +
               "	APPLE,\r" +
               "	MANGO,\r" +
               "	PAPAYA,\r" +
               "	PEAR\r" +
               "}";
    }

    /// <summary>
    /// The C# switch expression maps to a Java arrow switch. "or" patterns become comma-separated
    /// case labels and the discard becomes "default". Enum constants lose their type prefix inside
    /// the case labels.
    /// </summary>
    private static string SwitchExpressionsTarget()
    {
        return "private void method()\r" +
               "{\r" +
               "	Fruit fruit = Fruit.APPLE;\r" +
               "	int numberOfLetters = switch (fruit)\r" +
               "	{\r" +
               "		case PEAR -> 4;\r" +
               "		case APPLE, MANGO -> 5;\r" +
               "		case PAPAYA -> 6;\r" +
               "		default -> 0;\r" +
               "	};\r" +
               "}\r" +
               "\r" +
               "enum Fruit\r" +
               "{\r" +
               "	APPLE,\r" +
               "	MANGO,\r" +
               "	PAPAYA,\r" +
               "	PEAR;\r" +
               "\r" +
               "	public static final int SIZE = java.lang.Integer.SIZE;\r" +
               "\r" +
               "	public int getValue()\r" +
               "	{\r" +
               "		return this.ordinal();\r" +
               "	}\r" +
               "\r" +
               "	public static Fruit forValue(int value)\r" +
               "	{\r" +
               "		return values()[value];\r" +
               "	}\r" +
               "}";
    }

    private static string GenericClassesSource()
    {
        return "public class GenericClass1 <SomeType>\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass2 <SomeType> where SomeType: SomeBase\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass3 <SomeType, SomeOtherType> where SomeType: SomeBase\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass4 <SomeType> where SomeType: Base1, Base2\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass5 <SomeType, SomeOtherType>\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass6 <SomeType, SomeOtherType> where SomeType: Base1, Base2 where SomeOtherType: Base3, new()\r" +
               "{\r" +
               "}";
    }

    /// <summary>
    /// A constraint becomes "extends", and several bounds join with "&amp;". Classes without
    /// constraints keep the original spacing before '&lt;'. The new() constraint is dropped and the
    /// original line is kept as a comment.
    /// </summary>
    private static string GenericClassesTarget()
    {
        return "public class GenericClass1 <SomeType>\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass2<SomeType extends SomeBase>\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass3<SomeType extends SomeBase, SomeOtherType>\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass4<SomeType extends Base1 & Base2>\r" +
               "{\r" +
               "}\r" +
               "public class GenericClass5 <SomeType, SomeOtherType>\r" +
               "{\r" +
               "}\r" +
               "// C# TO JAVA CONVERTER TASK: The C# 'new()' constraint has no equivalent in Java:\r" +
               "// ORIGINAL LINE: public class GenericClass6 <SomeType, SomeOtherType> where SomeType: Base1, Base2 where SomeOtherType: Base3, new()\r" +
               "public class GenericClass6<SomeType extends Base1 & Base2, SomeOtherType extends Base3>\r" +
               "{\r" +
               "}";
    }

    private static string GenericMethodsSource()
    {
        return "public class Comparer\r" +
               "{\r" +
               "	public static short Compare<T>(T Arg1, T Arg2)\r" +
               "	{\r" +
               "		if (Arg1.Ordinal == Arg2.Ordinal)\r" +
               "		{\r" +
               "			return 0;\r" +
               "		}\r" +
               "		else if (Arg1.Ordinal < Arg2.Ordinal)\r" +
               "		{\r" +
               "			return -1;\r" +
               "		}\r" +
               "		else\r" +
               "		{\r" +
               "			return 1;\r" +
               "		}\r" +
               "	}\r" +
               "	public static short Compare<T1, T2>(T1 Arg1, T2 Arg2)\r" +
               "	{\r" +
               "		if (Arg1.Ordinal == Arg2.Ordinal)\r" +
               "		{\r" +
               "			return 0;\r" +
               "		}\r" +
               "		else if (Arg1.Ordinal < Arg2.Ordinal)\r" +
               "		{\r" +
               "			return -1;\r" +
               "		}\r" +
               "		else\r" +
               "		{\r" +
               "			return 1;\r" +
               "		}\r" +
               "	}\r" +
               "}";
    }

    private static string GenericMethodsTarget()
    {
        // Java puts the type parameter list before the return type, so "Compare<T>(...)" becomes
        // "<T> short Compare(...)". The bodies stay unchanged, including the untyped access to
        // Ordinal.
        return "public class Comparer\r" +
               "{\r" +
               "	public static <T> short Compare(T Arg1, T Arg2)\r" +
               "	{\r" +
               "		if (Arg1.Ordinal == Arg2.Ordinal)\r" +
               "		{\r" +
               "			return 0;\r" +
               "		}\r" +
               "		else if (Arg1.Ordinal < Arg2.Ordinal)\r" +
               "		{\r" +
               "			return -1;\r" +
               "		}\r" +
               "		else\r" +
               "		{\r" +
               "			return 1;\r" +
               "		}\r" +
               "	}\r" +
               "	public static <T1, T2> short Compare(T1 Arg1, T2 Arg2)\r" +
               "	{\r" +
               "		if (Arg1.Ordinal == Arg2.Ordinal)\r" +
               "		{\r" +
               "			return 0;\r" +
               "		}\r" +
               "		else if (Arg1.Ordinal < Arg2.Ordinal)\r" +
               "		{\r" +
               "			return -1;\r" +
               "		}\r" +
               "		else\r" +
               "		{\r" +
               "			return 1;\r" +
               "		}\r" +
               "	}\r" +
               "}";
    }

    private static string TypeComparisonAndCastingSource()
    {
        return "Foo i = z as Foo;\r" +
               "\r" +
               "if (a is b || (c(1)) is d)\r" +
               "{\r" +
               "	e = typeof(f);\r" +
               "}";
    }

    private static string TypeComparisonAndCastingTarget()
    {
        // "as" becomes an instanceof test with a cast and a null fallback. Note that 'z' appears
        // twice in the result, so an operand with side effects would be evaluated twice.
        // "typeof(f)" becomes "f.class".
        return "Foo i = z instanceof Foo ? (Foo)z : null;\r" +
               "\r" +
               "if (a instanceof b || (c(1)) instanceof d)\r" +
               "{\r" +
               "	e = f.class;\r" +
               "}";
    }

    private static string PropertiesSource()
    {
        return "public short Sample1\r" +
               "{\r" +
               "	get\r" +
               "	{\r" +
               "		return 1;\r" +
               "	}\r" +
               "	set\r" +
               "	{\r" +
               "		x = value;\r" +
               "	}\r" +
               "}\r" +
               "\r" +
               "public short Sample2\r" +
               "{\r" +
               "	get\r" +
               "	{\r" +
               "		return 1;\r" +
               "	}\r" +
               "}\r" +
               "\r" +
               "public short Sample3\r" +
               "{\r" +
               "	set\r" +
               "	{\r" +
               "		x = value;\r" +
               "	}\r" +
               "}\r" +
               "\r" +
               "// indexers:\r" +
               "public class ClassWithIndexer\r" +
               "{\r" +
               "	private int[] x;\r" +
               "	public int this[int index]\r" +
               "	{\r" +
               "		get\r" +
               "		{\r" +
               "			return x[index];\r" +
               "		}\r" +
               "	}\r" +
               "}";
    }

    /// <summary>
    /// Each property accessor becomes its own getX or setX method, and the setter takes the value
    /// as "value". A get-only property gives only a getter, and a set-only property gives only a
    /// setter. The read-only indexer becomes a method named get.
    /// </summary>
    private static string PropertiesTarget()
    {
        return "public final short getSample1()\r" +
               "{\r" +
               "	return 1;\r" +
               "}\r" +
               "public final void setSample1(short value)\r" +
               "{\r" +
               "	x = value;\r" +
               "}\r" +
               "\r" +
               "public final short getSample2()\r" +
               "{\r" +
               "	return 1;\r" +
               "}\r" +
               "\r" +
               "public final void setSample3(short value)\r" +
               "{\r" +
               "	x = value;\r" +
               "}\r" +
               "\r" +
               "// indexers:\r" +
               "public class ClassWithIndexer\r" +
               "{\r" +
               "	private int[] x;\r" +
               "	public final int get(int index)\r" +
               "	{\r" +
               "		return x[index];\r" +
               "	}\r" +
               "}";
    }

    private static string InheritanceSource()
    {
        return "public abstract class A\r" +
               "{\r" +
               "  protected abstract void x();\r" +
               "  public abstract int Sample1 {get;}\r" +
               "  public abstract int Sample2 {set;}\r" +
               "  public abstract int Sample3 {get; set;}\r" +
               "}\r" +
               "\r" +
               "public sealed class B : A\r" +
               "{\r" +
               "  protected override void x()\r" +
               "  {\r" +
               "  }\r" +
               "  public override int Sample1\r" +
               "  {\r" +
               "	get\r" +
               "	{\r" +
               "	  return 1;\r" +
               "	}\r" +
               "  }\r" +
               "}\r" +
               "\r" +
               "public class C : A\r" +
               "{\r" +
               "  protected override sealed void x()\r" +
               "  {\r" +
               "  }\r" +
               "  public override int Sample1\r" +
               "  {\r" +
               "	get\r" +
               "	{\r" +
               "	  return 2;\r" +
               "	}\r" +
               "  }\r" +
               "}";

    }

    private static string InheritanceTarget()
    {
        return "public abstract class A\r" +
               "{\r" +
               "  protected abstract void x();\r" +
               "  public abstract int getSample1();\r" +
               "  public abstract void setSample2(int value);\r" +
               "  public abstract int getSample3();\r" +
               "  public abstract void setSample3(int value);\r" +
               "}\r" +
               "\r" +
               "public final class B extends A\r" +
               "{\r" +
               "  @Override\r" +
               "  protected void x()\r" +
               "  {\r" +
               "  }\r" +
               "  @Override\r" +
               "  public int getSample1()\r" +
               "  {\r" +
               "	return 1;\r" +
               "  }\r" +
               "}\r" +
               "\r" +
               "public class C extends A\r" +
               "{\r" +
               "  @Override\r" +
               "  protected final void x()\r" +
               "  {\r" +
               "  }\r" +
               "  @Override\r" +
               "  public int getSample1()\r" +
               "  {\r" +
               "	return 2;\r" +
               "  }\r" +
               "}";
    }

    private static string EventsAndDelegatesSource()
    {
        return "public class EventSource\r" +
               "{\r" +
               "	public delegate void FooDelegate();\r" +
               "	public event FooDelegate FooEvent;\r" +
               "\r" +
               "	public void RaiseFooEvent()\r" +
               "	{\r" +
               "		FooEvent();\r" +
               "	}\r" +
               "}\r" +
               "\r" +
               "public class EventClient\r" +
               "{\r" +
               "	public void SubscribeAndUnsubscribe()\r" +
               "	{\r" +
               "		EventSource t = new EventSource();\r" +
               "		t.FooEvent += HandleFooEvent;\r" +
               "		t.RaiseFooEvent();\r" +
               "		t.FooEvent -= HandleFooEvent;\r" +
               "	}\r" +
               "\r" +
               "	private void HandleFooEvent()\r" +
               "	{\r" +
               "	}\r" +
               "}";
    }

    private static string EventsAndDelegatesTarget()
    {
        return "public class EventSource\r" +
               "{\r" +
               "	@FunctionalInterface\r" +
               "	public interface FooDelegate\r" +
               "	{\r" +
               "		void invoke();\r" +
               "	}\r" +
               "	public larkspur.Event<FooDelegate> FooEvent = new larkspur.Event<FooDelegate>();\r" +
               "\r" +
               "	public final void RaiseFooEvent()\r" +
               "	{\r" +
               "		for (FooDelegate listener : FooEvent.listeners())\r" +
               "		{\r" +
               "			listener.invoke();\r" +
               "		}\r" +
               "	}\r" +
               "}\r" +
               "\r" +
               "public class EventClient\r" +
               "{\r" +
               "	public final void SubscribeAndUnsubscribe()\r" +
               "	{\r" +
               "		EventSource t = new EventSource();\r" +
               "		t.FooEvent.addListener(\"HandleFooEvent\", () -> HandleFooEvent());\r" +
               "		t.RaiseFooEvent();\r" +
               "		t.FooEvent.removeListener(\"HandleFooEvent\");\r" +
               "	}\r" +
               "\r" +
               "	private void HandleFooEvent()\r" +
               "	{\r" +
               "	}\r" +
               "}\r" +
               "\r" +
               "// Helper class added by C# to Java Converter:\r" +
               "\r" +
               "package larkspur;\r" +
               "\r" +
               "// ----------------------------------------------------------------------------------------\r" +
               "// Copyright © 2007 - 2024 Larkspur Code Works\r" +
               "// This class can be used by anyone provided that the copyright notice remains intact.\r" +
               "//\r" +
               "// This class is used to convert C# events to Java.\r" +
               "// ----------------------------------------------------------------------------------------\r" +
               "public final class Event<T>\r" +
               "{\r" +
               "	private java.util.Map<String, T> namedListeners = new java.util.HashMap<String, T>();\r" +
               "	private java.util.List<T> anonymousListeners = new java.util.ArrayList<T>();\r" +
               "\r" +
               "	public void addListener(String methodName, T namedEventHandlerMethod)\r" +
               "	{\r" +
               "		if (!namedListeners.containsKey(methodName))\r" +
               "			namedListeners.put(methodName, namedEventHandlerMethod);\r" +
               "	}\r" +
               "\r" +
               "	public void addListener(T unnamedEventHandlerMethod)\r" +
               "	{\r" +
               "		anonymousListeners.add(unnamedEventHandlerMethod);\r" +
               "	}\r" +
               "\r" +
               "	public void removeListener(String methodName)\r" +
               "	{\r" +
               "		if (namedListeners.containsKey(methodName))\r" +
               "			namedListeners.remove(methodName);\r" +
               "	}\r" +
               "\r" +
               "	public java.util.List<T> listeners()\r" +
               "	{\r" +
               "		java.util.List<T> allListeners = new java.util.ArrayList<T>();\r" +
               "		allListeners.addAll(namedListeners.values());\r" +
               "		allListeners.addAll(anonymousListeners);\r" +
               "		return allListeners;\r" +
               "	}\r" +
               "}";
    }

    private static string CollectionsSource()
    {
        return "private void Collections()\r" +
               "{\r" +
               "	List<int> myList = new List<int>();\r" +
               "	myList.Add(1);\r" +
               "	myList.Insert(1, 2);\r" +
               "	int i = 1;\r" +
               "	myList[0] = i;\r" +
               "	i = myList[0];\r" +
               "\r" +
               "	Dictionary<string, int> myDictionary = new Dictionary<string, int>();\r" +
               "	string s = \"test\";\r" +
               "	myDictionary.Add(s, 1);\r" +
               "	myDictionary[s] = 2;\r" +
               "	int j = myDictionary[s];\r" +
               "	j = myDictionary.Count;\r" +
               "	bool b = myDictionary.Count == 0;\r" +
               "	myDictionary.Remove(s);\r" +
               "}";
    }

    private static string CollectionsTarget()
    {
        // List and Dictionary map to ArrayList and HashMap, with int boxed as Integer. Both the
        // dictionary Add and the indexer set become put, which drops the C# duplicate-key
        // exception on Add. "Count == 0" becomes isEmpty().
        return "import java.util.*;\r" +
               "\r" +
               "private void Collections()\r" +
               "{\r" +
               "	ArrayList<Integer> myList = new ArrayList<Integer>();\r" +
               "	myList.add(1);\r" +
               "	myList.add(1, 2);\r" +
               "	int i = 1;\r" +
               "	myList.set(0, i);\r" +
               "	i = myList.get(0);\r" +
               "\r" +
               "	HashMap<String, Integer> myDictionary = new HashMap<String, Integer>();\r" +
               "	String s = \"test\";\r" +
               "	myDictionary.put(s, 1);\r" +
               "	myDictionary.put(s, 2);\r" +
               "	int j = myDictionary.get(s);\r" +
               "	j = myDictionary.size();\r" +
               "	boolean b = myDictionary.isEmpty();\r" +
               "	myDictionary.remove(s);\r" +
               "}";
    }
}
