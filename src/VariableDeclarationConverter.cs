/*
 * Converts C# local and field declaration lines in place for Java output. ParseDeclaration splits
 * a declaration into type, type arguments, array declarators and variable names, and infers the
 * type from the initializer for var. Both converters call it, then register each variable and
 * supply a default initializer where there is none. They then swap the type for its converted name
 * and rewrite the initializer. ConvertFieldDeclaration also handles transient, ref and shadowing
 * modifiers before parsing.
 */
using Java_Converter_Lib;
using System.Collections.Generic;

internal static class VariableDeclarationConverter
{
		/// <summary>
		/// Returns false when the App flag is set, no type can be read, the remainder fails the
		/// space check, or a variable name is empty; out values may then be partly filled. With
		/// parseModifiers, leading words are checked against a fixed modifier set. Without it, only
		/// _g511 is stripped, and only then can "var" mark an implicitly typed declaration.
		/// </summary>
		public static bool ParseDeclaration(string declaration, bool parseModifiers, List<string> lines, int lineIndex, out string type, out string convertedType, out string arrayDeclarators, out List<string> variableNames, out string typeArguments, out bool isImplicitlyTyped, out _g1603 fileContentsType)
		{
			type = "";
			convertedType = "";
			arrayDeclarators = "";
			variableNames = new List<string>();
			typeArguments = "";
			isImplicitlyTyped = false;
			fileContentsType = _g1603.None;

			string typeModifiers = "";

			declaration = declaration.Trim();

			if (parseModifiers)
			{
				int index;

				while ((index = Copyright_LorriVik_g3591._g3640(declaration, ' ', 0)) > -1)
				{
					if (App.Copyright_LorriVik_g46)
					{
						return false;
					}

					string modifier = declaration.Substring(0, index);

					// A word containing '<' ends the scan, as does any word outside the listed
					// set.
					if (modifier.IndexOf('<') > -1)
					{
						break;
					}
					else if (modifier != _g493._g530 && modifier != _g493._g529 && modifier != _g493._g520 && modifier != _g493._g154 && modifier != _g493.Copyright_LorriVik_g511 && modifier != _g493._g422 && modifier != "volatile")
					{
						break;
					}

					if (typeModifiers.Length == 0)
					{
						typeModifiers = modifier;
					}
					else
					{
						typeModifiers = typeModifiers + " " + modifier;
					}

					declaration = declaration.Substring(modifier.Length + 1);
				}
			}

			while (!parseModifiers)
			{
				int index;

				if ((index = Copyright_LorriVik_g3591._g3640(declaration, ' ', 0)) == -1)
				{
					break;
				}

				if (App.Copyright_LorriVik_g46)
				{
					return false;
				}

				string modifier = declaration.Substring(0, index);

				bool skipLoop = false;

				if (modifier != _g493.Copyright_LorriVik_g511)
				{
					skipLoop = true;
				}

				if (skipLoop)
				{
					break;
				}

				if (typeModifiers.Length == 0)
				{
					typeModifiers = modifier;
				}
				else
				{
					typeModifiers = typeModifiers + " " + modifier;
				}

				declaration = declaration.Substring(modifier.Length + 1);
			}

			//Get the type:

			type = _g2734._g2744(declaration, 0);

			if (type.Length == 0)
			{
				return false;
			}

			string sub = declaration.Substring(type.Length);

			string typeArgs = "";

			// Type arguments are cut out of the remainder into typeArgs, and any '.'-joined text
			// read after the closing '>' is appended to them.
			if (Copyright_LorriVik_g3591._g3619(sub, 0, '<', true))
			{
				int index = Copyright_LorriVik_g3591._g3640(sub, '<', 0);
				if (index > -1)
				{
					int closingIndex = Copyright_LorriVik_g366.Copyright_LorriVik_g396(sub, index);

					typeArgs = ("<" + Copyright_LorriVik_g366.Copyright_LorriVik_g371(sub, index, closingIndex) + ">");

					if (sub.Length > closingIndex + 1 && sub[closingIndex + 1] == '.')
					{
						string filler = _g3309._g3368(sub, closingIndex + 1, _g3307.UnaryOps);
						typeArgs = (typeArgs + "." + filler);
						sub = sub.Remove(closingIndex + 1, filler.Length + 1);
					}

					sub = sub.Remove(index, 1 + closingIndex - index);
				}
				else
				{
					typeArgs = "";
				}
			}

			typeArguments = typeArgs;

			// An array declarator right after the type, such as "[,]", moves to arrayDeclarators;
			// otherwise the remainder must pass the helper's space check or parsing fails.
			if (Copyright_LorriVik_g3591._g3619(sub, 0, '[', true))
			{
				int openingIndex = sub.IndexOf('[');
				int closingIndex = Copyright_LorriVik_g366._g394(sub, openingIndex);

				if (closingIndex > -1)
				{
					arrayDeclarators = sub.Substring(openingIndex, 1 + closingIndex - openingIndex);
					sub = sub.Substring(closingIndex + 1);
				}
			}
			else if (!_g937.Copyright_LorriVik_g941(sub, ' '))
			{
				return false;
			}

			if (!parseModifiers && type == "var")
			{
				isImplicitlyTyped = true;
			}
			else
			{
				convertedType = _g4474._g4477(type);
			}

			string[] variables;

			// An implicit declaration keeps the whole remainder as one entry, so commas inside its
			// initializer are not split.
			if (isImplicitlyTyped)
			{
				variables = new string[] {sub};
			}
			else
			{
				variables = Copyright_LorriVik_g3591._g3637(sub, ',', false);
			}

			//Get the variable names:

			for (int i = 0; i < variables.Length; i++)
			{
				string variable = variables[i].Trim();

				string variableName = _g2734._g2743(variable, 0);

				if (variableName.Length == 0)
				{
					return false;
				}

				variableNames.Add(variableName);

				if (isImplicitlyTyped)
				{
					//Get the type from the initial value:

					string sub2 = variable.Trim().Substring(variableName.Length);

					// The initializer after '=' (trailing semicolons trimmed) is analysed. On
					// success, its type, type arguments and array declarators replace those read
					// so far, and an unchanged conversion may get a file-contents name. Otherwise
					// the converted type stays "var".
					if (Copyright_LorriVik_g3591._g3619(sub2, 0, '=', true))
					{
						int equalsIndex = sub2.IndexOf('=');

						if (_g3679._g143(sub2.Substring(equalsIndex + 1).TrimStart().TrimEnd(';'), out string type1, out string typeArgs1, out string typeDecls1, false, true))
						{
							type = type1;

							convertedType = _g4474._g4477(type1);

							typeArguments = typeArgs1;

							arrayDeclarators = typeDecls1;

							if (convertedType == type)
							{
								fileContentsType = _g1604.Copyright_LorriVik_g1606(type, variableName, lines, lineIndex);

								if (fileContentsType != _g1603.None)
								{
									convertedType = _g1604._g1605(fileContentsType);
								}
							}
						}
						else
						{
							convertedType = "var";
						}
					}
					else
					{
						convertedType = "var";
					}
				}
				else if (convertedType == type)
				{
					fileContentsType = _g1604.Copyright_LorriVik_g1606(type, variableName, lines, lineIndex);

					if (fileContentsType != _g1603.None)
					{
						convertedType = _g1604._g1605(fileContentsType);
					}
				}
			}
			return true;
		}

