/*
 * Supplies the fixed C# snippets behind each sample menu entry. GetSourceAndTarget parses the key
 * as a Sample name and dispatches to one private method per sample, and each method returns a C#
 * raw string literal. Because the indentation of the closing quotes is removed from every line,
 * each snippet starts at column zero. The snippets are passed along as text and are not compiled
 * here, so they may use names declared nowhere in them.
 */
using System;

namespace CSharpToJavaConverter;

internal static class Samples
{
    /// <summary>
    /// Callers get an empty source for any key that does not parse or that matches no case; target
    /// comes back empty.
    /// </summary>
    public static void GetSourceAndTarget(string sampleStringValue, out string source, out string target)
    {
        // Out parameters must be assigned before any return, so both start empty for the early
        // exit below.
        source = "";
        target = "";
        Sample sample;
        // Enum.TryParse without an ignoreCase argument is case-sensitive, so "collections" fails
        // and leaves source empty. A numeric key such as "99" parses even with no such member,
        // matches no case below, and also leaves source empty.
        if (!Enum.TryParse<Sample>(sampleStringValue, out sample))
            return;
        switch (sample)
        {
            case Sample.AttributesSample:
                source = AttributesSource();
                break;
            case Sample.EventsAndDelegates:
                source = EventsAndDelegatesSource();
                break;
            case Sample.GenericsMisc:
                source = GenericsSource();
                break;
            case Sample.Inheritance:
                source = InheritanceSource();
                break;
            case Sample.Collections:
                source = CollectionsSource();
                break;
            case Sample.OperatorOverloading:
                source = OperatorOverloadingSource();
                break;
            case Sample.Properties:
                source = PropertiesSource();
                break;
            case Sample.SwitchExpressions:
                source = SwitchExpressionsSource();
                break;
            case Sample.TypeComparisonAndCasting:
                source = TypeComparisonAndCastingSource();
                break;
            case Sample.UnmanagedDLLAccess:
                source = UnmanagedDLLAccessSource();
                break;
            case Sample.VariableDeclarations:
                source = VariableDeclarationsSource();
                break;
        }
    }
    /// <summary>
    /// Covers generic classes with one or two type parameters and where clauses with one bound,
    /// several bounds, a second clause and new(). It also has generic static methods with one and
    /// two type parameters inside a non-generic class.
    /// </summary>
    private static string GenericsSource()
    {
        return
        """
        public class GenericServer1 <SomeType>
        {
        }
        public class GenericServer2 <SomeType> where SomeType: SomeBase
        {
        }
        public class GenericServer3 <SomeType, SomeOtherType> where SomeType: SomeBase
        {
        }
        public class GenericServer4 <SomeType> where SomeType: Base1, Base2
        {
        }
        public class GenericServer5 <SomeType, SomeOtherType>
        {
        }
        public class GenericServer6 <SomeType, SomeOtherType> where SomeType: Base1, Base2 where SomeOtherType: Base3, new()
        {
        }

        public class Comparer
        {
        	public static short Compare<T>(T Arg1, T Arg2)
        	{
        		if (Arg1.Ordinal == Arg2.Ordinal)
        		{
        			return 0;
        		}
        		else if (Arg1.Ordinal < Arg2.Ordinal)
        		{
        			return -1;
        		}
        		else
        		{
        			return 1;
        		}
        	}
        	public static short Compare<T1, T2>(T1 Arg1, T2 Arg2)
        	{
        		if (Arg1.Ordinal == Arg2.Ordinal)
        		{
        			return 0;
        		}
        		else if (Arg1.Ordinal < Arg2.Ordinal)
        		{
        			return -1;
        		}
        		else
        		{
        			return 1;
        		}
        	}
        }
        """;
    }
    /// <summary>
    /// Exercises an as cast in a declaration, is tests joined by || with a parenthesized call as
    /// one operand, and typeof inside the branch.
    /// </summary>
    private static string TypeComparisonAndCastingSource()
    {
        return
        """
        Foo i = z as Foo;

        if (a is b || (c(1)) is d)
        {
        	e = typeof(f);
        }
        """;
    }
    /// <summary>
    /// Gives one read-write, one get-only and one set-only property with accessor bodies, then a
    /// class with a get-only int indexer over a private array, introduced by a comment line inside
    /// the snippet.
    /// </summary>
    private static string PropertiesSource()
    {
        return
        """
        public short Test1
        {
        	get
        	{
        		return 1;
        	}
        	set
        	{
        		x = value;
        	}
        }

        public short Test2
        {
        	get
        	{
        		return 1;
        	}
        }

        public short Test3
        {
        	set
        	{
        		x = value;
        	}
        }

        //indexers:
        public class ClassWithIndexer
        {
        	private int[] x;
        	public int this[int index]
        	{
        		get
        		{
        			return x[index];
        		}
        	}
        }
        """;

    }
    /// <summary>
    /// An abstract base declares an abstract method and get-only, set-only and get-set abstract
    /// properties. A sealed subclass and a plain subclass both override the method and test1, and
    /// the plain one uses override sealed on the method.
    /// </summary>
    private static string InheritanceSource()
    {
        return
        """
        public abstract class A
        {
          protected abstract void x();
          public abstract int test1 {get;}
          public abstract int test2 {set;}
          public abstract int test3 {get; set;}
        }

        public sealed class B : A
        {
          protected override void x()
          {
          }
          public override int test1
          {
        	get
        	{
        	  return 1;
        	}
          }
        }

        public class C : A
        {
          protected override sealed void x()
          {
          }
          public override int test1
          {
        	get
        	{
        	  return 2;
        	}
          }
        }
        """;
    }
    /// <summary>
    /// One method body uses List&lt;int&gt; Add, Insert and indexer reads and writes. It also uses
    /// Dictionary&lt;string, int&gt; Add, indexer set and get, Count both in an assignment and in a
    /// comparison, and Remove.
    /// </summary>
    private static string CollectionsSource()
    {
        return
        """
        private void Collections()
        {
        	List<int> myList = new List<int>();
        	myList.Add(1);
        	myList.Insert(1, 2);
        	int i = 1;
        	myList[0] = i;
        	i = myList[0];

        	Dictionary<string, int> myDictionary = new Dictionary<string, int>();
        	string s = "test";
        	myDictionary.Add(s, 1);
        	myDictionary[s] = 2;
        	int j = myDictionary[s];
        	j = myDictionary.Count;
        	bool b = myDictionary.Count == 0;
        	myDictionary.Remove(s);
        }
        """;
    }
    /// <summary>
    /// Places attributes on a class and on methods, including a namespace-qualified one, plus a
    /// return-target attribute and an attribute on a parameter; most argument lists appear as an
    /// empty "()".
    /// </summary>
    private static string AttributesSource()
    {
        return
        """
        [Serializable()]
        public class CoreObject
        {
          [Obsolete()]
          public void Sub1()
          {
          }

          [System.Diagnostics.DebuggerHidden()]
          public void Sub2()
          {
          }

          [return: ReturnAttribute]
          public int TestReturnValueAttribute()
          {
          }

          public void TestParameterAttribute([xyz] int x)
          {
          }

        }
        """;
    }
    /// <summary>
    /// Two extern static methods declared with DllImport attributes that carry EntryPoint,
    /// ExactSpelling, CharSet and SetLastError named arguments.
    /// </summary>
    private static string UnmanagedDLLAccessSource()
    {
        return
        """
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint="AA", ExactSpelling=false, CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
        private extern static int AA(string x, string y, string z);
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint="BB", ExactSpelling=false, CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
        private extern static int BB(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);
        """;
    }
    /// <summary>
    /// A delegate type and an event in one class, raised by direct invocation, and a client that
    /// subscribes with += and unsubscribes with -= using a method group.
    /// </summary>
    private static string EventsAndDelegatesSource()
    {
        return
        """
        public class EventSource
        {
        	public delegate void FooDelegate();
        	public event FooDelegate FooEvent;

        	public void RaiseFooEvent()
        	{
        		FooEvent();
        	}
        }

        public class EventClient
        {
        	public void SubscribeAndUnsubscribe()
        	{
        		EventSource t = new EventSource();
        		t.FooEvent += HandleFooEvent;
        		t.RaiseFooEvent();
        		t.FooEvent -= HandleFooEvent;
        	}

        	private void HandleFooEvent()
        	{
        	}
        }
        """;
    }
    /// <summary>
    /// Field declarations spanning private, protected internal, public and no access modifier,
    /// combined with static, readonly and const, with and without initializers.
    /// </summary>
    private static string VariableDeclarationsSource()
    {
        return
        """
        private int v1;
        private int v2 = 1;
        private readonly int v3 = 1;
        private static int v4;
        protected internal readonly int v5 = 1;
        int v6;
        readonly int v7 = 1;
        public int v8;
        public const int v9 = 1;
        const int v10 = 1;
        """;
    }
    /// <summary>
    /// Overloads unary !, ~, +, -, ++ and --, binary arithmetic and %, bitwise &amp;, | and ^, both
    /// shifts and all six relational operators. A method then uses each one in expressions, with
    /// prefix and postfix increments passed as call arguments.
    /// </summary>
    private static string OperatorOverloadingSource()
    {
        return
        """
        public class SomeType
        {
        	private int IntValue;
        	private bool BoolValue;

        	public static SomeType operator !(SomeType X)
        	{
        		return null;
        	}

        	public static SomeType operator ~(SomeType X)
        	{
        		return null;
        	}

        	public static int operator %(SomeType X, int Y)
        	{
        		return X.IntValue % Y;
        	}

        	public static bool operator &(SomeType X, SomeType Y)
        	{
        		return X.BoolValue & Y.BoolValue;
        	}

        	public static bool operator |(SomeType X, SomeType Y)
        	{
        		return X.BoolValue | Y.BoolValue;
        	}

        	public static bool operator ^(SomeType X, SomeType Y)
        	{
        		return X.BoolValue ^ Y.BoolValue;
        	}

        	public static int operator +(SomeType X, SomeType Y)
        	{
        		return X.IntValue + Y.IntValue;
        	}

        	public static SomeType operator +(SomeType X)
        	{
        		return null;
        	}

        	public static SomeType operator ++(SomeType X)
        	{
        		return null;
        	}

        	public static int operator -(SomeType X, SomeType Y)
        	{
        		return X.IntValue - Y.IntValue;
        	}

        	public static SomeType operator -(SomeType X)
        	{
        		return null;
        	}

        	public static SomeType operator --(SomeType X)
        	{
        		return null;
        	}

        	public static int operator *(SomeType X, SomeType Y)
        	{
        		return X.IntValue * Y.IntValue;
        	}

        	public static int operator /(SomeType X, SomeType Y)
        	{
        		return X.IntValue / Y.IntValue;
        	}

        	public static bool operator ==(SomeType X, SomeType Y)
        	{
        		return X.IntValue == Y.IntValue;
        	}

        	public static bool operator !=(SomeType X, SomeType Y)
        	{
        		return X.IntValue != Y.IntValue;
        	}

        	public static bool operator <(SomeType X, SomeType Y)
        	{
        		return X.IntValue < Y.IntValue;
        	}

        	public static bool operator <=(SomeType X, SomeType Y)
        	{
        		return X.IntValue <= Y.IntValue;
        	}

        	public static bool operator >(SomeType X, SomeType Y)
        	{
        		return X.IntValue > Y.IntValue;
        	}

        	public static bool operator >=(SomeType X, SomeType Y)
        	{
        		return X.IntValue >= Y.IntValue;
        	}

        	public static SomeType operator <<(SomeType X, int Y)
        	{
        		return null;
        	}

        	public static SomeType operator >>(SomeType X, int Y)
        	{
        		return null;
        	}

        	public void OperatorTest()
        	{
        		SomeType o = null;

        		//binary operators:
        		int i;
        		i = o + o;
        		i = o - o;
        		i = o * o;
        		i = o / o;
        		i = o % 2;
        		b = o & o;
        		b = o | o;
        		o = o << 2;
        		o = o >> 2;
        		b = o ^ o;

        		//unary operators:
        		o = +o;
        		o = -o;
        		o = !o;
        		o = ~o;
        		foo(++o);
        		foo(o++);
        		foo(--o);
        		foo(o--);

        		//relational operators:
        		SomeType u = null;
        		b = o == u;
        		b = o != u;
        		b = o < u;
        		b = o <= u;
        		b = o > u;
        		b = o >= u;
        	}
        }
        """;
    }
    /// <summary>
    /// A switch expression over an enum with single-constant arms, an or pattern joining two
    /// constants and a discard arm, followed by the enum declared after its use.
    /// </summary>
    private static string SwitchExpressionsSource()
    {
        return
        """
        void method()
        {
        	Fruit fruit = Fruit.APPLE;
        	int numberOfLetters = fruit switch
        	{
        		Fruit.PEAR => 4,
        		Fruit.APPLE or Fruit.MANGO => 5,
        		Fruit.PAPAYA => 6,
        		_ => 0
        	};
        }

        enum Fruit
        {
        	APPLE,
        	MANGO,
        	PAPAYA,
        	PEAR
        }
        """;
    }
}
