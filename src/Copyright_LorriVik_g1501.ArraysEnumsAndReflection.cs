/*
 * Rewrites one line of C# source text into Java for array members, Enum static methods, reflection
 * and type calls, debug and unit-test assertions, and file-info members. Each method takes the
 * line by ref and replaces matched text in place, leaving unmatched or malformed calls as they
 * were. The array and file methods also take index positions of the receiver and its member and
 * adjust them whenever text before or at them changes, so the caller can keep scanning the same
 * line. The Enum and reflection methods loop over every occurrence, restarting each search one
 * character past the last match, and return at once when App._g58 is set, which can leave a line
 * partly converted. Calls that have no direct Java form are reported through a shared warning call
 * with a message id.
 */
using System;
using System.Collections.Generic;

internal static partial class Copyright_LorriVik_g1501
{
	/// <summary>
	/// Handles one member access on an array variable, with arrayStart at the array name and
	/// memberStart just after it. Only the first matching branch runs. Branches that replace the
	/// whole expression from arrayStart re-find arrayName afterwards and reset memberStart to just
	/// past it, so both indexes stay valid for the caller.
	/// </summary>
	public static void _g1573(ref string line, string arrayName, int rank, ref int arrayStart, ref int memberStart)
	{
		// The memberStart bound check keeps the match test from reading past the end when the
		// array name ends the line.
		if (memberStart < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberStart, ".SequenceEqual(", false, true, true))
		{
			// The warning is issued before the argument is checked, so it appears even when the
			// call is left untranslated.
			Copyright_LorriVik_g3102._g3125(Copyright_LorriVik_g453.ArrayEqualsNotIdenticalToSequenceEqual);

			int openParen = line.IndexOf('(', memberStart);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				// Exactly one argument is needed; a comma split giving more than one piece, or an
				// empty argument, leaves the call unchanged.
				if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1)
				{
					// Example: "a.SequenceEqual(b)" with arrayStart at 'a' becomes
					// "java.util.Arrays.equals(a, b)"; the length 1 + closeParen - arrayStart
					// covers the name through the closing parenthesis.
					line = Copyright_LorriVik_g1003._g1005(line, arrayStart, 1 + closeParen - arrayStart, "java.util.Arrays.equals(" + arrayName + ", " + argument + ")");

					// The array name no longer starts at arrayStart, so it is searched again from
					// there; in the example it is found just after "java.util.Arrays.equals(".
					arrayStart = Copyright_LorriVik_g3686._g3740(line, arrayName, arrayStart, true);
					memberStart = arrayStart + arrayName.Length;
				}
			}
		}
		else if (memberStart < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberStart, ".CopyTo(", false, true, true))
		{
			int openParen = line.IndexOf('(', memberStart);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					// Only the two-argument form, destination and destination index, is converted.
					if (arguments.Length == 2)
					{
						// Example: "src.CopyTo(dst, 5)" becomes "System.arraycopy(src, 0, dst, 5,
						// src.length)", copying the whole source to offset 5 of the destination.
						string replacement = "System.arraycopy(" + arrayName + ", 0, " + arguments[0].Trim() + ", " + arguments[1].Trim() + ", " + arrayName + ".length)";
						line = Copyright_LorriVik_g1003._g1005(line, arrayStart, 1 + closeParen - arrayStart, replacement);

						arrayStart = Copyright_LorriVik_g3686._g3740(line, arrayName, arrayStart, true);
						memberStart = arrayStart + arrayName.Length;
					}
				}
			}
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Length", "length")) // array .Length --> .length
		{
		}
		else if (Copyright_LorriVik_g3156._g3159(ref line, memberStart, "Clone", "clone", 0))
		{
		}
		else if (memberStart < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberStart, ".GetLength(", false, true, true))
		{
			int openParen = line.IndexOf('(', memberStart);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1)
				{
					if (argument == "0") // array.GetLength(0) --> array.length
					{
						// Only the member text from memberStart is replaced, so the array name
						// keeps its place and no re-search is needed.
						line = Copyright_LorriVik_g1003._g1005(line, memberStart, 1 + closeParen - memberStart, ".length");
					}
					else if (Copyright_LorriVik_g3177._g3179(argument))
					{
						// Values of zero or less from this conversion produce no rewrite and no
						// warning.
						int dimension = Copyright_LorriVik_g3177._g3204(argument);
						if (dimension > 0)
						{
							// Generate code like: array.GetLength(1) --> (array.length == 0 ? 0 : array[0].length)
							string condition = arrayName + ".length == 0";
							// The condition tests the outer array and each nested first row above
							// the requested depth, so the false branch only indexes [0] chains
							// whose rows are non-empty and yields 0 instead of failing on an empty
							// jagged array.
							for (int level = 1; level < dimension; level++)
								condition += " || " + arrayName + Copyright_LorriVik_g3686._g3763(level, "[0]") + ".length == 0";
							// Parentheses are added only when terms are joined with ||, keeping
							// the ternary condition grouped.
							if (dimension > 1)
								condition = "(" + condition + ")";

							line = Copyright_LorriVik_g1003._g1005(line, arrayStart, 1 + closeParen - arrayStart, "(" + condition + " ? 0 : " + arrayName + Copyright_LorriVik_g3686._g3763(dimension, "[0]") + ".length)");

							arrayStart = Copyright_LorriVik_g1003._g1014(line, arrayName, arrayStart);
							memberStart = arrayStart + arrayName.Length;
						}
					}
					else
					{
						// A non-literal argument, such as a variable, cannot select a nesting
						// depth at conversion time, so only a warning is emitted and the call
						// stays.
						Copyright_LorriVik_g3102._g3125(Copyright_LorriVik_g453.UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral, "GetLength");
					}
				}
			}
		}
		else if (memberStart < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberStart, ".GetUpperBound(", false, true, true))
		{
			int openParen = line.IndexOf('(', memberStart);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1)
				{
					// Example: for an array of length 5, the result is 5 - 1 = 4, the last valid
					// index.
					if (argument == "0") // array.GetUpperBound(0) --> array.length - 1
					{
						line = Copyright_LorriVik_g1003._g1005(line, memberStart, 1 + closeParen - memberStart, ".length - 1");
					}
					else if (Copyright_LorriVik_g3177._g3179(argument))
					{
						int dimension = Copyright_LorriVik_g3177._g3204(argument);
						if (dimension > 0)
						{
							// Generate code like: array.GetUpperBound(1) --> (array.length == 0 ? -1 : array[0].length - 1)
							string condition = arrayName + ".length == 0";
							for (int level = 1; level < dimension; level++)
								condition += " || " + arrayName + Copyright_LorriVik_g3686._g3763(level, "[0]") + ".length == 0";
							if (dimension > 1)
								condition = "(" + condition + ")";

							line = Copyright_LorriVik_g1003._g1005(line, arrayStart, 1 + closeParen - arrayStart, "(" + condition + " ? -1 : " + arrayName + Copyright_LorriVik_g3686._g3763(dimension, "[0]") + ".length - 1)");

							arrayStart = Copyright_LorriVik_g1003._g1014(line, arrayName, arrayStart);
							memberStart = arrayStart + arrayName.Length;
						}
					}
					else
					{
						Copyright_LorriVik_g3102._g3125(Copyright_LorriVik_g453.UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral, "GetUpperBound");
					}
				}
			}
		}
		else if (memberStart < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberStart, ".GetLowerBound", false, true, true))
		{
			// Java arrays always start at index 0, so nothing is rewritten and only a warning is
			// raised.
			Copyright_LorriVik_g3102._g3125(Copyright_LorriVik_g453.NoEquivalentToGetLowerBound);
		}
		else if (rank > 1 && line.Contains(".Length"))
		{
			// For arrays with more than one dimension, an indexed row length such as
			// "grid[i].Length" becomes "grid[i].length".
			char openBracket = '[', closeBracket = ']';
			Copyright_LorriVik_g380 bracketKind = Copyright_LorriVik_g380.Square;

			// The character returned by _g3755 from memberStart must be '[', so the index follows
			// the array name directly.
			if (line.Contains(closeBracket + ".Length") && Copyright_LorriVik_g3686._g3755(line, memberStart) == openBracket)
			{
				int bracketStart = line.IndexOf(openBracket, memberStart);
				int bracketEnd = Copyright_LorriVik_g382._g410(line, bracketStart);
				// The bracket text must close, be followed by ".Length", and give a _g402 result
				// below rank; otherwise the line is left alone.
				if (bracketEnd > -1 && bracketEnd + 1 < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, bracketEnd + 1, ".Length", false, false, true) && Copyright_LorriVik_g382._g402(line.Substring(bracketStart, 1 + bracketEnd - bracketStart), bracketKind) < rank)
				{
					// The replacement has the same length as ".Length", so arrayStart and
					// memberStart stay valid.
					line = Copyright_LorriVik_g1003._g1005(line, bracketEnd + 1, ".Length".Length, ".length");
				}
			}
		}
	}

	/// <summary>
	/// Converts Enum.GetValues, GetNames, GetName and Parse calls. Each group first shortens
	/// System.Enum.X to Enum.X so the loops search one spelling. The type argument is expected as a
	/// ".class" literal, except in Parse, which can also take the enum type from a preceding cast.
	/// </summary>
	private static void _g1574(ref string line)
	{
		line = Copyright_LorriVik_g3686._g3734(line, "System.Enum.GetValues", "Enum.GetValues", true, true);

		int position = -1;
		// Searching from position + 1 moves past calls that were rewritten or rejected, so each
		// occurrence is visited once.
		while ((position = Copyright_LorriVik_g3686._g3740(line, "Enum.GetValues(", position + 1, true)) > -1)
		{
			if (App._g58) return;

			int openParen = line.IndexOf('(', position);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1 && Copyright_LorriVik_g1003.Copyright_LorriVik_g1011(argument, ".class"))
				{
					int classIndex = Copyright_LorriVik_g1003.Copyright_LorriVik_g1016(argument, ".class");
					// TrimStart with an empty array trims leading whitespace, leaving the bare
					// enum name.
					string enumName = argument.Substring(0, classIndex).TrimStart(new char[] { }); // Enum type name that follows Enum.GetValues(

					// Only names that pass the _g2831 check are rewritten; others keep the
					// original call.
					if (Copyright_LorriVik_g2826.Copyright_LorriVik_g2831(enumName))
					{
						// Enum.GetValues(Enum1.class) --> Enum1.values()
						line = Copyright_LorriVik_g1003._g1005(line, position, 1 + closeParen - position, enumName + ".values()");
					}
				}
			}
		}

		// GetNames maps to a helper class's getNames, and the helper is registered for generation
		// only when the line uses it.
		if (Copyright_LorriVik_g3686._g3739(line, "Enum.GetNames", 0, false, true) > -1)
		{
			// The qualified spelling is shortened first so only one spelling remains for the
			// helper-name replacement.
			line = Copyright_LorriVik_g3686._g3734(line, "System.Enum.GetNames", "Enum.GetNames", true, true);
			line = Copyright_LorriVik_g3686._g3734(line, "Enum.GetNames", DotNetToJavaHelperClasses.EnumHelperClassNamePackageQualified + ".getNames", true, true);

			// Add EnumHelper class to be generated
			Copyright_LorriVik_g4306._g4314(Copyright_LorriVik_g4305.EnumHelper);
		}

		line = Copyright_LorriVik_g3686._g3734(line, "System.Enum.GetName", "Enum.GetName", true, true);

		position = -1;
		while ((position = Copyright_LorriVik_g3686._g3740(line, "Enum.GetName(", position + 1, true)) > -1)
		{
			if (App._g58) return;

			int openParen = line.IndexOf('(', position);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					// Two arguments are needed, the first ending with ".class" once trailing
					// whitespace is removed.
					if (arguments.Length == 2 && Copyright_LorriVik_g1003.Copyright_LorriVik_g1011(arguments[0].TrimEnd(new char[] { }), ".class"))
					{
						int classIndex = Copyright_LorriVik_g1003.Copyright_LorriVik_g1016(arguments[0], ".class");
						string enumName = arguments[0].Substring(0, classIndex).TrimStart(new char[] { }); // Enum type name that follows Enum.GetName(
						if (Copyright_LorriVik_g2826.Copyright_LorriVik_g2831(enumName))
						{
							string replacement;
							// The type obtained for the second argument decides the form: if it is
							// the enum itself, bare or qualified by _g4379._g4183._g3288, name()
							// is called on the value directly; otherwise the value goes through
							// the enum's forValue.
							string valueType = _g3783._g3342(arguments[1].Trim(), false);
							if (valueType == enumName || valueType == _g4379._g4183._g3288 + "." + enumName)
							{
								// Enum.GetName(Enum1.class, value1) --> value1.name()
								replacement = arguments[1].Trim() + ".name()";
							}
							else
							{
								// Enum.GetName(Enum1.class, value1) --> Enum1.forValue(value1).name()
								replacement = enumName + ".forValue(" + arguments[1].Trim() + ").name()";
							}

							line = Copyright_LorriVik_g1003._g1005(line, position, 1 + closeParen - position, replacement);
						}
					}
				}
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////
		// Process all the Enum.Parse() methods:

		line = Copyright_LorriVik_g3686._g3734(line, "System.Enum.Parse", "Enum.Parse", true, true);

		position = -1;
		while ((position = Copyright_LorriVik_g3686._g3740(line, "Enum.Parse(", position + 1, true)) > -1)
		{
			if (App._g58) return;

			int openParen = line.IndexOf('(', position);

			// The argument list is read from the opening parenthesis alone; the closing index is
			// found later, at the point of replacement.
			string argumentList = Copyright_LorriVik_g382._g388(line, openParen);
			if (argumentList.Length > 0)
			{
				string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
				// Parameters can be of the forms Enum.Parse(Enum1.class, value1) or Enum.Parse(Enum1.class, value1, ignoreCase)
				if (arguments.Length == 2 || arguments.Length == 3)
				{
					string firstArgument = arguments[0].Trim();

					string enumName;
					if (Copyright_LorriVik_g1003.Copyright_LorriVik_g1011(firstArgument, ".class"))
					{
						// the value passed is the class literal for an enum e.g. "Enum1.class".
						enumName = firstArgument.Substring(0, firstArgument.Length - ".class".Length);
					}
					else
					{
						// Without a class literal, the enum type must come from a cast such as
						// "(Color)Enum.Parse(t, s)", so the character before the call must be ')'.
						if (Copyright_LorriVik_g3686._g3757(line, position - 1) != ')') // skip if invalid syntax
							continue;

						// the enum type is taken from a preceding cast, e.g. (Enum1)Enum.Parse(...)
						int castEnd = line.LastIndexOf(')', position);
						// A cast start of -1 means the parenthesis has no matching opener, and the
						// call is skipped.
						int castStart = Copyright_LorriVik_g382._g395(line, castEnd);
						if (castStart <= -1) // skip if invalid syntax
							continue;

						string typeName = Copyright_LorriVik_g382._g388(line, castStart, castEnd);
						// A cast to the general Enum type, or to a name rejected by _g1474._g133,
						// gives no enum to call valueOf on.
						if (typeName == "Enum" || typeName == "System.Enum" || !_g1474._g133(typeName)) // skip if this is not a custom enum
							continue;

						enumName = typeName;
					}

					string value = arguments[1].Trim();

					int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
					// A quoted numeric string selects the forValue form. Example: value "\"1\""
					// has length 3, so Substring(1, 1) strips the quotes and yields 1.
					if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3721(value) && Copyright_LorriVik_g3177.Copyright_LorriVik_g3181(value.Substring(1, value.Length - 2)))
					{
						// Enum.Parse(Name.class, "1") --> Name.forValue(1)
						line = Copyright_LorriVik_g1003._g1005(line, position, 1 + closeParen - position, enumName + ".forValue(" + value.Substring(1, value.Length - 2) + ")");
					}
					else
					{
						// Enum.Parse(Name.class, Color1) --> Name.valueOf(Color1)
						// Enum.Parse(Name.class, value1) --> Name.valueOf(value1)
						line = Copyright_LorriVik_g1003._g1005(line, position, 1 + closeParen - position, enumName + ".valueOf(" + value + ")");
					}

					// The cast to the enum type is not needed, so remove it
					if (Copyright_LorriVik_g1003.Copyright_LorriVik_g1011(Copyright_LorriVik_g1003._g1004(line.Substring(0, position)), "(" + enumName + ")") ||
						Copyright_LorriVik_g1003.Copyright_LorriVik_g1011(Copyright_LorriVik_g1003._g1004(line.Substring(0, position)), "(" + enumName + ")("))
					{
						// The rewrite starts at position, so the cast text before it is unchanged
						// and its closing parenthesis is found just before position. Example:
						// "(Color)Color.valueOf(s)" becomes "Color.valueOf(s)".
						int castEnd = line.LastIndexOf(')', position - 1);
						int castStart = Copyright_LorriVik_g382._g395(line, castEnd);
						if (castStart > -1)
							line = line.Remove(castStart, 1 + castEnd - castStart);
					}

					// The replacement uses only the first two arguments, so the ignoreCase flag is
					// dropped and a warning is raised.
					if (arguments.Length == 3)
						Copyright_LorriVik_g3102._g3125(Copyright_LorriVik_g453.NoIgnoreCaseParameterForEnumValueOf);
				}
			}
		}
	}

	/// <summary>
	/// Converts reflection calls: CreateInstance, GetType, FullName, Assembly, BaseType,
	/// Type.GetType, IsAssignableFrom and GetCustomAttributes. Some steps rely on earlier ones in
	/// this method; for example, the FullName step matches ".getClass()", which only exists after
	/// the GetType rewrite.
	/// </summary>
	public static void _g1575(ref string line, _g4192 options)
	{
		// The short form is expanded first so the loop below only has to search for the qualified
		// spelling.
		line = Copyright_LorriVik_g3686._g3734(line, "Activator.CreateInstance", "System.Activator.CreateInstance", true, true);

		int position = -1;
		while ((position = Copyright_LorriVik_g3686._g3740(line, "System.Activator.CreateInstance(", position + 1, true)) > -1)
		{
			if (App._g58) return;

			int openParen = line.IndexOf('(', position);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				// Only the single-argument form is converted; calls with constructor arguments are
				// left as they are.
				if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1)
				{
					// Activator.CreateInstance(type1) --> type1.newInstance()
					line = Copyright_LorriVik_g1003._g1005(line, position, 1 + closeParen - position, argument + ".newInstance()");
				}
			}
		}

		line = Copyright_LorriVik_g3686._g3734(line, "GetType()", "this.getClass()", true, true);
		line = Copyright_LorriVik_g3686._g3733(line, ".GetType()", ".getClass()", true, false, true);
		// Java classes have a getName() method instead of the FullName property.
		line = Copyright_LorriVik_g3686._g3733(line, ".getClass().FullName", ".getClass().getName()", true, false, true);

		position = -1;
		// Each getClass() call, together with its receiver, is passed to _g4524 with a System.Type
		// description, so the member after the closing parenthesis is handled as a member of Type.
		while ((position = Copyright_LorriVik_g3686._g3739(line, ".getClass()", position + 1, false, true)) > -1)
		{
			if (App._g58) return;

			int openParen = line.IndexOf('(', position);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				Copyright_LorriVik_g4458 typeInfo = new Copyright_LorriVik_g4458("System.Type", "", "", new Copyright_LorriVik_g876(), false, Copyright_LorriVik_g1680.None); // use .NET System.Type because there is no java.lang.Type

				// The receiver text before position comes from _g3463; an empty result skips the
				// occurrence.
				string qualifier = Copyright_LorriVik_g3401._g3463(line, position, Copyright_LorriVik_g3399.None);
				if (qualifier.Length > 0)
				{
					int qualifierStart = Copyright_LorriVik_g1003.Copyright_LorriVik_g1016(line, qualifier, position);

					int memberStart = closeParen + 1;
					int counter = 0;
					bool handled;

					// The counter and handled results are not used here; any change reaches the
					// caller through line.
					Copyright_LorriVik_g4458._g4524(typeInfo, ref line, true, "", ref qualifierStart, ref memberStart, false, null, ref counter, null, out handled, options);
				}
			}
		}

		// Obtener Assembly de un Type
		line = Copyright_LorriVik_g3686._g3733(line, ".class.Assembly", ".class.getPackage()", true, false, true);

		// Obtener el nombre del Assembly de un Type
		line = Copyright_LorriVik_g3686._g3733(line, ".class.getPackage().GetName().Name", ".class.getPackage().getName()", true, false, true);

		// Convert Base Type to superclass
		Copyright_LorriVik_g3156._g3162(ref line, "<any>", "BaseType", "", "getSuperclass", true);

		// Change all Type.GetType( or System.Type.GetType( method calls to java.lang.Class.forName(
		line = Copyright_LorriVik_g3686._g3734(line, "Type.GetType(", "java.lang.Class.forName(", true, true);
		line = Copyright_LorriVik_g3686._g3734(line, "System.Type.GetType(", "java.lang.Class.forName(", true, true);

		/////////////////////////////////////////////////////////////////////////////////////////////////
		// Process all isAssignableFrom methods

		position = -1;
		// The rewritten call still starts at position, and the next search starts at position + 1,
		// so the same call is not matched again.
		while ((position = Copyright_LorriVik_g3686._g3739(line, ".IsAssignableFrom(", position + 1, false, true)) > -1)
		{
			if (App._g58) return;

			int openParen = line.IndexOf('(', position);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);

				string qualifier = Copyright_LorriVik_g3401._g3463(line, position, Copyright_LorriVik_g3399.None).Trim();
				int qualifierStart = Copyright_LorriVik_g1003.Copyright_LorriVik_g1016(line, qualifier, position);

				// The receiver and the argument keep their places, because the translated
				// expression has the same meaning.
				line = Copyright_LorriVik_g1003._g1005(line, qualifierStart, 1 + closeParen - qualifierStart, qualifier + ".isAssignableFrom(" + argument + ")");
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////
		// Process all getAnnotations and getDeclaredAnnotations methods

		position = -1;
		while ((position = Copyright_LorriVik_g3686._g3739(line, ".GetCustomAttributes(", position + 1, false, true)) > -1)
		{
			if (App._g58) return;

			int openParen = line.IndexOf('(', position);
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1)
				{
					// A literal argument picks the Java method directly, with no runtime test.
					if (argument == "true") // type.GetCustomAttributes(true) --> type.getAnnotations()
					{
						line = Copyright_LorriVik_g1003._g1005(line, position, 1 + closeParen - position, ".getAnnotations()");
					}
					else if (argument == "false") // type.GetCustomAttributes(false) --> type.getDeclaredAnnotations()
					{
						line = Copyright_LorriVik_g1003._g1005(line, position, 1 + closeParen - position, ".getDeclaredAnnotations()");
					}
					else
					{
						// For a non-literal argument, the receiver is needed because it is copied
						// into both branches of the generated conditional.
						string qualifier = Copyright_LorriVik_g3401._g3463(line, position, Copyright_LorriVik_g3399.None).Trim();
						if (qualifier.Length > 0)
						{
							// type.GetCustomAttributes(condition) --> (condition ? type.getAnnotations() : type.getDeclaredAnnotations())
							int qualifierStart = Copyright_LorriVik_g1003.Copyright_LorriVik_g1016(line, qualifier, position);
							// Example: "t.GetCustomAttributes(inherit)" becomes "(inherit ?
							// t.getAnnotations() : t.getDeclaredAnnotations())"; only one branch
							// runs.
							string replacement = "(" + argument + " ? " + qualifier + ".getAnnotations() : " + qualifier + ".getDeclaredAnnotations())";
							line = Copyright_LorriVik_g1003._g1005(line, qualifierStart, 1 + closeParen - qualifierStart, replacement);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Turns a one-argument Debug.Assert statement into a Java assert statement, after shortening
	/// the fully qualified spelling.
	/// </summary>
	private static void Copyright_LorriVik_g1576(ref string line)
	{
		line = Copyright_LorriVik_g3686._g3734(line, "System.Diagnostics.Debug.Assert", "Debug.Assert", false, true);

		if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, "Debug.Assert(", true, true, true))
		{
			int openParen = line.IndexOf('(');
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			// The closing parenthesis must be second to last, so only the ';' follows. Example:
			// "Debug.Assert(x > 0);" has length 20, and its ')' is at index 18.
			if (closeParen > -1 && closeParen == line.Length - 2)
			{
				string argument = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				// The two-argument form with a message is not converted.
				if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1)
				{
					// The _g3708 result for the original line goes in front of the new statement,
					// replacing everything the match covered.
					line = Copyright_LorriVik_g3686._g3708(line) + "assert " + argument + ";";
				}
			}
		}
	}

	/// <summary>
	/// Turns MSTest-style assertion statements into Java assert statements. Each block checks the
	/// possibly rewritten line in turn, and each needs the same shape as the Debug.Assert
	/// conversion: the call, then only ';'.
	/// </summary>
	private static void _g1577(ref string line)
	{
		if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, "Assert.AreEqual(", true, true, true))
		{
			int openParen = line.IndexOf('(');
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1 && closeParen == line.Length - 2)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					// Only two arguments are accepted, so overloads with a message or a tolerance
					// are left unchanged.
					if (arguments.Length == 2)
					{
						line = Copyright_LorriVik_g3686._g3708(line) + "assert " + arguments[0].Trim() + " == " + arguments[1].Trim() + ";";
					}
				}
			}
		}

		if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, "Assert.AreNotEqual(", true, true, true))
		{
			int openParen = line.IndexOf('(');
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1 && closeParen == line.Length - 2)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					if (arguments.Length == 2)
					{
						line = Copyright_LorriVik_g3686._g3708(line) + "assert " + arguments[0].Trim() + " != " + arguments[1].Trim() + ";";
					}
				}
			}
		}

		if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, "Assert.IsTrue(", true, true, true))
		{
			int openParen = line.IndexOf('(');
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1 && closeParen == line.Length - 2)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					if (arguments.Length == 1)
					{
						line = Copyright_LorriVik_g3686._g3708(line) + "assert " + arguments[0].Trim() + ";";
					}
				}
			}
		}

		if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, "Assert.IsFalse(", true, true, true))
		{
			int openParen = line.IndexOf('(');
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1 && closeParen == line.Length - 2)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					if (arguments.Length == 1)
					{
						// Example: "Assert.IsFalse(done);" becomes "assert ! done;".
						line = Copyright_LorriVik_g3686._g3708(line) + "assert ! " + arguments[0].Trim() + ";";
					}
				}
			}
		}

		if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, "Assert.IsNull(", true, true, true))
		{
			int openParen = line.IndexOf('(');
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1 && closeParen == line.Length - 2)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					if (arguments.Length == 1)
					{
						line = Copyright_LorriVik_g3686._g3708(line) + "assert " + arguments[0].Trim() + " == null;";
					}
				}
			}
		}

		if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, "Assert.IsNotNull(", true, true, true))
		{
			int openParen = line.IndexOf('(');
			int closeParen = Copyright_LorriVik_g382._g390(line, openParen);
			if (closeParen > -1 && closeParen == line.Length - 2)
			{
				string argumentList = Copyright_LorriVik_g382._g388(line, openParen, closeParen);
				if (argumentList.Length > 0)
				{
					string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argumentList, ',', false);
					if (arguments.Length == 1)
					{
						line = Copyright_LorriVik_g3686._g3708(line) + "assert " + arguments[0].Trim() + " != null;";
					}
				}
			}
		}

	}

	/// <summary>
	/// Maps file and directory members after an object's name to java.io.File calls. Only the first
	/// matching branch runs, so "Parent.FullName" is tried before "Parent" and the combined access
	/// becomes a single getParent().
	/// </summary>
	public static void _g1578(ref string line, string objectName, ref int expressionStart, ref int memberStart)
	{
		if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "MoveTo", "renameTo")) // FileInfo.MoveTo
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Name", "getName()")) // FileInfo.Name
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "FullName", "getPath()")) // FileInfo.FullName
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "DirectoryName", "getParent()")) // FileInfo.DirectoryName
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Directory", "getParentFile()")) // FileInfo.Directory
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Parent.FullName", "getParent()")) // DirectoryInfo.Parent.FullName
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Parent", "getParentFile()")) // DirectoryInfo.Parent
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Exists", "exists()")) // FileInfo.Exists
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Delete()", "delete()")) // FileInfo.Delete()
		{
		}
		else if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "Length", "length()")) // FileInfo.Length
		{
		}
		else if (memberStart < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberStart, ".IsReadOnly", false, true, true))
		{
			// Only the exact text "IsReadOnly = true" becomes setReadOnly().
			if (Copyright_LorriVik_g3156._g3158(ref line, memberStart, "IsReadOnly = true", "setReadOnly()")) // FileInfo.IsReadOnly
			{
			}
			else if (!Copyright_LorriVik_g3026._g3035(line, "IsReadOnly", expressionStart, out _, out _))
			{
				// FileInfo.IsReadOnly --> !FileInfo.canWrite()
				Copyright_LorriVik_g3156._g3158(ref line, memberStart, "IsReadOnly", "canWrite()");

				// Add or remove ! operator
				if (expressionStart > 0 && Copyright_LorriVik_g3686._g3757(line, expressionStart - 1) == '!')
				{
					// _g3757 found '!' before the receiver, possibly past whitespace, so
					// LastIndexOf finds that same character.
					int notIndex = line.LastIndexOf('!', expressionStart - 1);
					line = line.Remove(notIndex, 1);
					// Example: "! f.IsReadOnly" has '!' at 0 and expressionStart 2; after the '!'
					// is removed, the space moves to index 0 and is removed as well, so both
					// indexes drop by 2.
					if (notIndex == expressionStart - 2) // ! FileInfo.IsReadOnly --> FileInfo.canWrite()
					{
						line = line.Remove(notIndex, 1);
						expressionStart -= 2;
						memberStart -= 2;
					}
					else // !FileInfo.IsReadOnly --> FileInfo.canWrite()
					{
						// Example: "!f.IsReadOnly" has expressionStart 1; removing the '!' at 0
						// moves everything left by one.
						expressionStart -= 1;
						memberStart -= 1;
					}
				}
				else // FileInfo.canWrite() -> !FileInfo.canWrite()
				{
					// Inserting "! " before the receiver moves both indexes right by 2, so they
					// again point at the receiver and its member.
					line = line.Insert(expressionStart, "! ");
					expressionStart += 2;
					memberStart += 2;
				}
			}
		}
	}
}
