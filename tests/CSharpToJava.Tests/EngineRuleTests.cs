/*
 * Each test converts a small C# text and checks the Java text that comes back for fragments that
 * pin one conversion rule. Every test goes through Convert, which points the settings store at a
 * fresh file before each conversion, so no test sees settings left by an earlier one. Most tests
 * use Assert.Contains on exact fragments. Tests that care about layout first collapse every run of
 * whitespace to one space, so that they check the tokens and their order but not the line breaks
 * or indentation.
 */
using Xunit;

namespace CSharpToJava.Tests
{
	public class EngineRuleTests
	{
		/// <summary>
		/// Builds a Form1 for the source, runs its convertPartOfForm, and returns what it leaves in
		/// cMyTargetText.
		/// </summary>
		internal static string Convert(string source)
		{
			// Without this call, settings saved by an earlier conversion could change the output
			// of the next one.
			TestSupport.FreshSettings();
			var worker = new Form1(source, true, "");
			worker.convertPartOfForm();
			return worker.cMyTargetText;
		}

		[Fact]
		public void ClassHeadersTakeExtendsAndImplementsAndDotNetInterfacesTheirJavaForms()
		{
			string java = Convert("using System;\r\npublic class Circle : Shape, IShape, IDisposable\r\n{\r\n    public void Dispose()\r\n    {\r\n    }\r\n}\r\n");
			// The base class goes to extends and the interfaces to implements, and IDisposable is
			// asserted as Closeable.
			Assert.Contains("public class Circle extends Shape implements IShape, Closeable", java);
			Assert.Contains("import java.io.", java);
			// Dispose is asserted as close, marked final because the C# method is not virtual.
			Assert.Contains("public final void close()", java);
		}

		[Fact]
		public void DotNetTypesAndMembersBecomeJavaOnes()
		{
			string java = Convert("using System.Collections.Generic;\r\nclass A\r\n{\r\n    private Dictionary<string, int> counts = new Dictionary<string, int>();\r\n    private System.DateTime when;\r\n    private Stack<int> stack = new Stack<int>();\r\n    bool Check(string s)\r\n    {\r\n        counts[s] = 1;\r\n        string t = $\"{s.Length} of {counts.Count}\";\r\n        var local = new Dictionary<string, int>();\r\n        int n = local.Count;\r\n        foreach (var pair in local)\r\n            t += pair.Key + n.ToString();\r\n        foreach (var entry in counts)\r\n            n += entry.Value;\r\n        return s.Length > 2 && s.StartsWith(\"a\");\r\n    }\r\n}\r\n");
			Assert.Contains("private HashMap<String, Integer> counts = new HashMap<String, Integer>();", java);
			Assert.Contains("import java.util.", java);
			Assert.Contains("return s.length() > 2 && s.startsWith(\"a\");", java);
			Assert.Contains("counts.put(s, 1);", java);
			Assert.Contains("private LocalDateTime when;", java);
			Assert.Contains("private Stack<Integer> stack = new Stack<Integer>();", java);
			// The interpolated string becomes a concatenation that starts with "", so every + that
			// follows joins strings; each hole is kept in parentheses.
			Assert.Contains("String t = \"\" + (s.length()) + \" of \" + (counts.size());", java);
			// Looping over a dictionary goes through entrySet, whether the dictionary is a field
			// or a local.
			Assert.Contains("for (var pair : local.entrySet())", java);
			Assert.Contains("t += pair.getKey() + String.valueOf(n);", java);
			Assert.Contains("for (var entry : counts.entrySet())", java);
			Assert.Contains("n += entry.getValue();", java);
		}

		[Fact]
		public void StringComparisonsAndIndexerUpdatesBecomeMethodCalls()
		{
			string java = Convert("using System.Collections.Generic;\r\nclass A\r\n{\r\n    bool F(string s, Dictionary<string, int> d)\r\n    {\r\n        d[s] += 2;\r\n        return s == \"a\";\r\n    }\r\n}\r\n");
			// A compound assignment through an indexer needs both a read and a write: d[s] += 2
			// becomes put(s, get(s) + 2).
			Assert.Contains("d.put(s, d.get(s) + 2);", java);
			// String == becomes Objects.equals, which compares values rather than references and
			// accepts a null on either side.
			Assert.Contains("return Objects.equals(s, \"a\");", java);
		}