	public static void ConvertLocalDeclaration(ref string line, List<string> lines, int lineIndex, int scopeLevel)
	{
		bool useUnlocker;

		// The _g501 constant plus a space becomes _g511 and sets useUnlocker, which blocks the
		// default initializer and is passed on at registration.
		int index = Copyright_LorriVik_g3591._g3642(line, _g493.Copyright_LorriVik_g501 + " ", 0, true);

		if (index > -1)
		{
			useUnlocker = true;
			line = _g937._g939(line, index, _g493.Copyright_LorriVik_g501.Length, _g493.Copyright_LorriVik_g511);
		}
		else
		{
			useUnlocker = false;
		}

		// By position, typeArgs receives the array declarators and typeDecls the type arguments;
		// unused receives the implicit-typing flag.
		if (ParseDeclaration(line, false, lines, lineIndex, out string type, out string typeConv, out string typeArgs, out List<string> variables, out string typeDecls, out bool unused, out _g1603 fileContentsType))
		{
			if (type == "dynamic")
			{
				_g3009._g3032(Copyright_LorriVik_g441.DynamicKeyword);
			}

			if (!useUnlocker && line.IndexOf('=') == -1 && typeArgs.Length == 0) //If no initialization is done, then supply one, since final local variables must be initialized before use.
			{
				if (_g1399._g133(typeConv))
				{
					line = line.TrimEnd(';') + " = " + _g2807.Copyright_LorriVik_g2856(typeConv, typeDecls, false) + ";";
				}
			}

			// Every variable is registered with the scope level; a lone FileReader-kind variable
			// also gets the line passed to its info object.
			for (int i = 0; i < variables.Count; i++)
			{
				Copyright_LorriVik_g4336 variableInfo = _g4429._g4050._g4448(variables[i], typeDecls, typeArgs, false, type, useUnlocker, scopeLevel, false, fileContentsType);

				if (variables.Count == 1 && fileContentsType == _g1603.FileReader)
				{
					variableInfo._g4304._g4415(line, variables[0], lines, lineIndex);
				}
			}

			if (!unused)
			{
				// Swaps the type for its converted name. If that also hit a variable sharing the
				// type's name, the next two steps restore it: type Foo to Bar turns "Foo Foo;"
				// into "Bar Bar;", which is restored to "Bar Foo;".
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, type, typeConv, false, true);

				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, typeConv + " " + typeConv, typeConv + " " + type, false, true);

				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "> " + typeConv, "> " + type, false, true);

