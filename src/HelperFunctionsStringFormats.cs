/*
 * Translates one line of C# source text into Java text for file-system calls, Convert calls and
 * Parse calls. All three methods take the line by ref and rewrite it in place. Each pass first
 * shortens a fully qualified name. It then walks the line for the call, finds the matching close
 * from the opening parenthesis, splits the argument text on commas, and splices Java text over the
 * call only when the argument count and values match a known form; any other form stays as
 * written. Every search loop returns at once when App._g62 is set, leaving the line partly
 * converted.
 */
using System;

// One class with _g1507.cs and CSharpToJavaConverter/_g1507.cs.
namespace CSharpToJavaConverter;

internal static partial class _g1507
{
	/// <summary>
	/// Runs a fixed chain of passes over one line: plain name swaps for separators and environment
	/// values, then one search loop per call kind, then a report to _g317._g320 of the Java types
	/// the finished line names. Each pass sees the output of the ones before it, so order matters:
	/// Environment.CurrentDirectory is swapped only after the Path.Combine pass, which checks for
	/// that exact name in its first argument.
	/// </summary>
	private static void ConvertFileSystemCalls(ref string line)
	{
		// The qualified name is handled before its short form, so the short pattern is not met as
		// the tail of a qualified name still in the line.
		line = _g3694._g3742(line, "System.IO.Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);
		line = _g3694._g3742(line, "Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);
		line = _g3694._g3742(line, "System.IO.Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);
		line = _g3694._g3742(line, "Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);
		line = _g3694._g3742(line, "System.Environment.OSVersion", "System.getProperty(\"os.version\")", true, true);
		line = _g3694._g3742(line, "Environment.OSVersion", "System.getProperty(\"os.version\")", true, true);
		line = _g3694._g3742(line, "System.Environment.UserName", "System.getProperty(\"user.name\")", true, true);
		line = _g3694._g3742(line, "Environment.UserName", "System.getProperty(\"user.name\")", true, true);

		// Shortening the qualified name first lets the loop below search for one spelling only;
		// each later call pass opens with the same step.
		line = _g3694._g3742(line, "System.IO.Path.IsPathRooted", "Path.IsPathRooted", true, true);
		int index = -1;
		// The search restarts at index + 1, so a call left unchanged because its arguments did not
		// match is stepped over and the loop still ends.
		while ((index = _g3694._g3748(line, "Path.IsPathRooted(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			// Every searched pattern ends with '(', so the first '(' from index is the one that
			// closes the call name.
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			// A close of -1 means no matching parenthesis on this line, as when the call spans
			// lines; the pass stops and later occurrences on the line are not examined.
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			// Only a single, non-empty argument is rewritten; a call whose argument text splits
			// into more than one part keeps its C# form.
			if (arguments.Length > 0 && _g3694._g3744(arguments, ',', false).Length == 1)
			{
				if (index > 0 && _g3694._g3765(line, index - 1) == '!')
				{
					// The whole call from its name through the closing parenthesis is replaced, so
					// the length is 1 + close - index. For example, with index 4 and close 20, 17
					// characters are replaced. A negated call becomes a "== null" test, so the '!'
					// is removed below instead of being kept in front of the new expression.
					line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Paths.get(" + arguments + ").getRoot() == null");
					// After the splice the '!' still lies before index, so a backward search from
					// index - 1 finds it; when one space follows it, as in "!
					// Path.IsPathRooted(p)", that space is removed with it.
					int negation = line.LastIndexOf('!', index - 1);
					if (line[negation + 1] == ' ')
					{
						line = line.Remove(negation, 2);
					}
					else
					{
						line = line.Remove(negation, 1);
					}
				}
				else
				{
					// Without a '!' in front, the call becomes the positive test "!= null".
					line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Paths.get(" + arguments + ").getRoot() != null");
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.Path.Combine", "Path.Combine", true, true);
		index = -1;
		// A Path.Combine inside the first argument is copied into the new text after index, so the
		// next search from index + 1 can still reach and convert it.
		while ((index = _g3694._g3748(line, "Path.Combine(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length > 0)
			{
				string[] parts = _g3694._g3744(arguments, ',', false);
				// Only the two-argument form is rewritten; calls that split into three or more
				// parts are left as written.
				if (parts.Length == 2)
				{
					string first = parts[0].Trim();
					// A current-directory base is written as an empty path made absolute, the same
					// text the bare property gets at the end of this method.
					if (first == "Environment.CurrentDirectory" || first == "System.Environment.CurrentDirectory")
					{
						line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Paths.get(\"\").toAbsolutePath().resolve(" + parts[1].Trim() + ").toString()");
					}
					else
					{
						line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Paths.get(" + parts[0].Trim() + ").resolve(" + parts[1].Trim() + ").toString()");
					}
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.Path.GetFullPath", "Path.GetFullPath", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Path.GetFullPath(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length > 0)
			{
				// GetFullPath, GetFileName and GetDirectoryName each take the whole argument text
				// unsplit and wrap it in a java.io.File.
				line = _g1008._g1010(line, index, 1 + close - index, "(new java.io.File(" + arguments + ")).getAbsolutePath()");
			}
		}

		line = _g3694._g3742(line, "System.IO.Path.GetFileName", "Path.GetFileName", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Path.GetFileName(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length > 0)
			{
				line = _g1008._g1010(line, index, 1 + close - index, "(new java.io.File(" + arguments + ")).getName()");
			}
		}

		line = _g3694._g3742(line, "System.IO.Path.GetDirectoryName", "Path.GetDirectoryName", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Path.GetDirectoryName(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length > 0)
			{
				line = _g1008._g1010(line, index, 1 + close - index, "(new java.io.File(" + arguments + ")).getParent()");
			}
		}

		line = _g3694._g3742(line, "System.IO.File.Copy", "File.Copy", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "File.Copy(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length != 0)
			{
				string[] parts = _g3694._g3744(arguments, ',', false);
				// Because && binds tighter than ||, this reads as two arguments, or three with a
				// literal false third; both keep attributes only, while a literal true third also
				// replaces an existing file. A third argument held in a variable matches neither
				// branch, so the call stays as written.
				if (parts.Length == 2 || parts.Length == 3 && parts[2].Trim() == "false")
				{
					line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Files.copy(Paths.get(" + parts[0].Trim() + "), Paths.get(" + parts[1].Trim() + "), StandardCopyOption.COPY_ATTRIBUTES)");
				}
				else if (parts.Length == 3 && parts[2].Trim() == "true")
				{
					line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Files.copy(Paths.get(" + parts[0].Trim() + "), Paths.get(" + parts[1].Trim() + "), StandardCopyOption.COPY_ATTRIBUTES, StandardCopyOption.REPLACE_EXISTING)");
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.File.Move", "File.Move", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "File.Move(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length != 0)
			{
				string[] parts = _g3694._g3744(arguments, ',', false);
				if (parts.Length == 2)
				{
					// Only two-argument moves are rewritten; any other argument count leaves the
					// call as written.
					line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Files.move(Paths.get(" + parts[0].Trim() + "), java.nio.file.Paths.get(" + parts[1].Trim() + "))");
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.File.ReadAllText", "File.ReadAllText", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "File.ReadAllText(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			// Unlike the passes above, an unmatched parenthesis here does not end the loop; the
			// search goes on to later occurrences on the line.
			if (close > -1)
			{
				string arguments = Copyright_LorriVik_g386._g392(line, open, close);
				if (arguments.Length > 0)
				{
					string[] parts = _g3694._g3744(arguments, ',', false);
					if (parts.Length == 1)
					{
						// With one argument, only the 16 characters of "File.ReadAllText" are
						// swapped and the argument list stays untouched, so no trimming is applied
						// to it.
						line = _g1008._g1010(line, index, "File.ReadAllText".Length, "java.nio.file.Files.readString");
					}
					else if (parts.Length == 2)
					{
						string path = parts[0].Trim();
						// The second argument goes through _g1608 before it is placed after the
						// path.
						string charset = _g1608(parts[1].Trim());
						line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Files.readString(" + path + ", " + charset + ")");
					}
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.File.WriteAllText", "File.WriteAllText", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "File.WriteAllText(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close > -1)
			{
				string arguments = Copyright_LorriVik_g386._g392(line, open, close);
				if (arguments.Length > 0)
				{
					string[] parts = _g3694._g3744(arguments, ',', false);
					if (parts.Length == 2)
					{
						// With two arguments, only the 17-character name is swapped; with three,
						// the call is rebuilt and its third argument goes through _g1608.
						line = _g1008._g1010(line, index, "File.WriteAllText".Length, "java.nio.file.Files.writeString");
					}
					else if (parts.Length == 3)
					{
						string path = parts[0].Trim();
						string contents = parts[1].Trim();
						string charset = _g1608(parts[2].Trim());
						line = _g1008._g1010(line, index, 1 + close - index, "java.nio.file.Files.writeString(" + path + ", " + contents + ", " + charset + ")");
					}
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.File.Exists", "File.Exists", true, true);
		// These four calls go to _g3165._g3184 with the C# name, the Java method, the class
		// java.io.File and the value 1, rather than a loop here; each qualified name is shortened
		// first as in the loops.
		_g3165._g3184(ref line, "File.Exists", "isFile()", "java.io.File", 1);
		line = _g3694._g3742(line, "System.IO.File.Delete", "File.Delete", true, true);
		_g3165._g3184(ref line, "File.Delete", "delete()", "java.io.File", 1);
		line = _g3694._g3742(line, "System.IO.Directory.Exists", "Directory.Exists", true, true);
		_g3165._g3184(ref line, "Directory.Exists", "isDirectory()", "java.io.File", 1);
		line = _g3694._g3742(line, "System.IO.Directory.CreateDirectory", "Directory.CreateDirectory", true, true);
		_g3165._g3184(ref line, "Directory.CreateDirectory", "mkdirs()", "java.io.File", 1);

		line = _g3694._g3742(line, "System.IO.Directory.Move", "Directory.Move", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Directory.Move(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length > 0)
			{
				string[] parts = _g3694._g3744(arguments, ',', false);
				if (parts.Length == 2)
				{
					// Only the two-argument form becomes a renameTo between two java.io.File
					// objects.
					line = _g1008._g1010(line, index, 1 + close - index, "(new java.io.File(" + parts[0].Trim() + ")).renameTo(new java.io.File(" + parts[1].Trim() + "))");
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.Directory.GetParent", "Directory.GetParent", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Directory.GetParent(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			// The call is rewritten only when .FullName or .getPath() follows the closing
			// parenthesis; a bare Directory.GetParent(p) is left as written.
			if (close + 1 < line.Length)
			{
				if (_g3694._g3724(line, close + 1, ".FullName", false, true, true))
				{
					// The suffix after close is replaced before the name at index, because index
					// lies before close and stays valid, while swapping the name first would shift
					// close. For example, "Directory.GetParent(p).FullName" becomes
					// "Directory.GetParent(p)).getParent()" and then "(new
					// java.io.File(p)).getParent()".
					line = _g1008._g1010(line, close + 1, ".FullName".Length, ").getParent()");
					line = _g1008._g1010(line, index, "Directory.GetParent".Length, "(new java.io.File");
				}
				else if (_g3694._g3724(line, close + 1, ".getPath()", false, true, true))
				{
					line = _g1008._g1010(line, close + 1, ".getPath()".Length, ").getParent()");
					line = _g1008._g1010(line, index, "Directory.GetParent".Length, "(new java.io.File");
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.Directory.Delete", "Directory.Delete", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Directory.Delete(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length != 0)
			{
				string[] parts = _g3694._g3744(arguments, ',', false);
				// Only one-argument deletes are rewritten; a two-argument call keeps its C# form.
				if (parts.Length == 1)
				{
					line = _g1008._g1010(line, index, 1 + close - index, "(new java.io.File(" + parts[0].Trim() + ")).delete()");
				}
			}
		}

		line = _g3694._g3742(line, "System.IO.Directory.GetFiles", "Directory.GetFiles", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Directory.GetFiles(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length != 0 && _g3694._g3744(arguments, ',', false).Length == 1)
			{
				// Only the one-argument form is rewritten, filtered to files; GetDirectories below
				// does the same with directories.
				line = _g1008._g1010(line, index, 1 + close - index, "(new java.io.File(" + arguments + ")).list(java.io.File::isFile)");
			}
		}

		line = _g3694._g3742(line, "System.IO.Directory.GetDirectories", "Directory.GetDirectories", true, true);
		index = -1;
		while ((index = _g3694._g3748(line, "Directory.GetDirectories(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close == -1)
			{
				break;
			}
			string arguments = Copyright_LorriVik_g386._g392(line, open, close);
			if (arguments.Length != 0 && _g3694._g3744(arguments, ',', false).Length == 1)
			{
				line = _g1008._g1010(line, index, 1 + close - index, "(new java.io.File(" + arguments + ")).list(java.io.File::isDirectory)");
			}
		}

		// This swap comes last so that the Path.Combine pass above could still recognise the
		// property by its C# name.
		line = _g3694._g3742(line, "System.Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);
		line = _g3694._g3742(line, "Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);

		if (App.Copyright_LorriVik_g6)
		{
			if (_g1008._g1019(line, "java.io.File") > -1)
			{
				_g317._g320("File");
			}
			if (_g1008._g1019(line, "java.nio.file.Files") > -1)
			{
				_g317._g320("Files");
			}
			if (_g1008._g1019(line, "java.nio.file.Paths") > -1)
			{
				_g317._g320("Paths");
			}
		}
	}

	public static void Copyright_LorriVik_g1586(ref string line)
	{
		// Every name this method looks for contains a dot, so a line without one is returned
		// unchanged and the converters are not called.
		if (line.IndexOf('.') == -1)
		{
			return;
		}

		// The first converter hook and the prefix removal run only when "System." occurs; the
		// short-form passes below run on every line with a dot.
		if (_g3694._g3748(line, "System.", 0, true) > -1)
		{
			foreach (Copyright_LorriVik_g1516 converter in _g1522)
			{
				converter._g1520(ref line);
			}
			// The last argument is the negation of App._g28, the same value the Convert.ToString
			// and "Convert." searches below pass.
			line = _g3694._g3742(line, "System.Convert.ToString", "Convert.ToString", true, !App._g28);
			line = _g3694._g3742(line, "System.Convert.ToChar", "Convert.ToChar", true, !App._g28);
			line = _g3694._g3742(line, "System.Convert.ToDateTime", "Convert.ToDateTime", true, !App._g28);
			line = _g3694._g3742(line, "System.Convert.ToDecimal", "Convert.ToDecimal", true, !App._g28);
		}

		int index = -1;
		while ((index = _g3694._g3748(line, "Convert.ToString(", index + 1, !App._g28)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close > -1)
			{
				string[] parts = _g3694._g3744(Copyright_LorriVik_g386._g392(line, open, close), ',', false);
				// One argument becomes String.valueOf. Two arguments are rewritten only when
				// _g3875 reports Int or Long and the radix is written as 2, 8 or 16. For example,
				// an Int value n with radix "16" gives "Integer.toHexString(n)"; a radix held in a
				// variable, or any other value type, leaves the call as written.
				if (parts.Length == 1)
				{
					line = _g1008._g1010(line, index, 1 + close - index, "String.valueOf(" + parts[0].Trim() + ")");
				}
				else if (parts.Length == 2)
				{
					string value = parts[0].Trim();
					string radix = parts[1].Trim();
					_g422 valueType = Copyright_LorriVik_g3791._g3875(value);
					if (valueType == _g422.Int)
					{
						if (radix == "2")
						{
							line = _g1008._g1010(line, index, 1 + close - index, "Integer.toBinaryString(" + value + ")");
						}
						else if (radix == "8")
						{
							line = _g1008._g1010(line, index, 1 + close - index, "Integer.toOctalString(" + value + ")");
						}
						else if (radix == "16")
						{
							line = _g1008._g1010(line, index, 1 + close - index, "Integer.toHexString(" + value + ")");
						}
					}
					else if (valueType == _g422.Long)
					{
						if (radix == "2")
						{
							line = _g1008._g1010(line, index, 1 + close - index, "Long.toBinaryString(" + value + ")");
						}
						else if (radix == "8")
						{
							line = _g1008._g1010(line, index, 1 + close - index, "Long.toOctalString(" + value + ")");
						}
						else if (radix == "16")
						{
							line = _g1008._g1010(line, index, 1 + close - index, "Long.toHexString(" + value + ")");
						}
					}
				}
			}
		}

		// ToChar and ToDecimal are handed to _g3165._g3183 with a Java type name and App._g23,
		// rather than to a loop here.
		_g3165._g3183(ref line, "Convert.ToChar", "char", App._g23);

		index = -1;
		while ((index = _g3694._g3748(line, "Convert.ToDateTime(", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}
			int open = line.IndexOf('(', index);
			int close = Copyright_LorriVik_g386._g394(line, open);
			if (close > -1)
			{
				string argument = Copyright_LorriVik_g386._g392(line, open, close);
				// When _g3843 accepts the argument, the _g1674 option swaps only the name and
				// keeps the argument list, and the other option wraps the argument in Date.parse.
				// Otherwise the argument is cast to the chosen type. _g1674 is tested first, so it
				// wins when both options are set; with neither set, the call is left as written.
				if (Copyright_LorriVik_g3791._g3843(argument))
				{
					if (Options.Copyright_LorriVik_g1656._g1674)
					{
						line = _g1008._g1010(line, index, "Convert.ToDateTime".Length, "java.time.LocalDateTime.parse");
					}
					else if (Options.Copyright_LorriVik_g1656.Copyright_LorriVik_g1676)
					{
						line = _g1008._g1010(line, index, 1 + close - index, "new java.util.Date(java.util.Date.parse(" + argument + "))");
					}
				}
				else if (Options.Copyright_LorriVik_g1656._g1674)
				{
					line = _g1008._g1010(line, index, 1 + close - index, "(java.time.LocalDateTime)" + argument);
				}
				else if (Options.Copyright_LorriVik_g1656.Copyright_LorriVik_g1676)
				{
					line = _g1008._g1010(line, index, 1 + close - index, "(java.util.Date)" + argument);
				}
			}
		}

		_g3165._g3183(ref line, "Convert.ToDecimal", "java.math.BigDecimal", App._g23);

		// The converters' second hook runs only while some "Convert." text remains after the
		// passes above.
		if (_g3694._g3748(line, "Convert.", 0, !App._g28) > -1)
		{
			foreach (Copyright_LorriVik_g1516 converter in _g1522)
			{
				converter.Copyright_LorriVik_g1521(ref line);
			}
		}
	}

	/// <summary>
	/// Swaps C# Parse names for Java parse methods, then adjusts the arguments of the calls whose
	/// names are listed in _g1587. When one of the two date options is set, it rebuilds
	/// one-argument DateTime.Parse calls. The Integer, UInteger, Long, ULong, Short and UShort
	/// forms spelled with .Parse are swapped only when App._g28 is set.
	/// </summary>
	private static void ConvertParseCalls(ref string line)
	{
		// Every pattern below contains a dot, so a line without one cannot match and is returned
		// unchanged.
		if (line.IndexOf('.') == -1)
		{
			return;
		}

		line = _g3694._g3742(line, "bool.Parse", "Boolean.parseBoolean", true, true);
		line = _g3694._g3742(line, "boolean.Parse", "Boolean.parseBoolean", true, true);
		line = _g3694._g3742(line, "Boolean.Parse", "Boolean.parseBoolean", true, true);
		line = _g3694._g3742(line, "System.Boolean.Parse", "Boolean.parseBoolean", true, true);
		line = _g3694._g3742(line, "byte.Parse", "Byte.parseByte", true, true);
		line = _g3694._g3742(line, "Byte.Parse", "Byte.parseByte", true, true);
		line = _g3694._g3742(line, "System.Byte.Parse", "Byte.parseByte", true, true);
		line = _g3694._g3742(line, "sbyte.Parse", "SByte.parseSByte", true, true);
		line = _g3694._g3742(line, "SByte.Parse", "SByte.parseSByte", true, true);
		line = _g3694._g3742(line, "System.SByte.Parse", "SByte.parseSByte", true, true);
		line = _g3694._g3742(line, "int.Parse", "Integer.parseInt", true, true);
		line = _g3694._g3742(line, "Int32.Parse", "Integer.parseInt", true, true);
		line = _g3694._g3742(line, "System.Int32.Parse", "Integer.parseInt", true, true);
		if (App._g28)
		{
			line = _g3694._g3742(line, "Integer.Parse", "Integer.parseInt", true, true);
		}
		line = _g3694._g3742(line, "uint.Parse", "UInteger.parseUInt", true, true);
		line = _g3694._g3742(line, "UInt32.Parse", "UInteger.parseUInt", true, true);
		line = _g3694._g3742(line, "System.UInt32.Parse", "UInteger.parseUInt", true, true);
		if (App._g28)
		{
			line = _g3694._g3742(line, "UInteger.Parse", "UInteger.parseUInt", true, true);
		}
		line = _g3694._g3742(line, "long.Parse", "Long.parseLong", true, true);
		line = _g3694._g3742(line, "Int64.Parse", "Long.parseLong", true, true);
		line = _g3694._g3742(line, "System.Int64.Parse", "Long.parseLong", true, true);
		if (App._g28)
		{
			line = _g3694._g3742(line, "Long.Parse", "Long.parseLong", true, true);
		}
		line = _g3694._g3742(line, "ulong.Parse", "ULong.parseULong", true, true);
		line = _g3694._g3742(line, "UInt64.Parse", "ULong.parseULong", true, true);
		line = _g3694._g3742(line, "System.UInt64.Parse", "ULong.parseULong", true, true);
		if (App._g28)
		{
			line = _g3694._g3742(line, "ULong.Parse", "ULong.parseULong", true, true);
		}
		line = _g3694._g3742(line, "short.Parse", "Short.parseShort", true, true);
		line = _g3694._g3742(line, "Int16.Parse", "Short.parseShort", true, true);
		line = _g3694._g3742(line, "System.Int16.Parse", "Short.parseShort", true, true);
		if (App._g28)
		{
			line = _g3694._g3742(line, "Short.Parse", "Short.parseShort", true, true);
		}
		line = _g3694._g3742(line, "ushort.Parse", "UShort.parseUShort", true, true);
		line = _g3694._g3742(line, "UInt16.Parse", "UShort.parseUShort", true, true);
		line = _g3694._g3742(line, "System.UInt16.Parse", "UShort.parseUShort", true, true);
		if (App._g28)
		{
			line = _g3694._g3742(line, "UShort.Parse", "UShort.parseUShort", true, true);
		}
		line = _g3694._g3742(line, "float.Parse", "Float.parseFloat", true, true);
		line = _g3694._g3742(line, "Single.Parse", "Float.parseFloat", true, true);
		line = _g3694._g3742(line, "System.Single.Parse", "Float.parseFloat", true, true);
		line = _g3694._g3742(line, "double.Parse", "Double.parseDouble", true, true);
		line = _g3694._g3742(line, "Double.Parse", "Double.parseDouble", true, true);
		line = _g3694._g3742(line, "System.Double.Parse", "Double.parseDouble", true, true);

		foreach (string parseMethod in _g1587)
		{
			int index = -1;
			// Each name in _g1587 is searched with "(" appended; only two-argument calls are
			// touched, and only the text between the parentheses is replaced, so the method name
			// stays.
			while ((index = _g3694._g3748(line, parseMethod + "(", index + 1, true)) > -1)
			{
				if (App._g62)
				{
					return;
				}
				int open = line.IndexOf('(', index);
				int close = Copyright_LorriVik_g386._g394(line, open);
				if (close > -1)
				{
					string arguments = Copyright_LorriVik_g386._g392(line, open, close);
					if (arguments.Length > 0)
					{
						string[] parts = _g3694._g3744(arguments, ',', false);
						if (parts.Length == 2)
						{
							if (parts[1].Contains("NumberStyles"))
							{
								string style = parts[1].Trim();
								if (style == "System.Globalization.NumberStyles.HexNumber" || style == "NumberStyles.HexNumber")
								{
									// The span from open + 1 with length close - open - 1 is the
									// argument text alone: with open 10 and close 20, the 9
									// characters between the parentheses are replaced. A HexNumber
									// style becomes radix 16, so "(s, NumberStyles.HexNumber)"
									// turns into "(s, 16)"; other NumberStyles values leave the
									// call alone.
									arguments = parts[0].Trim() + ", 16";
									line = _g1008._g1010(line, open + 1, close - open - 1, arguments);
								}
							}
							else if (!arguments.Contains("DateTimeStyles"))
							{
								// A second argument that is neither a NumberStyles nor a
								// DateTimeStyles value is folded with the first into a
								// String.Format call, second argument first; calls with
								// DateTimeStyles are left untouched.
								line = _g1008._g1010(line, open + 1, close - open - 1, "String.Format(" + parts[1].Trim() + ", " + parts[0].Trim() + ")");
							}
						}
					}
				}
			}
		}

		if (Options.Copyright_LorriVik_g1656._g1674 || Options.Copyright_LorriVik_g1656.Copyright_LorriVik_g1676)
		{
			if (Options.Copyright_LorriVik_g1656._g1674)
			{
				// A java.time.LocalDateTime.Parse (or, under the other option,
				// java.util.Date.Parse) in the line is turned into DateTime.Parse, so the loop
				// below meets one spelling and rebuilds the whole call.
				line = _g3694._g3742(line, "java.time.LocalDateTime.Parse", "DateTime.Parse", true, true);
			}
			else if (Options.Copyright_LorriVik_g1656.Copyright_LorriVik_g1676)
			{
				line = _g3694._g3742(line, "java.util.Date.Parse", "DateTime.Parse", true, true);
			}
			int index = -1;
			while ((index = _g3694._g3748(line, "DateTime.Parse(", index + 1, true)) > -1)
			{
				if (App._g62)
				{
					return;
				}
				int open = line.IndexOf('(', index);
				int close = Copyright_LorriVik_g386._g394(line, open);
				if (close > -1)
				{
					string arguments = Copyright_LorriVik_g386._g392(line, open, close);
					// Only a single, non-empty argument is rewritten; calls whose arguments split
					// into more than one part keep their form, and _g1674 again wins when both
					// options are set.
					if (arguments.Length > 0 && _g3694._g3744(arguments, ',', false).Length == 1)
					{
						if (Options.Copyright_LorriVik_g1656._g1674)
						{
							line = _g1008._g1010(line, index, 1 + close - index, "java.time.LocalDateTime.parse(" + arguments + ")");
						}
						else if (Options.Copyright_LorriVik_g1656.Copyright_LorriVik_g1676)
						{
							line = _g1008._g1010(line, index, 1 + close - index, "new java.util.Date(java.util.Date.parse(" + arguments + "))");
						}
					}
				}
			}
		}
	}
}