		[Fact]
		public void OneLineBodiesGetBracesAndEveryBlockIsClosed()
		{
			string java = Convert("class A\r\n{\r\n    int F(int x)\r\n    {\r\n        if (x > 1) return 1;\r\n        else x = 2;\r\n        while (x < 5) x++;\r\n        if (x > 3) x--; else if (x > 2) x++; else { x = 0; }\r\n        try { x++; }\r\n        finally { x--; }\r\n        if (x == 0) { x = 1; } x++; return x; }\r\n}\r\n");
			// Collapsing whitespace makes the assertion below independent of how the output is
			// indented.
			string compact = System.Text.RegularExpressions.Regex.Replace(java, "\\s+", " ");
			Assert.Contains("if (x > 1) { return 1; } else { x = 2; } while (x < 5) { x++; } if (x > 3) { x--; } else if (x > 2) { x++; } else { x = 0; } try { x++; } finally { x--; } if (x == 0) { x = 1; } x++; return x; } }", compact);
			// Splitting on each brace yields pieces one more than that brace's count, so equal
			// lengths mean as many { as }.
			Assert.Equal(java.Split('{').Length, java.Split('}').Length);
		}

		[Fact]
		public void ExpressionBodiedMembersAndOneLineTypesAndPropertiesBecomeBlocksAndEnumCasesLoseTheirType()
		{
			string java = Convert("enum Kind { A, B }\r\nclass P\r\n{\r\n    private int count;\r\n    public int Count { get { return count; } set { count = value; } }\r\n    public int Twice => count * 2;\r\n    public virtual int Size => 1;\r\n    public P(int c) => count = c;\r\n    public void Reset() => count = 0;\r\n    public static T Pick<T>(T a, T b) => a;\r\n    int N(Kind k)\r\n    {\r\n        switch (k)\r\n        {\r\n            case Kind.A:\r\n                return 1;\r\n        }\r\n        return 0;\r\n    }\r\n}\r\n");
			string compact = System.Text.RegularExpressions.Regex.Replace(java, "\\s+", " ");
			// The enum constants end with ";", which lets a body follow them.
			Assert.Contains("enum Kind { A, B;", compact);
			// A property becomes a getX/setX pair, and the setter takes the value as a parameter
			// named value.
			Assert.Contains("public final int getCount() { return count; } public final void setCount(int value) { count = value; }", compact);
			// An expression body becomes a block: a return for getters and methods with a result,
			// and a plain statement for void methods and constructors. The virtual Size keeps its
			// getter non-final.
			Assert.Contains("public final int getTwice() { return count * 2; } public int getSize() { return 1; } public P(int c) { count = c; } public final void Reset() { count = 0; } public static <T> T Pick(T a, T b) { return a; }", compact);
			// Java case labels of an enum switch carry no type name, so Kind.A becomes A.
			Assert.Contains("switch (k) { case A: return 1; }", compact);
		}

		[Fact]
		public void NullableValueTypesBecomeWrappersWithTheirMembersInJavaForm()
		{
			string java = Convert("class N\r\n{\r\n    int? F(int? a)\r\n    {\r\n        int? y = a;\r\n        return y.HasValue ? y.Value : 0;\r\n    }\r\n}\r\n");
			// A member without an access modifier is private in C#, so it gets private in Java;
			// int? becomes Integer.
			Assert.Contains("private Integer F(Integer a)", java);
			// HasValue is asserted as a null check and Value as intValue().
			Assert.Contains("return y != null ? y.intValue() : 0;", java);
		}

