/*
 * Tests conversion of folders, project files, a solution, a file list and a single file, run as
 * the command line runs them. Each test calls CommandLineRun first, which points at a fresh
 * settings file, sets the command-line and console flags and creates the hidden main window.
 * WriteSources then writes Shape.cs at the folder root and Circle.cs in a Shapes subfolder. The
 * tests read back the Java files written to a temporary target and check paths, package lines,
 * accessors, helper classes and event wiring.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace CSharpToJava.Tests
{
	public class ProjectConversionTests
	{
		/// <summary>
		/// Namespace Demo must become package demo, the auto-property must become final get and set
		/// methods, and ToUpper must become toUpperCase.
		/// </summary>
		private const string Shape = "namespace Demo\r\n{\r\n    public class Shape\r\n    {\r\n        public string Name { get; set; }\r\n        public string Describe()\r\n        {\r\n            return Name.ToUpper();\r\n        }\r\n    }\r\n}\r\n";
		/// <summary>
		/// Circle sits in the Shapes subfolder, so its Java file must appear in the same subfolder
		/// of the target.
		/// </summary>
		private const string Circle = "namespace Demo.Shapes\r\n{\r\n    public class Circle\r\n    {\r\n        public double Radius;\r\n        public void Print()\r\n        {\r\n            System.Console.WriteLine(Radius);\r\n        }\r\n    }\r\n}\r\n";

		/// <summary>
		/// A conversion run as the command line runs it: synchronously, reports on the console.
		/// </summary>
		internal static MainForm CommandLineRun()
		{
			TestSupport.FreshSettings();
			Converter.InCommandLine = true;
			AppPreferences.stdOutMode = true;
			Program.ConvertContent = true;
			// The window is returned so a test can read its input pane afterwards.
			return TestSupport.NewMainWindow();
		}

		private static string WriteSources(string folder)
		{
			// The Shapes subfolder must exist before Circle.cs can be written into it.
			Directory.CreateDirectory(Path.Combine(folder, "Shapes"));
			File.WriteAllText(Path.Combine(folder, "Shape.cs"), Shape);
			File.WriteAllText(Path.Combine(folder, "Shapes", "Circle.cs"), Circle);
			return folder;
		}

		[Fact]
		public void AFolderConvertsToAJavaFileForEachSourceFileKeepingItsStructure()
		{
			CommandLineRun();
			string source = WriteSources(TestSupport.NewFolder());
			string target = TestSupport.NewFolder();
			// convertSourceFilesDirectory returns false for a refused folder, as the last test
			// shows, so this assert also guards the file reads below.
			Assert.True(convert.convertSourceFilesDirectory(source, target, true));

			string shape = File.ReadAllText(Path.Combine(target, "Shape.java"));
			Assert.Contains("package demo;", shape);
			Assert.Contains("public final String getName()", shape);
			Assert.Contains("toUpperCase()", shape);
			Assert.Contains("System.out.println(Radius);", File.ReadAllText(Path.Combine(target, "Shapes", "Circle.java")));
			// Nothing in these sources needs a helper class, so no helper package folder may be
			// created.
			Assert.False(Directory.Exists(Path.Combine(target, App.HelperClassPackageName)));
		}

		[Fact]
		public void TheHelperClassesAFolderNeedsAreWrittenOnceInTheirPackageFolder()
		{
			CommandLineRun();
			string source = TestSupport.NewFolder();
			// Doubled braces come out of string.Format as single braces, and only {0} takes the
			// class name. The result is classes A and B with the same int.TryParse out call.
			string parse = "class {0}\r\n{{\r\n    bool Parse(string s, out int v)\r\n    {{\r\n        return int.TryParse(s, out v);\r\n    }}\r\n}}\r\n";
			File.WriteAllText(Path.Combine(source, "A.cs"), string.Format(parse, "A"));
			File.WriteAllText(Path.Combine(source, "B.cs"), string.Format(parse, "B"));
			string target = TestSupport.NewFolder();
			Assert.True(convert.convertSourceFilesDirectory(source, target, true));

			string package = Path.Combine(target, App.HelperClassPackageName);
			// Both files need the same helpers, yet each helper is written once: the package holds
			// exactly OutObject.java and TryParseHelper.java.
			Assert.Equal(new[] { "OutObject.java", "TryParseHelper.java" }, Directory.GetFiles(package).Select(Path.GetFileName).OrderBy(n => n).ToArray());
			Assert.StartsWith("package " + App.HelperClassPackageName + ";", File.ReadAllText(Path.Combine(package, "OutObject.java")));
			string a = File.ReadAllText(Path.Combine(target, "A.java"));
			Assert.Contains(App.HelperClassPackageName + ".TryParseHelper.tryParseInt(s, v)", a);
			// The class calls the helper by its qualified name and carries no note about an added
			// helper class.
			Assert.DoesNotContain("Helper class added by", a);
		}

		[Fact]
		public void AFoldersFrameworkEventIsRaisedThroughItsListenersAndWiredWithAConvertedLambda()
		{
			CommandLineRun();
			// no framework assembly read by an earlier conversion
			LibraryMethods.Copyright_LorriVik_g91.assemblies.Clear();
			// Extraction restarts on the emptied list and fetchNetTypeInformation runs before
			// Zoo.cs is converted, so framework types such as EventHandler are read afresh for
			// this conversion.
			LibraryMethods.Copyright_LorriVik_g91.startExtraction();
			convert.fetchNetTypeInformation();
			string source = TestSupport.NewFolder();
			// Lion declares no event of its own; Fed comes from Animal, so lion.Fed in Keeper is
			// reached through the base class.
			File.WriteAllText(Path.Combine(source, "Zoo.cs"), "using System;\r\nclass Animal\r\n{\r\n    public event EventHandler Fed;\r\n    public void Feed()\r\n    {\r\n        Fed?.Invoke(this, EventArgs.Empty);\r\n    }\r\n}\r\nclass Lion : Animal { }\r\nclass Keeper\r\n{\r\n    void Run()\r\n    {\r\n        var lion = new Lion();\r\n        lion.Fed += (s, e) => Console.WriteLine(\"fed\");\r\n    }\r\n}\r\n");
			string target = TestSupport.NewFolder();
			Assert.True(convert.convertSourceFilesDirectory(source, target, true));

			string p = App.HelperClassPackageName;
			string animal = File.ReadAllText(Path.Combine(target, "Animal.java"));
			// Raising Fed becomes a loop over its listeners, using the EventHandler and EventArgs
			// types from the helper package.
			Assert.Contains("for (" + p + ".EventHandler<" + p + ".EventArgs> listener : Fed.listeners())", animal);
			Assert.Contains("listener.invoke(this, " + p + ".EventArgs.Empty);", animal);
			Assert.Contains("lion.Fed.addListener((s, e) -> System.out.println(\"fed\"));", File.ReadAllText(Path.Combine(target, "Keeper.java")));
		}

		[Fact]
		public void AProjectConvertsTheFilesItNames()
		{
			CommandLineRun();
			string source = WriteSources(TestSupport.NewFolder());
			// Unused.cs is in the folder but not in the project, so no Unused.java may be
			// produced.
			File.WriteAllText(Path.Combine(source, "Unused.cs"), "class Unused {}");
			// This second Shape.cs is compiled under the link name Shape.cs. Its output therefore
			// takes the next numbered name, Shape1.java.
			File.WriteAllText(Path.Combine(source, "Shapes", "Shape.cs"), "class Outline {}");
			// an event of a framework delegate type, wired up before and after its declaration
			File.WriteAllText(Path.Combine(source, "Button.cs"), "using System;\r\nclass Form\r\n{\r\n    void Wire(Button b)\r\n    {\r\n        b.Clicked += OnClicked;\r\n    }\r\n    void OnClicked(object s, EventArgs e) { }\r\n}\r\nclass Button\r\n{\r\n    public event EventHandler Clicked;\r\n    void Wire()\r\n    {\r\n        Clicked += OnClicked;\r\n    }\r\n    void OnClicked(object s, EventArgs e) { }\r\n}\r\n");
			string project = Path.Combine(source, "Demo.csproj");
			// Only files listed in Compile items are converted. The Link element gives the Shapes
			// copy the same output name as the root Shape.cs.
			File.WriteAllText(project, "<Project ToolsVersion=\"15.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\r\n<ItemGroup>\r\n<Reference Include=\"System\" />\r\n<Compile Include=\"Shape.cs\" />\r\n<Compile Include=\"Shapes\\Circle.cs\" />\r\n<Compile Include=\"Shapes\\Shape.cs\"><Link>Shape.cs</Link></Compile>\r\n<Compile Include=\"Button.cs\" />\r\n</ItemGroup>\r\n</Project>\r\n");
			string target = TestSupport.NewFolder();
			// The target folder is a fresh empty one; the last three arguments are the same in
			// every convertProject call in this class.
			Assert.True(convert.convertProject(project, target, true, false, ""));

			Assert.True(File.Exists(Path.Combine(target, "Shape.java")));
			Assert.True(File.Exists(Path.Combine(target, "Shapes", "Circle.java")));
			Assert.False(File.Exists(Path.Combine(target, "Unused.java")));
			Assert.Contains("class Outline", File.ReadAllText(Path.Combine(target, "Shape1.java")));
			string form = File.ReadAllText(Path.Combine(target, "Form.java"));
			// Form wires Clicked before Button declares it, yet the wiring must still become an
			// addListener call with a named lambda and no TASK note.
			Assert.Contains("b.Clicked.addListener(\"OnClicked\", (Object sender, " + App.HelperClassPackageName + ".EventArgs e) -> OnClicked(sender, e));", form);
			Assert.DoesNotContain("TASK", form);
			Assert.Contains("Clicked.addListener(\"OnClicked\"", File.ReadAllText(Path.Combine(target, "Button.java")));
		}

		[Fact]
		public void AProjectsAssembliesAreReadAndTheMissingOnesReported()
		{
			CommandLineRun();
			string source = WriteSources(TestSupport.NewFolder());
			// The Mono.Cecil assembly the tests already load is copied beside the project so its
			// HintPath resolves; the path for Missing.Lib points to nothing.
			File.Copy(typeof(Mono.Cecil.AssemblyDefinition).Assembly.Location, Path.Combine(source, "Mono.Cecil.dll"));
			string project = Path.Combine(source, "Demo.csproj");
			File.WriteAllText(project, "<Project ToolsVersion=\"15.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\r\n<ItemGroup>\r\n<Reference Include=\"Mono.Cecil\"><HintPath>Mono.Cecil.dll</HintPath></Reference>\r\n<Reference Include=\"Missing.Lib\"><HintPath>lib\\Missing.Lib.dll</HintPath></Reference>\r\n<Compile Include=\"Shape.cs\" />\r\n</ItemGroup>\r\n</Project>\r\n");
			var console = new StringWriter();
			TextWriter original = System.Console.Out;
			// Console output is captured because the missing-assembly report is written to
			// standard output in this mode. The finally block restores the console even if the
			// conversion throws.
			System.Console.SetOut(console);
			try
			{
				Assert.True(convert.convertProject(project, TestSupport.NewFolder(), true, false, ""));
			}
			finally
			{
				System.Console.SetOut(original);
			}

			Assert.Contains("The referenced assembly Missing.Lib was not found", console.ToString());
			// Reading the found assembly must add a catalogue in which _g1283 finds
			// AssemblyDefinition under Mono.Cecil.
			Assert.Contains(LibraryMethods._g92._g252, catalogue => catalogue._g1283("AssemblyDefinition", "Mono.Cecil"));
		}

		[Fact]
		public void ASolutionConvertsEachProjectIntoItsOwnFolder()
		{
			CommandLineRun();
			string folder = TestSupport.NewFolder();
			string source = WriteSources(Path.Combine(folder, "Demo"));
			// The project file lists no Compile items, yet both source files in its folder are
			// expected in the output.
			File.WriteAllText(Path.Combine(source, "Demo.csproj"), "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net48</TargetFramework></PropertyGroup></Project>");
			string solution = Path.Combine(folder, "All.sln");
			File.WriteAllText(solution, "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Demo\", \"Demo\\Demo.csproj\", \"{11111111-1111-1111-1111-111111111111}\"\r\nEndProject\r\n");
			// Output goes to a folder beside the solution, named after it with _Java added:
			// All.sln gives All_Java, with one subfolder per project, here Demo.
			convert.convertGroup(solution);

			string output = Path.Combine(folder, "All_Java", "Demo");
			Assert.True(File.Exists(Path.Combine(output, "Shape.java")));
			Assert.True(File.Exists(Path.Combine(output, "Shapes", "Circle.java")));
		}

		[Fact]
		public void AFileListGoesToOneFolderWithNumberedNamesForRepeatedFiles()
		{
			CommandLineRun();
			string one = WriteSources(TestSupport.NewFolder());
			string two = WriteSources(TestSupport.NewFolder());
			string list = Path.Combine(TestSupport.NewFolder(), "files.txt");
			// The list names Shape.cs from two folders and includes a blank line. All outputs go
			// to one target folder, so the second Shape gets a numbered name.
			File.WriteAllText(list, Path.Combine(one, "Shape.cs") + "\n" + Path.Combine(two, "Shape.cs") + "\n  \n" + Path.Combine(one, "Shapes", "Circle.cs") + "\n");
			string target = TestSupport.NewFolder();
			convert.convertCommandLine(new[] { list, target }, false);

			// Exactly three files: the repeated Shape becomes Shape1.java and the blank line
			// produces none.
			Assert.Equal(new[] { "Circle.java", "Shape.java", "Shape1.java" }, Directory.GetFiles(target, "*.java").Select(Path.GetFileName).OrderBy(n => n).ToArray());
		}

		[Fact]
		public void OneFileConvertsToTheFileTheCommandLineNames()
		{
			MainForm window = CommandLineRun();
			string source = Path.Combine(WriteSources(TestSupport.NewFolder()), "Shape.cs");
			string target = Path.Combine(TestSupport.NewFolder(), "Shape.java");
			// When the target is a file path, the converted text is written to exactly that file.
			convert.convertCommandLine(new[] { source, target }, false);

			Assert.Contains("public final String getName()", File.ReadAllText(target));
			// The source text is also loaded into the main window's input pane.
			Assert.Equal(Shape, window.InputText);
		}

		[Fact]
		public void APropertyDeclaredInOneFileIsReachedThroughItsAccessorsInAnother()
		{
			CommandLineRun();
			string source = TestSupport.NewFolder();
			File.WriteAllText(Path.Combine(source, "Person.cs"), "public class Person\r\n{\r\n    public string Name { get; set; }\r\n}\r\n");
			// Person's Name is used from User: assignment becomes setName, += becomes a get
			// followed by a set, and reading becomes getName.
			File.WriteAllText(Path.Combine(source, "User.cs"), "public class User\r\n{\r\n    public void Show(Person p)\r\n    {\r\n        p.Name = \"Ann\";\r\n        p.Name += \"e\";\r\n        string n = p.Name;\r\n    }\r\n}\r\n");
			string target = TestSupport.NewFolder();
			Assert.True(convert.convertSourceFilesDirectory(source, target, true));

			string user = File.ReadAllText(Path.Combine(target, "User.java"));
			Assert.Contains("p.setName(\"Ann\");", user);
			Assert.Contains("p.setName(p.getName() + \"e\");", user);
			Assert.Contains("String n = p.getName();", user);
		}

		[Fact]
		public void MissingProjectEmptyFolderAndTargetInsideTheSourceAreRefused()
		{
			CommandLineRun();
			string source = TestSupport.NewFolder();
			// A project path that does not exist is refused.
			Assert.False(convert.convertProject(Path.Combine(source, "None.csproj"), TestSupport.NewFolder(), true, false, ""));
			// The source folder is still empty here, so it is refused as well.
			Assert.False(convert.convertSourceFilesDirectory(source, TestSupport.NewFolder(), true));
			WriteSources(source);
			// A target inside the source folder is refused before anything is created, so out must
			// not exist afterwards.
			Assert.False(convert.convertSourceFilesDirectory(source, Path.Combine(source, "out"), true));
			Assert.False(Directory.Exists(Path.Combine(source, "out")));
		}
	}
}
