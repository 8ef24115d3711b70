/*
 * Rewrites C# file, path, directory, environment and Convert calls inside a block of statement
 * text into Java equivalents, editing the string passed by reference. Most call families follow
 * the same pattern. The System-qualified spelling is first shortened to its short form. A loop
 * then finds each "Name(" occurrence, locates the matching close parenthesis and splits the
 * argument text. When the argument count fits a handled form, Java text is spliced in over the
 * whole call. Each loop checks App.TaskWasCanceled and returns at once if it is set, leaving the
 * text partly converted. The order of the passes matters, because some patterns would otherwise
 * match inside other patterns or inside text that an earlier pass produced.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CSharpToJavaConverter
{
    internal static partial class FileIOAndDirectoryMethods
    {
        /// <summary>
        /// Works in place on scopeStatements, so the caller sees the result through the ref
        /// parameter. Any call that does not match a handled form stays as C# text.
        /// </summary>
        private static void ConvertFileIOAndDirectoryStatements(ref string scopeStatements)
        {
            // The qualified spelling is replaced before the short one. If
            // "Path.DirectorySeparatorChar" were replaced first,
            // "System.IO.Path.DirectorySeparatorChar" would become
            // "System.IO.java.io.File.separatorChar". The same ordering holds for each pair below.
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Environment.OSVersion", "System.getProperty(\"os.version\")", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "Environment.OSVersion", "System.getProperty(\"os.version\")", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Environment.UserName", "System.getProperty(\"user.name\")", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "Environment.UserName", "System.getProperty(\"user.name\")", true, true);
            // Here the qualified name is only shortened, so the loop below has just one spelling
            // to search for.
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Path.IsPathRooted", "Path.IsPathRooted", true, true);
            // index starts at -1 so the first search begins at 0, and each later search begins one
            // past the last hit. A converted call no longer contains the pattern. A call that is
            // left unconverted is stepped past by the +1.
            int index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Path.IsPathRooted(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                // If no matching close parenthesis is found, the loop stops, so this call and any
                // later call of the same name stay unconverted.
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                // Only the single-argument form is converted. For example, Path.IsPathRooted(p)
                // becomes java.nio.file.Paths.get(p).getRoot() != null.
                if (args.Length > 0 && StringUtilities.Split(args, ',', false).Length == 1)
                {
                    // A leading '!' means the C# test was negated. Because Java's form is a
                    // comparison, the negation is folded into "== null" and the '!' itself is
                    // removed instead of being kept in front.
                    if (index > 0 && StringUtilities.CharAt(scopeStatements, index - 1) == '!')
                    {
                        // The length (1 + closeParenIndex) - index covers the call from the first
                        // letter of the method name through its ')'. For example, a name at 10 and
                        // ')' at 30 gives 21 characters. The same formula is used in every loop
                        // below.
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Paths.get(" + args + ").getRoot() == null");
                        // The text before index is unchanged by the replacement, so searching back
                        // from index - 1 finds the '!'. That '!' is removed, together with one
                        // space after it if there is one. For example, "!Path.IsPathRooted(p)"
                        // ends up as "java.nio.file.Paths.get(p).getRoot() == null".
                        int notIndex = scopeStatements.LastIndexOf('!', index - 1);
                        if (scopeStatements[notIndex + 1] == ' ')
                            scopeStatements = scopeStatements.Remove(notIndex, 2);
                        else scopeStatements = scopeStatements.Remove(notIndex, 1);
                    }
                    else
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Paths.get(" + args + ").getRoot() != null");
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Path.Combine", "Path.Combine", true, true);
            index = -1;
            // Only two-argument calls are converted, and calls with any other count are stepped
            // past. For example, Path.Combine(a, b) becomes
            // java.nio.file.Paths.get(a).resolve(b).toString().
            while ((index = StringUtilities.IndexOf(scopeStatements, "Path.Combine(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                if (args.Length > 0)
                {
                    string[] argList = StringUtilities.Split(args, ',', false);
                    if (argList.Length == 2)
                    {
                        string part1 = argList[0].Trim();
                        // A first argument written literally as Environment.CurrentDirectory is
                        // special-cased and resolved against Paths.get("").toAbsolutePath(). This
                        // test depends on the general CurrentDirectory replacement running last in
                        // this method. If that replacement ran earlier, the text would already be
                        // rewritten and would not match here.
                        if (part1 == "Environment.CurrentDirectory" || part1 == "System.Environment.CurrentDirectory")
                            scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Paths.get(\"\").toAbsolutePath().resolve(" + argList[1].Trim() + ").toString()");
                        else scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Paths.get(" + argList[0].Trim() + ").resolve(" + argList[1].Trim() + ").toString()");
                    }
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Path.GetFullPath", "Path.GetFullPath", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Path.GetFullPath(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //argument
                string arg = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                // Path.GetFullPath(p) becomes (new java.io.File(p)).getAbsolutePath(). An empty
                // argument list is left as it is.
                if (arg.Length > 0)
                    scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(new java.io.File(" + arg + ")).getAbsolutePath()");
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Path.GetFileName", "Path.GetFileName", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Path.GetFileName(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //argument
                string arg = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                // Path.GetFileName(p) becomes (new java.io.File(p)).getName().
                if (arg.Length > 0)
                    scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(new java.io.File(" + arg + ")).getName()");
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Path.GetDirectoryName", "Path.GetDirectoryName", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Path.GetDirectoryName(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //argument
                string arg = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                // Path.GetDirectoryName(p) becomes (new java.io.File(p)).getParent().
                if (arg.Length > 0)
                    scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(new java.io.File(" + arg + ")).getParent()");
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.File.Copy", "File.Copy", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "File.Copy(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                if (args.Length > 0)
                {
                    string[] argList = StringUtilities.Split(args, ',', false);
                    // Two arguments, or a third argument that is literally "false", give
                    // Files.copy with COPY_ATTRIBUTES only. A literal "true" also adds
                    // REPLACE_EXISTING. Any other third argument, such as a variable, leaves the
                    // call unconverted.
                    if (argList.Length == 2 || (argList.Length == 3 && argList[2].Trim() == "false"))
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Files.copy(" + "Paths.get(" + argList[0].Trim() + "), " + "Paths.get(" + argList[1].Trim() + "), " + "StandardCopyOption.COPY_ATTRIBUTES" + ")");
                    else if (argList.Length == 3 && argList[2].Trim() == "true")
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Files.copy(" + "Paths.get(" + argList[0].Trim() + "), " + "Paths.get(" + argList[1].Trim() + "), " + "StandardCopyOption.COPY_ATTRIBUTES" + ", " + "StandardCopyOption.REPLACE_EXISTING" + ")");
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.File.Move", "File.Move", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "File.Move(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                if (args.Length > 0)
                {
                    string[] argList = StringUtilities.Split(args, ',', false);
                    // File.Move(a, b) becomes java.nio.file.Files.move(Paths.get(a),
                    // java.nio.file.Paths.get(b)). Calls with any other argument count are left as
                    // they are.
                    if (argList.Length == 2)
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Files.move(" + "Paths.get(" + argList[0].Trim() + "), " + "java.nio.file.Paths.get(" + argList[1].Trim() + ")" + ")");
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.File.ReadAllText", "File.ReadAllText", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "File.ReadAllText(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                // Unlike the loops above, an unmatched '(' here does not end the loop. The search
                // moves on to the next occurrence.
                if (closeParenIndex > -1)
                {
                    //arguments
                    string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                    if (args.Length > 0)
                    {
                        string[] argList = StringUtilities.Split(args, ',', false);
                        // With one argument, only the method name is swapped and the argument list
                        // is kept. For example, File.ReadAllText(path) becomes
                        // java.nio.file.Files.readString(path).
                        if (argList.Length == 1)
                            scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, "File.ReadAllText".Length, "java.nio.file.Files.readString");
                        else if (argList.Length == 2)
                        {
                            string file = argList[0].Trim();
                            // The encoding expression is passed through
                            // ConvertEncodingToStandardCharset, and its result becomes the second
                            // readString argument.
                            string encoding = ConvertEncodingToStandardCharset(argList[1].Trim());
                            scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Files.readString(" + file + ", " + encoding + ")");
                        }
                    }
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.File.WriteAllText", "File.WriteAllText", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "File.WriteAllText(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex > -1)
                {
                    //arguments
                    string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                    if (args.Length > 0)
                    {
                        string[] argList = StringUtilities.Split(args, ',', false);
                        // Two arguments (file and content) need only a name swap. Three arguments
                        // rebuild the call with the converted encoding placed third.
                        if (argList.Length == 2)
                            scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, "File.WriteAllText".Length, "java.nio.file.Files.writeString");
                        else if (argList.Length == 3)
                        {
                            string file = argList[0].Trim();
                            string content = argList[1].Trim();
                            string encoding = ConvertEncodingToStandardCharset(argList[2].Trim());
                            scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "java.nio.file.Files.writeString(" + file + ", " + content + ", " + encoding + ")");
                        }
                    }
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.File.Exists", "File.Exists", true, true);
            // The single-argument Exists, Delete and CreateDirectory forms are handed to
            // ConversionHelpers.ConvertRelatedMethodArgsToJavaForEach. It receives the C# name,
            // the Java member to call, the type java.io.File and the count 1.
            ConversionHelpers.ConvertRelatedMethodArgsToJavaForEach(ref scopeStatements, "File.Exists", "isFile()", "java.io.File", 1);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.File.Delete", "File.Delete", true, true);
            ConversionHelpers.ConvertRelatedMethodArgsToJavaForEach(ref scopeStatements, "File.Delete", "delete()", "java.io.File", 1);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Directory.Exists", "Directory.Exists", true, true);
            ConversionHelpers.ConvertRelatedMethodArgsToJavaForEach(ref scopeStatements, "Directory.Exists", "isDirectory()", "java.io.File", 1);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Directory.CreateDirectory", "Directory.CreateDirectory", true, true);
            ConversionHelpers.ConvertRelatedMethodArgsToJavaForEach(ref scopeStatements, "Directory.CreateDirectory", "mkdirs()", "java.io.File", 1);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Directory.Move", "Directory.Move", true, true);
            index = -1;
            // Directory.Move(a, b) becomes (new java.io.File(a)).renameTo(new java.io.File(b)).
            while ((index = StringUtilities.IndexOf(scopeStatements, "Directory.Move(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                if (args.Length > 0)
                {
                    string[] argList = StringUtilities.Split(args, ',', false);
                    if (argList.Length == 2)
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(new java.io.File(" + argList[0].Trim() + ")).renameTo(new java.io.File(" + argList[1].Trim() + "))");
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Directory.GetParent", "Directory.GetParent", true, true);
            index = -1;
            // GetParent is only converted when it is directly followed by .FullName or .getPath().
            // Other uses stay unchanged and are stepped past by the +1.
            while ((index = StringUtilities.IndexOf(scopeStatements, "Directory.GetParent(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //stuff after
                if ((1 + closeParenIndex) < scopeStatements.Length)
                {
                    // The tail is replaced before the head, because replacing the head first would
                    // change the text length and shift closeParenIndex. Trace:
                    // "Directory.GetParent(p).FullName" becomes
                    // "Directory.GetParent(p)).getParent()" and then "(new
                    // java.io.File(p)).getParent()".
                    if (StringUtilities.StringIsFoundAt(scopeStatements, 1 + closeParenIndex, ".FullName", false, true))
                    {
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, 1 + closeParenIndex, ".FullName".Length, ").getParent()");
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, "Directory.GetParent".Length, "(new java.io.File");
                    }
                    else if (StringUtilities.StringIsFoundAt(scopeStatements, 1 + closeParenIndex, ".getPath()", false, true))
                    {
                        // The .getPath() suffix gets the same rewrite, with the same tail-first
                        // order for the same reason.
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, 1 + closeParenIndex, ".getPath()".Length, ").getParent()");
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, "Directory.GetParent".Length, "(new java.io.File");
                    }
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Directory.Delete", "Directory.Delete", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Directory.Delete(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                if (args.Length > 0)
                {
                    string[] argList = StringUtilities.Split(args, ',', false);
                    // Only the one-argument form is converted. Directory.Delete(d) becomes (new
                    // java.io.File(d)).delete(), and the two-argument recursive overload is left
                    // unchanged.
                    if (argList.Length == 1)
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(new java.io.File(" + argList[0].Trim() + ")).delete()");
                }
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Directory.GetFiles", "Directory.GetFiles", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Directory.GetFiles(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                // Only a single argument is handled, so overloads with a search pattern or search
                // option stay unchanged. Directory.GetFiles(d) becomes (new
                // java.io.File(d)).list(java.io.File::isFile).
                if (args.Length > 0 && StringUtilities.Split(args, ',', false).Length == 1)
                    scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(new java.io.File(" + args + ")).list(java.io.File::isFile)");
            }
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.IO.Directory.GetDirectories", "Directory.GetDirectories", true, true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Directory.GetDirectories(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex == -1) break;

                //arguments
                string args = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                // Directory.GetDirectories(d) becomes (new
                // java.io.File(d)).list(java.io.File::isDirectory). Calls with two or more
                // arguments are left as they are.
                if (args.Length > 0 && StringUtilities.Split(args, ',', false).Length == 1)
                    scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(new java.io.File(" + args + ")).list(java.io.File::isDirectory)");
            }
            // This pass must follow the Path.Combine loop, which looks for the literal
            // Environment.CurrentDirectory text. Any remaining use becomes the absolute path of
            // Paths.get("").
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);
            // Imports are added only when this conversion flag is set. Each import is keyed on the
            // fully qualified name appearing anywhere in the output. For example, "java.io.File"
            // also matches inside "java.io.File.separatorChar".
            if (StateUtilities.ConversionIsAppletOrProgramToBeExtended)
            {
                if (TextUtilities.IndexOf(scopeStatements, "java.io.File") > -1)
                    ImportUtilities.AddImport("File");
                if (TextUtilities.IndexOf(scopeStatements, "java.nio.file.Files") > -1)
                    ImportUtilities.AddImport("Files");
                if (TextUtilities.IndexOf(scopeStatements, "java.nio.file.Paths") > -1)
                    ImportUtilities.AddImport("Paths");
            }
        }

        /// <summary>
        /// Converts Convert calls in place through the ref parameter. Text with no '.' returns at
        /// once, because every name this method handles contains a dot.
        /// </summary>
        public static void ConvertConvertMethodStatements(ref string scopeStatements)
        {
            if (scopeStatements.IndexOf('.') == -1) return;

            // Names are shortened only when "System." appears at all. Each ConvertMethod in _g1439
            // first shortens its own qualified name, and then the five names handled directly
            // below are shortened.
            if (StringUtilities.IndexOf(scopeStatements, "System.", 0, true) > -1)
            {
                foreach (ConvertMethod convertMethod in _g1439)
                    convertMethod.ShortenSystemQualifiedName(ref scopeStatements);
                scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Convert.ToString", "Convert.ToString", true, true);
                scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Convert.ToChar", "Convert.ToChar", true, true);
                scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Convert.ToDateTime", "Convert.ToDateTime", true, true);
                scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Convert.ToDecimal", "Convert.ToDecimal", true, true);
                scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "System.Convert.ToBase64String", "Convert.ToBase64String", true, true);
            }
            // ToBase64String is a plain name swap that keeps the argument list. For example,
            // Convert.ToBase64String(bytes) becomes
            // java.util.Base64.getEncoder().encodeToString(bytes).
            scopeStatements = StringUtilities.ReplaceAll(scopeStatements, "Convert.ToBase64String", "java.util.Base64.getEncoder().encodeToString", true, true);
            int index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Convert.ToString(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex > -1)
                {
                    //arguments
                    string[] argList = StringUtilities.Split(MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex), ',', false);
                    // A one-argument call becomes String.valueOf(x).
                    if (argList.Length == 1)
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "String.valueOf(" + argList[0].Trim() + ")");
                    else if (argList.Length == 2)
                    {
                        string value = argList[0].Trim();
                        string toBase = argList[1].Trim();
                        // The two-argument form is converted only when
                        // TypeUtilities.GetExpressionType reports Int or Long and the base is
                        // literally "2", "8" or "16". For example, Convert.ToString(n, 16) with an
                        // int n becomes Integer.toHexString(n). Base 10, a base held in a
                        // variable, or any other type is left unconverted and stepped past.
                        DataType valueType = TypeUtilities.GetExpressionType(value);
                        if (valueType == DataType.Int)
                        {
                            if (toBase == "2")
                                scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "Integer.toBinaryString(" + value + ")");
                            else if (toBase == "8")
                                scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "Integer.toOctalString(" + value + ")");
                            else if (toBase == "16")
                                scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "Integer.toHexString(" + value + ")");
                        }
                        else if (valueType == DataType.Long)
                        {
                            if (toBase == "2")
                                scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "Long.toBinaryString(" + value + ")");
                            else if (toBase == "8")
                                scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "Long.toOctalString(" + value + ")");
                            else if (toBase == "16")
                                scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "Long.toHexString(" + value + ")");
                        }
                    }
                }
            }
            // Convert.ToChar is handed to ConversionHelpers.ConvertMethodCallToType with "char" as
            // the target type.
            ConversionHelpers.ConvertMethodCallToType(ref scopeStatements, "Convert.ToChar", "char", true);
            index = -1;
            while ((index = StringUtilities.IndexOf(scopeStatements, "Convert.ToDateTime(", index + 1, true)) > -1)
            {
                if (App.TaskWasCanceled) return;

                int openParenIndex = scopeStatements.IndexOf('(', index);
                int closeParenIndex = MethodExpressionUtilities.FindClosingParenOfMethodCallArgs(scopeStatements, openParenIndex);
                if (closeParenIndex > -1)
                {
                    //argument
                    string arg = MethodExpressionUtilities.GetComponentBetweenCharacters(scopeStatements, openParenIndex, closeParenIndex);
                    // A string argument is parsed into a LocalDateTime, keeping the argument list,
                    // or into a java.util.Date, as the options choose. Otherwise it becomes a cast.
                    if (TypeUtilities.ExpressionIsString(arg))
                    {
                        // ConvertDateTimeToLocalDateTime is checked first and wins when both
                        // options are set. It swaps only the name, so Convert.ToDateTime(s)
                        // becomes java.time.LocalDateTime.parse(s). With the Date option instead,
                        // the result is new java.util.Date(java.util.Date.parse(s)). With neither
                        // option set, the call is left unchanged.
                        if (Options.CurrentOptions.ConvertDateTimeToLocalDateTime)
                            scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, "Convert.ToDateTime".Length, "java.time.LocalDateTime.parse");
                        else if (Options.CurrentOptions.ConvertDateTimeToDate)
                            scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "new java.util.Date(java.util.Date.parse(" + arg + "))");
                    }
                    else if (Options.CurrentOptions.ConvertDateTimeToLocalDateTime)
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(java.time.LocalDateTime)" + arg);
                    else if (Options.CurrentOptions.ConvertDateTimeToDate)
                        scopeStatements = TextUtilities.ReplaceRange(scopeStatements, index, ((1 + closeParenIndex) - index), "(java.util.Date)" + arg);
                }
            }
            // Convert.ToDecimal is handed to the same helper with java.math.BigDecimal as the
            // target type.
            ConversionHelpers.ConvertMethodCallToType(ref scopeStatements, "Convert.ToDecimal", "java.math.BigDecimal", true);
            // Any Convert calls still left go to each ConvertMethod's ConvertToJava in _g1439.
            // This step runs last, after the forms handled above have already been rewritten, and
            // is skipped entirely when no "Convert." text remains.
            if (StringUtilities.IndexOf(scopeStatements, "Convert.", 0, true) > -1)
            {
                foreach (ConvertMethod convertMethod in _g1439)
                    convertMethod.ConvertToJava(ref scopeStatements);
            }
        }
    }
}