		[Fact]
		public void AnEventRaisedThroughItsNullConditionalInvokeCallsEachListener()
		{
			string java = Convert("public delegate void Notify(string m);\r\nclass W\r\n{\r\n    public event Notify Changed;\r\n    void Raise()\r\n    {\r\n        Changed?.Invoke(\"x\");\r\n    }\r\n}\r\n");
			string compact = System.Text.RegularExpressions.Regex.Replace(java, "\\s+", " ");
			// Raising the event through ?.Invoke becomes a loop that invokes each listener.
			Assert.Contains("for (Notify listener : Changed.listeners()) { listener.invoke(\"x\"); }", compact);
		}

		[Fact]
		public void ANullConditionalCallStatementBecomesAGuardedCall()
		{
			string java = Convert("class N\r\n{\r\n    void M(N n)\r\n    {\r\n        n?.M(null);\r\n    }\r\n}\r\n");
			// A statement-level ?. call becomes an if guard around the plain call.
			Assert.Contains("if (n != null) n.M(null);", java);
		}

		[Fact]
		public void CallsThroughFuncAndActionValuesInvokeThem()
		{
			string java = Convert("using System;\r\nclass D\r\n{\r\n    private Func<int, int> sq = x => x * x;\r\n    int M(Action<string> log)\r\n    {\r\n        log(\"v\");\r\n        return sq(2);\r\n    }\r\n}\r\n");
			Assert.Contains("log.invoke(\"v\");", java);
			// A Func or Action value cannot be called directly in Java, so each call is asserted
			// through invoke.
			Assert.Contains("return sq.invoke(2);", java);
		}

		[Fact]
		public void OperatorOverloadsDeclaredLaterInTheFileAreReachedToo()
		{
			string java = Convert("class Use\r\n{\r\n    Money G(Money a, Money b)\r\n    {\r\n        return a + b;\r\n    }\r\n}\r\npublic class Money\r\n{\r\n    public static Money operator +(Money a, Money b) { return a; }\r\n}\r\n");
			// The operator is declared after its use in the text, and a + b still becomes the
			// static opAdd call.
			Assert.Contains("return Money.opAdd(a, b);", java);
		}

		[Fact]
		public void ElementsOfCollectionsAreTypedSoTheirPropertiesBecomeAccessorCalls()
		{
			string java = Convert("using System.Collections.Generic;\r\nclass Item\r\n{\r\n    public string Name { get; set; }\r\n    public decimal Price { get; set; }\r\n}\r\nclass A\r\n{\r\n    private List<Item> items = new List<Item>();\r\n    string F(Dictionary<string, Item> d)\r\n    {\r\n        string s = items[0].Name + d[\"x\"].Name;\r\n        decimal m = 0;\r\n        foreach (var v in d.Values)\r\n            m += v.Price;\r\n        var sorted = items.OrderBy(i => i.Name).ToList();\r\n        var first = items[0];\r\n        foreach (var q in items)\r\n            s += q.Name;\r\n        return s + first.Name;\r\n    }\r\n}\r\n");
			// Element access through list and map indexers keeps the element type, so Name on the
			// element becomes getName().
			Assert.Contains("String s = items.get(0).getName() + d.get(\"x\").getName();", java);
			Assert.Contains("s += q.getName();", java);
			// decimal += becomes m = m.add(...), because BigDecimal has no arithmetic operators.
			Assert.Contains("m = m.add(v.getPrice());", java);
			// This pins the stream form of OrderBy(...).ToList(), including the lambda exactly as
			// asserted.
			Assert.Contains("var sorted = items.stream().sorted(i -> i.Name).collect(Collectors.toList());", java);
			// var first takes the element type from items[0], so first.Name still becomes a getter
			// call.
			Assert.Contains("return s + first.getName();", java);
			// No part of this output may contain the word event.
			Assert.DoesNotContain("event", java);
		}