				if (line.IndexOf('=') > -1)
				{
					_g2807._g2864(ref line, typeDecls);
				}
			}

			// The initializer's start and length are recorded before rewriting, so a changed
			// version is spliced back over exactly that span.
			int equalsIndex = line.IndexOf('=');
			if (equalsIndex > -1)
			{
				string subString = line.Substring(equalsIndex + 1).TrimStart().TrimEnd(';', ' ');

				int codeLength = subString.Length;
				int codeStartIndex = _g937._g947(line, subString, equalsIndex + 1);

				if (_g1189._g1197(ref subString, typeConv, typeDecls, typeArgs))
				{
					line = _g937._g939(line, codeStartIndex, codeLength, subString);
				}

				// With array declarators and a '{' initializer, the braced block from the first
				// '{' after '=' to its match is converted as an array initializer.
				if (typeArgs.Length > 0 && _g937.Copyright_LorriVik_g941(subString, '{'))
				{
					int openingIndex = line.IndexOf('{', equalsIndex + 1);
					int closingIndex = Copyright_LorriVik_g366._g374(line, openingIndex);

					_g1189._g1209(ref line, typeConv, _g400.ArrayType, openingIndex, ref closingIndex);
				}
			}
		}
	}

		public static void ConvertFieldDeclaration(ref string line, bool registerField, List<string> lines, int lineIndex, _g4114 typeContext)
		{
			string namespaceName = _g4249._g4050._g3195();
			_g1189._g1195(ref line);

			string modifierToReplace = _g1215._g1248(line);

			// With no modifier found, _g529 is used for registration and the "protected" check.
			// When not registering, a NonSerialized type context adds transient, either in front
			// of the trimmed line or right after the found modifier.
			if (modifierToReplace.Length == 0)
			{
				modifierToReplace = _g493._g529;

				if (typeContext.IsNonSerialized && !registerField)
				{
					line = Copyright_LorriVik_g3591._g3612(line) + "transient " + line.TrimStart(); //This is used with serialization.
				}
			}
			else if (typeContext.IsNonSerialized && !registerField)
			{
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, modifierToReplace, modifierToReplace + " transient", false, true);
			}

			_g4089._g4093(ref line, false, true);

			bool useUnlocker;

			// Unlike the local version, _g501 here becomes _g422 plus _g511, so the isArray test
			// below is also true for these fields.
			int index = Copyright_LorriVik_g3591._g3642(line, _g493.Copyright_LorriVik_g501, 0, true);

			if (index > -1)
			{
				useUnlocker = true;
				line = _g937._g939(line, index, _g493.Copyright_LorriVik_g501.Length, _g493._g422 + " " + _g493.Copyright_LorriVik_g511);
			}
			else
			{
				useUnlocker = false;
			}

			bool isRef;

			// The _g531 constant becomes _g511 and sets isRef, which also blocks the default
			// initializer.
			int index2 = Copyright_LorriVik_g3591._g3642(line, _g493.Copyright_LorriVik_g531, 0, true);

			if (index2 > -1)
			{
				isRef = true;
				line = _g937._g939(line, index2, _g493.Copyright_LorriVik_g531.Length, _g493.Copyright_LorriVik_g511);
			}
			else
			{
				isRef = false;
			}

			bool useShadows = false;

			int shadowsIndex = Copyright_LorriVik_g3591._g3642(line, _g493._g522, 0, true);
			// _g522 counts as a modifier only when it is not directly after '=' or _g540 and not
			// inside curly or round brackets; it is then reported and removed.
			if (shadowsIndex > -1)
			{
				if (shadowsIndex == 0 || Copyright_LorriVik_g3591._g3658(line, shadowsIndex - 1) != '=')
				{
					if (shadowsIndex <= 0 || !Copyright_LorriVik_g3591._g3620(line, shadowsIndex - 1, _g493._g540, true, true))
					{
						if (!Copyright_LorriVik_g366._g385(line, shadowsIndex, _g364.Curly) && !Copyright_LorriVik_g366._g385(line, shadowsIndex, _g364.Round))
						{
							useShadows = true;

							_g3009._g3032(Copyright_LorriVik_g441.NoEquivalentToShadows);

							line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g522 + " ", "", false, true);
						}
					}
				}
			}

			bool isArray = Copyright_LorriVik_g3591._g3642(line, _g493._g422, 0, true) > -1;

			if (ParseDeclaration(line, true, lines, lineIndex, out string type, out string typeConv, out string typeArgs, out List<string> variables, out string typeDecls, out bool uninitialized, out _g1603 fileContentsType))
			{
				if (type == "dynamic")
				{
					_g3009._g3032(Copyright_LorriVik_g441.DynamicKeyword);
				}

				// If the helper rejects the converted type but the second check yields a name, the
				// default becomes the first element of values(). That name is used when the
				// converted type equals the first variable's name.
				if (!useUnlocker && !isRef && line.IndexOf('=') == -1 && typeArgs.Length == 0) //If no initialization is done, then supply one, since final local variables must be initialized before use.
				{
					if (_g1399._g133(typeConv))
					{
						line = line.TrimEnd(';') + " = " + _g2807.Copyright_LorriVik_g2856(typeConv, typeDecls, false) + ";";
					}
					else
					{
						if (_g1399._g128(type, out string constType))
						{
							if (typeConv == variables[0])
							{
								line = line.TrimEnd(';') + " = " + constType + ".values()[0];";
							}
							else
							{
								line = line.TrimEnd(';') + " = " + typeConv + ".values()[0];";
							}
						}
					}
				}

				for (int i = 0; i < variables.Count; i++)
				{
					// New fields are registered in the namespace with their flags, and when
					// isArray holds, the current object, if any, is told too. Otherwise a known
					// variable with a referencer element kind gets that kind recorded.
					if (registerField)
					{
						_g4429._g4050._g4449(variables[i], namespaceName, modifierToReplace, typeDecls, isArray, useShadows, typeArgs, modifierToReplace == "protected", type, useUnlocker, false, fileContentsType);

						if (isArray)
						{
							_g4330 currentObject = _g4429._g4050.Copyright_LorriVik_g3241;
							if (currentObject != null)
							{
								currentObject.Copyright_LorriVik_g301(variables[i], (typeArgs.Length > 0), Copyright_LorriVik_g401.UserCode, modifierToReplace == _g493._g529);
							}
						}
					}
					else
					{
						if (_g4429._g4050._g3274(variables[i], out string unused, out _g4428 referencerElementType))
						{
							if (referencerElementType != _g4428.None)
							{
								_g4429._g4050._g4464(variables[i], referencerElementType);
							}
						}
					}
				}
			
				if (uninitialized)
				{
					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "var", typeConv + typeDecls + typeArgs, true, true);
				}
				else
				{
					// The same type swap and restore as in the local conversion.
					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, type, typeConv, false, true);

					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, typeConv + " " + typeConv, typeConv + " " + type, false, true);

					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "> " + typeConv, "> " + type, false, true);

					if (line.IndexOf('=') > -1)
					{
						_g2807._g2864(ref line, typeDecls);
					}
				}

				int equalsIndex = line.IndexOf('=');
				if (equalsIndex > -1)
				{
					string subString = line.Substring(equalsIndex + 1).TrimStart().TrimEnd(';', ' ');

					int codeLength = subString.Length;
					int codeStartIndex = _g937._g947(line, subString, equalsIndex + 1);

					if (_g1189._g1197(ref subString, typeConv, typeDecls, typeArgs))
					{
						line = _g937._g939(line, codeStartIndex, codeLength, subString);
					}

					if (typeArgs.Length > 0 && _g937.Copyright_LorriVik_g941(subString, '{'))
					{
						int openingIndex = line.IndexOf('{', equalsIndex + 1);
						int closingIndex = Copyright_LorriVik_g366._g374(line, openingIndex);

						_g1189._g1209(ref line, typeConv, _g400.ArrayType, openingIndex, ref closingIndex);
					}
				}
			}
		}
}
