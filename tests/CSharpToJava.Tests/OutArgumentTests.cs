/*
 * Tests how out arguments become Java temporary holders. The first test collapses all whitespace
 * to single spaces and looks for the value being copied back into the original variable at the
 * start of each branch and after a loop. The second converts a folder and checks three things.
 * TryGetValue on a Dictionary field becomes a containsKey and get test. A class's own TryGetValue
 * receives its holder. OutObject.java is written into the helper package.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace CSharpToJava.Tests
{
	public class OutArgumentTests
	{
		[Fact]
		public void TheCopyBackOfAnOutArgumentInAConditionRunsOnEveryPathAndLeavesTheBodyGuarded()
		{
			// Each call gets its own holder, named tempOut_n, tempOut_n2 and tempOut_n3 in order
			// of appearance.
			string java = Regex.Replace(EngineRuleTests.Convert("class P\r\n{\r\n    bool T(string s, out int v) { v = 1; return true; }\r\n    void U(string s)\r\n    {\r\n        int n;\r\n        if (T(s, out n))\r\n        {\r\n            n++;\r\n        }\r\n        if (T(s, out n))\r\n            n--;\r\n        else\r\n            n = 0;\r\n        while (T(s, out n))\r\n            break;\r\n    }\r\n}\r\n"), "\\s+", " ");
			Assert.Contains("if (T(s, tempOut_n)) { n = tempOut_n.outArgValue; n++; } else { n = tempOut_n.outArgValue; } ", java);
			Assert.Contains("if (T(s, tempOut_n2)) { n = tempOut_n2.outArgValue; n--; } else { n = tempOut_n2.outArgValue; n = 0; } ", java);
			// For the while loop the copy runs inside the body and again after the loop, so n is
			// set whether or not the body ever runs.
			Assert.Contains("while (T(s, tempOut_n3)) { n = tempOut_n3.outArgValue; break; } n = tempOut_n3.outArgValue; }", java);
		}

		[Fact]
		public void TryGetValueOnADictionaryFieldBecomesAMapLookupWhileAUserTryGetValueTakesItsOutArgumentAndEveryNamedHelperIsWritten()
		{
			ProjectConversionTests.CommandLineRun();
			string source = TestSupport.NewFolder();
			File.WriteAllText(Path.Combine(source, "R.cs"), "using System;\r\nusing System.Collections.Generic;\r\nclass R<T> where T : class\r\n{\r\n    private Dictionary<string, T> byOwner = new Dictionary<string, T>();\r\n    public T Find(string owner)\r\n    {\r\n        T found;\r\n        if (byOwner.TryGetValue(owner, out found))\r\n            return found;\r\n        int r;\r\n        Math.DivRem(7, 2, out r);\r\n        return null;\r\n    }\r\n}\r\nclass C\r\n{\r\n    bool TryGetValue(string k, out int v) { v = 1; return true; }\r\n    void U(C c)\r\n    {\r\n        int n;\r\n        c.TryGetValue(\"a\", out n);\r\n    }\r\n}\r\n");
			string target = TestSupport.NewFolder();
			Assert.True(convert.convertSourceFilesDirectory(source, target, true));

			Assert.Contains("if (byOwner.containsKey(owner) && (found = byOwner.get(owner)) == found)", File.ReadAllText(Path.Combine(target, "R.java")));
			Assert.Contains("c.TryGetValue(\"a\", tempOut_n);", File.ReadAllText(Path.Combine(target, "C.java")));
			Assert.True(File.Exists(Path.Combine(target, App.HelperClassPackageName, "OutObject.java")));
		}
	}
}