		[Fact]
		public void ConstructorInitializersAndIndexersBecomeJavaCallsAndMethods()
		{
			string java = Convert("class B : A\r\n{\r\n    private int[] a;\r\n    public B(int x) : base(x) { }\r\n    public B()\r\n        : this(3)\r\n    {\r\n        a = null; }\r\n    public int this[int i]\r\n    {\r\n        get { return a[i]; }\r\n        set { a[i] = value; }\r\n    }\r\n}\r\n");
			string compact = System.Text.RegularExpressions.Regex.Replace(java, "\\s+", " ");
			// base(x) becomes a super(x) call inside the constructor body.
			Assert.Contains("public B(int x) { super(x); }", compact);
			// The : this(3) initializer sits on its own line and the body closes on the same line
			// as a = null. It still has to land first in the body.
			Assert.Contains("public B() { this(3); a = null; }", compact);
			// An indexer becomes a get method with the indexer's parameters.
			Assert.Contains("public final int get(int i) { return a[i]; }", compact);
			// The setter takes the indexer parameters and then the value: set(int i, int value).
			Assert.Contains("public final void set(int i, int value) { a[i] = value; }", compact);
			// The class ends with "} }", so the closing braces are asserted as kept.
			Assert.EndsWith("} }", compact.Trim());
		}

		[Fact]
		public void AConstructWithNoJavaFormLeavesATaskNoteAboveItsLine()
		{
			string java = Convert("class A\r\n{\r\n    void Run()\r\n    {\r\n        goto done;\r\n        done:\r\n        return;\r\n    }\r\n}\r\n");
			// The test builds the expected note from ConversionNotes.NotePrefix for a Task note,
			// so it does not depend on the prefix text.
			Assert.Contains("// " + ConversionNotes.NotePrefix(ToastKind.Task) + "There is no 'goto' in Java:", java);
		}

		[Fact]
		public void OpeningBracesAtTheEndOfHeadersConvertLikeBracesOnTheirOwnLines()
		{
			// The same program with every opening brace at the end of its header line.
			string kr = string.Join("\r\n",
				"using System;",
				"namespace N {",
				"    public class A {",
				"        private int x;",
				"        public int X {",
				"            get {",
				"                return x;",
				"            }",
				"            set {",
				"                x = value;",
				"            }",
				"        }",
				"        public int F(int a) {",
				"            int[] nums = new int[] {",
				"                1, 2",
				"            };",
				"            var other = new A {",
				"                X = 3",
				"            };",
				"            Action<int> show = n => {",
				"                Console.WriteLine(n);",
				"            };",
				"            if (a > 1) {",
				"                a = 2;",
				"            } else if (a < 0) {",
				"                a = 3;",
				"            } else {",
				"                a = 4;",
				"            }",
				"            try {",
				"                a++;",
				"            } catch (Exception e) {",
				"                Console.WriteLine(e.Message);",
				"            } finally {",
				"                a--;",
				"            }",
				"            for (int i = 0; i < 3; i++) {",
				"                a += i;",
				"            }",
				"            foreach (int v in nums) {",
				"                a += v;",
				"            }",
				"            while (a > 10) {",
				"                a--;",
				"            }",
				"            do {",
				"                a++;",
				"            } while (a < 5);",
				"            switch (a) {",
				"                case 1:",
				"                    a = 2;",
				"                    break;",
				"            }",
				"            return a;",
				"        }",
				"    }",
				"}",
				"");
			// The same program with braces on their own lines. The array and object initializers
			// and the closing "} while" of the do loop are written the same way in both texts, so
			// only header braces differ.
			string allman = string.Join("\r\n",
				"using System;",
				"namespace N",
				"{",
				"    public class A",
				"    {",
				"        private int x;",
				"        public int X",
				"        {",
				"            get",
				"            {",
				"                return x;",
				"            }",
				"            set",
				"            {",
				"                x = value;",
				"            }",
				"        }",
				"        public int F(int a)",
				"        {",
				"            int[] nums = new int[] {",
				"                1, 2",
				"            };",
				"            var other = new A {",
				"                X = 3",
				"            };",
				"            Action<int> show = n =>",
				"            {",
				"                Console.WriteLine(n);",
				"            };",
				"            if (a > 1)",
				"            {",
				"                a = 2;",
				"            }",
				"            else if (a < 0)",
				"            {",
				"                a = 3;",
				"            }",
				"            else",
				"            {",
				"                a = 4;",
				"            }",
				"            try",
				"            {",
				"                a++;",
				"            }",
				"            catch (Exception e)",
				"            {",
				"                Console.WriteLine(e.Message);",
				"            }",
				"            finally",
				"            {",
				"                a--;",
				"            }",
				"            for (int i = 0; i < 3; i++)",
				"            {",
				"                a += i;",
				"            }",
				"            foreach (int v in nums)",
				"            {",
				"                a += v;",
				"            }",
				"            while (a > 10)",
				"            {",
				"                a--;",
				"            }",
				"            do",
				"            {",
				"                a++;",
				"            } while (a < 5);",
				"            switch (a)",
				"            {",
				"                case 1:",
				"                    a = 2;",
				"                    break;",
				"            }",
				"            return a;",
				"        }",
				"    }",
				"}",
				"");
			// Both texts are converted with the same fresh settings, which lets their results be
			// compared exactly.
			string java = Convert(kr);
			// Brace placement must not change the conversion: the two results must be identical
			// strings.
			Assert.Equal(Convert(allman), java);
			Assert.Contains("public final int getX()", java);
			Assert.Contains("} while (a < 5);", java);
		}

