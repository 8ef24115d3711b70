/*
 * Rewrites the header line of a class, struct or interface declaration in place and reports what
 * it found about inheritance. The three public entry points differ only in their preparation and
 * follow-up, and all of them call ConvertTypeHeader. That method drops partial, splits the header,
 * strips in/out markers and rebuilds the inheritance clause from the comma-separated base list.
 * Classes sort that list into a base class and interfaces, while interfaces and structs put the
 * whole list after a single keyword constant.
 */
using Java_Converter_Lib;
using System.Collections.Generic;

internal static class TypeHeaderConverter
{
		public static void ConvertClassHeader(string className, int genericParameterCount, ref string line, out string baseClassName, out int baseClassTypeParameterCount, out bool hasInterfaces, out bool madeFinal, out List<string> interfaceNames)
		{
			  ConvertTypeHeader(className, genericParameterCount, ref line, true, false, out baseClassName, out baseClassTypeParameterCount, out hasInterfaces, out madeFinal, out interfaceNames);

			  // Unless the global flag is set, the _g422 constant is inserted before _g500 when
			  // the header lacks it; the struct conversion ends with the same step.
			  if (!_g4249._g4050._g3207 && Copyright_LorriVik_g3591._g3642(line, _g493._g422, 0, true) == -1)
			  {
				  line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g500, _g493._g422 + " " + _g493._g500, false, true);
			  }
		}
		public static void ConvertStructHeader(string className, int genericParameterCount, ref string line, out bool hasInterfaces, out List<string> interfaceNames)
		{
			// Each of the two struct modifiers is removed from the line and reported through the
			// shared notice call, and conversion continues without it.
			if (Copyright_LorriVik_g3591._g3642(line, _g493.Copyright_LorriVik_g531, 0, true) > -1)
			{
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493.Copyright_LorriVik_g531 + " ", "", false, true);

				_g3009._g3032(Copyright_LorriVik_g441.ReadOnlyStruct);
			}
			if (Copyright_LorriVik_g3591._g3642(line, _g493._g532, 0, true) > -1)
			{
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g532 + " ", "", false, true);

				_g3009._g3032(Copyright_LorriVik_g441.RefStruct);
			}

			 // Replaces this constant and its space with two other constants before the shared
			 // conversion runs; isClass is false, so the base list is never split into a base
			 // class and interfaces.
			 line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493.Copyright_LorriVik_g536 + " ", _g493.Copyright_LorriVik_g511 + " " + _g493._g500 + " ", false, true);

			  ConvertTypeHeader(className, genericParameterCount, ref line, false, false, out string unusedBaseClassName, out int unusedBaseClassTypeParameterCount, out hasInterfaces, out bool unusedMadeFinal, out interfaceNames);

			  if (!_g4249._g4050._g3207 && Copyright_LorriVik_g3591._g3642(line, _g493._g422, 0, true) == -1)
			  {
				  line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g500, _g493._g422 + " " + _g493._g500, false, true);
			  }
		}
		public static void ConvertInterfaceHeader(string className, int genericParameterCount, ref string line, out List<string> interfaceNames)
		{
			 ConvertTypeHeader(className, genericParameterCount, ref line, false, true, out string unusedBaseClassName, out int unusedBaseClassTypeParameterCount, out bool unusedHasInterfaces, out bool unusedMadeFinal, out interfaceNames);
		}
		private static void ConvertTypeHeader(string className, int genericParameterCount, ref string line, bool isClass, bool isInterface, out string baseClassName, out int baseClassTypeParameterCount, out bool hasInterfaces, out bool madeFinal, out List<string> interfaceNames)
		{
			  baseClassName = "";
			  baseClassTypeParameterCount = 0;
			  hasInterfaces = false;
			  madeFinal = false;
			  interfaceNames = new List<string>();

			if (Copyright_LorriVik_g3591._g3642(line, "partial", 0, true) > -1)
			{
				// Only when the helper finds nothing in the line is stored text looked up. The key
				// is the current namespace joined to className with a dot, or className alone for
				// an empty namespace, matched by generic parameter count. Nonempty text is
				// inserted after the line's leading prefix.
				if (_g1215._g1248(line).Length == 0)
				{
					string namespaceName; if (_g4249._g4050._g3204.Length > 0) { namespaceName = _g4249._g4050._g3204 + "." + className; } else { namespaceName = className; }

					_g4330 typeInfo = _g4429._g4050._g3242(namespaceName, genericParameterCount);

					if (typeInfo != null)
					{
						if (typeInfo._g4332.Length > 0)
						{
							line = Copyright_LorriVik_g3591._g3612(line) + typeInfo._g4332 + " " + line.TrimStart();
						}
					}
				}

				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "partial ", "", false, true);
			}

			_g4089._g4093(ref line, _g4249._g4050._g3207, true);
			_g4089._g4098(ref line);

			if (isClass)
			{
				if (_g4249._g4050._g3207)
				{
					if (Copyright_LorriVik_g3591._g3642(line, _g493._g422, 0, true) > -1)
					{
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g422 + " ", _g493.Copyright_LorriVik_g511 + " ", false, true);

						madeFinal = true;
					}
				}

				if (Copyright_LorriVik_g3591._g3642(line, _g493._g534, 0, true) > -1)
				{
					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g534, _g493.Copyright_LorriVik_g511, false, true);

					madeFinal = true;
				}
			}

			// From here on, line holds only the declaration part; the other three parts are
			// reattached or consumed below.
			_g1215._g1270(line, out string typeDecl, out string collectionPart, out string genericCovarianceContravariance, out string genericConstraints);

			line = typeDecl;

			if (collectionPart.Length > 0)
			{
				// Variance markers are reported and removed; for example, "<in T, out U>" becomes
				// "<T, U>".
				if (Copyright_LorriVik_g3591._g3642(collectionPart, "out ", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(collectionPart, "in ", 0, true) > -1)
				{
					//No equivalent to these in Java.
					_g3009._g3032(Copyright_LorriVik_g441.GenericCovarianceContravariance);

					collectionPart = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(collectionPart, "out ", "", true, true);
					collectionPart = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(collectionPart, "in ", "", true, true);
				}

				// Constraints are applied only when a type parameter part exists.
				if (genericConstraints.Length > 0)
				{
					_g4089._g4099(ref collectionPart, genericConstraints);
				}
			}

			string inheritancePart = "";

			if (genericCovarianceContravariance.Length > 0)
			{
				if (isClass)
				{
					string[] genericCovCon = Copyright_LorriVik_g3591._g3637(genericCovarianceContravariance, ',', false);
					string typeArgumentName = genericCovCon[0].Trim();

					string typeName;
					int typeParameterCount = 0;

					// For a first entry like "List<int>", the matching '<' is searched backwards
					// from the last character, and the parameter count comes from the bracketed
					// text. The name before the bracket becomes typeName. Without a closing '>' or
					// a match, the full text is used with a count of 0.
					if (_g937._g944(typeArgumentName, '>'))
					{
						int openTypeBracketIndex = Copyright_LorriVik_g366._g379(typeArgumentName, typeArgumentName.Length - 1);

						if (openTypeBracketIndex > -1)
						{
							typeParameterCount = Copyright_LorriVik_g2716._g2725(typeArgumentName.Substring(openTypeBracketIndex));

							typeName = typeArgumentName.Substring(0, openTypeBracketIndex).TrimEnd();
						}
						else
						{
							typeName = typeArgumentName;
						}
					}
					else
					{
						typeName = typeArgumentName;
					}

					// If the first entry is judged an interface, the whole list follows _g518 and
					// every entry is an interface name. Otherwise the first entry is the base
					// class after _g508, and the rest follow _g518. Example: "Base, IA, IB" gives
					// " {_g508} Base {_g518} IA, IB".
					if (_g1215.Copyright_LorriVik_g1281(typeName, typeParameterCount))
					{
						hasInterfaces = true;

						inheritancePart = " " + _g493._g518 + " " + genericCovarianceContravariance;

						interfaceNames.Add(typeArgumentName);

						for (int i = 1; i < genericCovCon.Length; i++)
						{
							interfaceNames.Add(genericCovCon[i].Trim());
						}
					}
					else
					{
						hasInterfaces = genericCovCon.Length > 1;

						baseClassName = typeArgumentName;
						baseClassTypeParameterCount = typeParameterCount;

						inheritancePart = " " + _g493._g508 + " " + baseClassName;

						if (hasInterfaces)
						{
							inheritancePart += (" " + _g493._g518 + " ");

							for (int i = 1; i < genericCovCon.Length; i++)
							{
								if (i > 1)
								{
									inheritancePart += ", ";
								}

								inheritancePart += genericCovCon[i].Trim();

								interfaceNames.Add(genericCovCon[i].Trim());
							}
						}
					}
				}
				else
				{
					// Interfaces put their list after _g508 and structs after _g518; either way
					// every entry counts as an interface.
					if (isInterface)
					{
						inheritancePart = " " + _g493._g508 + " " + genericCovarianceContravariance;
					}
					else
					{
						inheritancePart = " " + _g493._g518 + " " + genericCovarianceContravariance;
					}

					hasInterfaces = true;

					foreach (string interfaceName in Copyright_LorriVik_g3591._g3637(genericCovarianceContravariance, ',', false))
					{
						interfaceNames.Add(interfaceName.Trim());
					}
				}
			}

			// Reassembles the declaration, type parameters and inheritance clause, then runs the
			// final helper on the result.
			line = line + collectionPart + inheritancePart;

			Copyright_LorriVik_g3591._g3643(ref line);
		}
}