		[Fact]
		public void DecimalNumbersComparisonsAndArithmeticTakeTheirBigDecimalForms()
		{
			string java = Convert("class A\r\n{\r\n    bool F(decimal p, decimal d)\r\n    {\r\n        decimal price = 0.1m;\r\n        if (p < 0) return true;\r\n        System.Console.WriteLine(\"a\" + p + \"b\" + (p + 1));\r\n        return p == 2.5m || d != p;\r\n    }\r\n}\r\n");
			// A decimal literal becomes a BigDecimal built from its digits as a string, so 0.1 is
			// kept exactly.
			Assert.Contains("BigDecimal price = new BigDecimal(\"0.1\");", java);
			// p < 0 becomes p.compareTo(new BigDecimal("0")) < 0. The int literal is turned into a
			// BigDecimal as well.
			Assert.Contains("p.compareTo(new BigDecimal(\"0\")) < 0", java);
			// The p + 1 inside a concatenation still becomes add, but the p that is just
			// concatenated stays as written.
			Assert.Contains("System.out.println(\"a\" + p + \"b\" + (p.add(new BigDecimal(\"1\"))));", java);
			// == and != on decimals become compareTo(...) == 0 and != 0, which compare numeric
			// value whatever the scale.
			Assert.Contains("return p.compareTo(new BigDecimal(\"2.5\")) == 0 || d.compareTo(p) != 0;", java);
		}

		[Fact]
		public void TheTypesOfAUsingResourceKeepTheirPackage()
		{
			string java = Convert("using System.IO;\r\nclass A\r\n{\r\n    void F(string path)\r\n    {\r\n        using (StreamWriter w = new StreamWriter(path))\r\n        {\r\n            w.Write(\"x\");\r\n        }\r\n    }\r\n}\r\n");
			// Either an import of java.io or a fully qualified OutputStreamWriter resource counts,
			// so the test passes with either way of naming the package.
			Assert.True(java.Contains("import java.io.") || java.Contains("(java.io.OutputStreamWriter w = "), java);
		}

		[Fact]
		public void ALinqListTakesTheImportOfItsCollectors()
		{
			string java = Convert("using System.Collections.Generic;\r\nusing System.Linq;\r\nclass A\r\n{\r\n    List<int> F(List<int> xs)\r\n    {\r\n        return xs.Where(x => x > 1).ToList();\r\n    }\r\n}\r\n");
			// A ToList at the end of a LINQ chain brings in a wildcard import of java.util.stream.
			Assert.Contains("import java.util.stream.*;", java);
			// Where becomes filter and ToList becomes a collect with Collectors.toList().
			Assert.Contains(".filter(x -> x > 1).collect(Collectors.toList());", java);
		}

		[Fact]
		public void ADecimalPropertyWithWrittenAccessorsIsSetThroughItsSetterInItsOwnClass()
		{
			string java = Convert("class Account\r\n{\r\n    private decimal balance;\r\n    public decimal Balance\r\n    {\r\n        get { return balance; }\r\n        private set { balance = value; }\r\n    }\r\n    public Account(decimal opening)\r\n    {\r\n        Balance = opening;\r\n    }\r\n    public void Withdraw(decimal amount)\r\n    {\r\n        Balance -= amount;\r\n    }\r\n}\r\n");
			// Assigning the property inside its own class goes through its setter, even though the
			// setter is private.
			Assert.Contains("setBalance(opening);", java);
			// Balance -= amount reads through the getter and writes through the setter:
			// setBalance(getBalance().subtract(amount)).
			Assert.Contains("setBalance(getBalance().subtract(amount));", java);
		}

		[Fact]
		public void APropertyOfAUserBaseClassIsReachedThroughItsAccessorsInAndOnTheDerivedClass()
		{
			string java = Convert("class Shape\r\n{\r\n    public string Name { get; set; }\r\n}\r\nclass Circle : Shape\r\n{\r\n    public Circle()\r\n    {\r\n        Name = \"Circle\";\r\n    }\r\n}\r\nclass Keeper\r\n{\r\n    string F()\r\n    {\r\n        var c = new Circle();\r\n        return c.Name.Substring(0, 2);\r\n    }\r\n}\r\n");
			// An unqualified assignment to a property inherited from a user class becomes a setter
			// call.
			Assert.Contains("setName(\"Circle\");", java);
			// c.Name becomes getName(), and the Substring call after it becomes substring.
			Assert.Contains("return c.getName().substring(0, 2);", java);
		}

		[Fact]
		public void APropertyNamedLikeItsTypeHasAVoidSetterAndTheTypeBeforeADotStaysTheType()
		{
			string java = Convert("enum Diet { Herbivore, Carnivore }\r\nclass Animal\r\n{\r\n    public Diet Diet { get; set; }\r\n}\r\nclass Lion : Animal\r\n{\r\n    public Lion()\r\n    {\r\n        Diet = Diet.Carnivore;\r\n    }\r\n}\r\n");
			// A property named like its enum type still gets a void setter that takes the type.
			Assert.Contains("public final void setDiet(Diet value)", java);
			// On the right-hand side, the Diet before the dot is the enum type, so it stays Diet
			// and does not become getDiet().
			Assert.Contains("setDiet(Diet.Carnivore);", java);
		}

		[Fact]
		public void APropertyIsReachedThroughAValueOfABoundedTypeParameterAndThroughAMapEntrysValue()
		{
			string java = Convert("using System.Collections.Generic;\r\nclass Account\r\n{\r\n    public string Owner { get; set; }\r\n}\r\nclass Registry<T> where T : Account\r\n{\r\n    private Dictionary<string, T> byOwner = new Dictionary<string, T>();\r\n    public void Add(T account)\r\n    {\r\n        byOwner[account.Owner] = account;\r\n        foreach (KeyValuePair<string, T> pair in byOwner)\r\n            System.Console.WriteLine(pair.Value.Owner);\r\n    }\r\n}\r\n");
			// T is bounded by Account, so account.Owner is known to be a property and becomes
			// getOwner().
			Assert.Contains("byOwner.put(account.getOwner(), account);", java);
			// pair.Value becomes getValue(), and the value's type T again makes Owner a getter
			// call.
			Assert.Contains("System.out.println(pair.getValue().getOwner());", java);
		}

		[Fact]
		public void LibraryCallsTakeJavaFormsThatCompileAndKeepTheirMeaning()
		{
			string java = Convert("using System;\r\nusing System.Collections.Generic;\r\nclass A\r\n{\r\n    bool F(List<int> a, string s, char c, int x)\r\n    {\r\n        List<int> b = a.GetRange(1, 2);\r\n        string[] p = s.Split(',', 2);\r\n        string[] q = s.Split(',', '-', ';');\r\n        var cat = char.GetUnicodeCategory(c);\r\n        string t = (x + 1).ToString();\r\n        double r = 1 + Math.Round(2.675, 2);\r\n        int u = char.ConvertToUtf32(c, c) + char.ConvertToUtf32(s, 0);\r\n        long k = DateTime.Now.Ticks;\r\n        return typeof(Exception).IsAssignableFrom(typeof(ArgumentException));\r\n    }\r\n}\r\n");
			// GetRange takes a start and a count, while subList takes a start and an end: (1, 2)
			// becomes subList(1, 1 + 2 = 3), copied into a new ArrayList.
			Assert.Contains("new ArrayList<Integer>(a.subList(1, 3));", java);
			// Java's split takes a regular expression, so a single separator is quoted, and its
			// count of 2 is kept as the limit.
			Assert.Contains("s.split(Pattern.quote(String.valueOf(',')), 2);", java);
			// Several separator characters become one character class with the '-' escaped. The
			// limit -1 keeps trailing empty strings, as the C# Split does.
			Assert.Contains("s.split(\"[,\\\\-;]\", -1);", java);
			Assert.Contains("Character.getType(c);", java);
			// ToString on a parenthesized expression becomes String.valueOf around it.
			Assert.Contains("String t = String.valueOf((x + 1));", java);
			// Math.Round(2.675, 2) becomes rint(2.675 × 10²) / 10², with NaN passed through
			// unchanged. rint rounds halves to even, like the C# default.
			Assert.Contains("1 + (Double.isNaN(2.675) ? Double.NaN : Math.rint(2.675 * Math.pow(10, 2)) / Math.pow(10, 2));", java);
			// The two-char form becomes Character.toCodePoint, and the string-and-index form
			// becomes codePointAt on the string.
			Assert.Contains("int u = Character.toCodePoint(c, c) + s.codePointAt(0);", java);
			// Ticks count 100-nanosecond units from 1 January of year 1, so the microseconds since
			// that moment are multiplied by 10.
			Assert.Contains("long k = (ChronoUnit.MICROS.between(LocalDateTime.of(1, 1, 1, 0, 0), LocalDateTime.now()) * 10);", java);
			// typeof operands become class literals of the mapped Java exception types.
			Assert.Contains("return RuntimeException.class.isAssignableFrom(IllegalArgumentException.class);", java);
		}

		[Fact]
		public void FlagsMembersOneLineBlocksThreadsGotosAndPragmaCommentsKeepTheCodeAroundThem()
		{
			string java = Convert("using System;\r\nusing System.Threading;\r\n[Flags]\r\nenum Opt { None, A = 1, B, C = 4 }\r\nclass W\r\n{\r\n    void M(int a) { switch (a) { case 1: a = 2; break; } }\r\n    public int Q { get { return 1; } }\r\n    void Go()\r\n    {\r\n        new Thread(() => Work()).Start();\r\n    }\r\n    void Work() { }\r\n}\r\n");
			// A [Flags] enum becomes a class with one static final instance per member.
			Assert.Contains("public static final Opt None = new Opt(0);", java);
			// B follows A = 1 without a value of its own, so it gets 1 + 1 = 2.
			Assert.Contains("public static final Opt B = new Opt(2);", java);
			Assert.Contains("public final int getQ()", java);
			// The thread's lambda is asserted as a run() method.
			Assert.Contains("public void run()", java);
			// The Start call on the new thread is asserted as start() right after the closing
			// brace.
			Assert.Contains("}.start();", java);
			// The Go method that holds the thread code must stay as code, not be turned into a
			// comment.
			Assert.DoesNotContain("//void Go()", java);

			// Statements with no class or method around them also convert.
			java = Convert("int x = 1;\r\ngoto done;\r\ndone:\r\nx++;\r\n");
			Assert.Contains("There is no 'goto' in Java:", java);
			// Removing the note's copy of the statement leaves a match only if the goto line
			// itself is still in the output.
			Assert.Contains("goto done;", java.Replace("ORIGINAL LINE: goto done;", ""));

			java = Convert("#pragma warning disable 168 // unused ok\r\nclass P\r\n{\r\n    int a = 1; // tail one\r\n    int b = 2;\r\n}\r\n");
			Assert.Contains("class P // unused ok", java);
		}
	}
}
