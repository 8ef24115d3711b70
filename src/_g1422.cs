/*
 * Rewrites a single C# source line, passed by ref, into Java text. It finds member accesses that
 * follow a known variable or expression and splices in Java equivalents. The reflection, nullable
 * and list methods take the span of the receiver, with endIndex just past its name, and test one
 * member after another, usually stopping at the first match. The console method scans the whole
 * line instead. Several branches also register helper classes or record conversion notes through
 * shared helpers, and some move startIndex and endIndex so callers still point at the receiver
 * after text before it changed.
 */
using static BuiltInType;
// The static imports commented out below name classes that no copy of the program declares;
// nothing in this file uses their members.
// using static _g3030;
// using static _g2845;
// using static _g3034;
// using static _g2790;
// using static _g251;
// using static _g3036;
using static _g2839;
// using static _g3038;
// using static _g139;
// using static _g254;
// using static _g3028;
// using static _g2841;
using static _g2798;
// using static _g3026;
// using static _g3029;
// using static _g3035;
// using static _g3037;
// using static _g1145;
// using static _g1283;
// using static _g1156;
// using static _g3027;

internal static partial class _g1422 {
  /// <summary>
  /// Maps member accesses found at index on a reflection-type expression to their java.lang.Class
  /// forms. Each pair is tried in order, and the method returns at the first one that reports a
  /// match. Properties become zero-argument getter calls, for example BaseType becomes
  /// getSuperclass(). Method patterns cover only the name and opening parenthesis, so the caller's
  /// argument list stays in place.
  /// </summary>
  public static void Copyright_LorriVik_g1466(ref string line, int index) {
    // Patterns include the opening parenthesis, so GetField( cannot match a GetFields( call, and
    // the plural check below still gets its turn.
    if (_g3063._g3065(ref line, index, "GetField(", "getField(")) return;
    if (_g3063._g3065(ref line, index, "GetFields(", "getFields(")) {
      // For the plural lookups the line is then passed to _g1465 with the Java name just written
      // and its Declared counterpart; the flag is true for fields, methods and constructors and
      // false for nested classes.
      _g1465(ref line, index, "getFields", "getDeclaredFields", true);
      return;
    }
    if (_g3063._g3065(ref line, index, "GetMethod(", "getMethod(")) return;
    if (_g3063._g3065(ref line, index, "GetMethods(", "getMethods(")) {
      _g1465(ref line, index, "getMethods", "getDeclaredMethods", true);
      return;
    }
    if (_g3063._g3065(ref line, index, "GetConstructor(", "getConstructor(")) return;
    if (_g3063._g3065(ref line, index, "GetConstructors(", "getConstructors(")) {
      _g1465(ref line, index, "getConstructors", "getDeclaredConstructors", true);
      return;
    }
    if (_g3063._g3065(ref line, index, "Name", "getSimpleName()")) return;
    if (_g3063._g3065(ref line, index, "BaseType", "getSuperclass()")) return;
    if (_g3063._g3065(ref line, index, "DeclaringType", "getDeclaringClass()")) return;
    // GetElementType() is matched with its parentheses and replaced whole, since the Java call
    // also takes no arguments.
    if (_g3063._g3065(ref line, index, "GetElementType()", "getComponentType()")) return;
    if (_g3063._g3065(ref line, index, "GetNestedTypes(", "getClasses(")) {
      _g1465(ref line, index, "getClasses", "getDeclaredClasses", false);
      return;
    }
    if (_g3063._g3065(ref line, index, "GetInterfaces()", "getInterfaces()")) return;
    if (_g3063._g3065(ref line, index, "IsArray", "isArray()")) return;
    if (_g3063._g3065(ref line, index, "IsAssignableFrom(", "isAssignableFrom(")) return;
    if (_g3063._g3065(ref line, index, "IsEnum", "isEnum()")) return;
    if (_g3063._g3065(ref line, index, "IsInstanceOfType(", "isInstance(")) return;
    if (_g3063._g3065(ref line, index, "IsInterface", "isInterface()")) return;
    // The last check needs no return; when nothing matched, the line is left as it was.
    _g3063._g3065(ref line, index, "IsPrimitive", "isPrimitive()");
  }

  /// <summary>
  /// Rewrites Nullable-style accesses on variableName, whose name occupies startIndex up to
  /// endIndex. Two option flags choose between null comparisons, calls such as isPresent(), get()
  /// and orElse, and unboxing calls. isUnwrapped marks a variable whose value is used directly, so
  /// .Value is simply dropped. defaultValue is the text used when GetValueOrDefault has no
  /// argument, and underlyingType selects the Java accessor name via _g2807._g2847.
  /// </summary>
  public static void _g1467(ref string line, string variableName,  string declaredType, bool isNullable, bool isUnwrapped, string underlyingType, string defaultValue, ref int startIndex, ref int endIndex) {
    // Runs before any rewriting, on the original span, and only for a nullable that has not been
    // unwrapped.
    if (isNullable && !isUnwrapped)
      _g3679._g3787(line, startIndex, endIndex);

    // A .HasValue test is normalised first: every .HasValue == true in the line collapses to
    // .HasValue, so only one form needs converting.
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".HasValue", false, true)) {
      line = Copyright_LorriVik_g3591._g3634(line, ".HasValue == true", ".HasValue", true, true);

      // Under this option a nullable is a plain reference, so HasValue becomes a null comparison;
      // a preceding ! is folded in as == null rather than left in front of the comparison.
      if (Options._g1573._g1595 & isNullable) {
        if (startIndex > 0 && Copyright_LorriVik_g3591._g3658(line, startIndex - 1) == '!') {
          // For if (!count.HasValue) with startIndex 5 and endIndex 10, notIndex is 4 and
          // lastIndex is 18. The 15 characters !count.HasValue become count == null, giving if
          // (count == null).
          int notIndex = line.LastIndexOf('!', startIndex), lastIndex = endIndex + ".HasValue".Length - 1;
          line = _g937._g939(line, notIndex, 1 + lastIndex - notIndex, variableName + " == null");
          // The receiver now starts where the ! was, so both indices move to keep spanning the
          // variable name (4 and 9 in that example).
          startIndex = notIndex;
          endIndex = startIndex + variableName.Length;
        }
        else
          line = _g937._g939(line, endIndex, ".HasValue".Length, " != null");
      }
      else if (Options._g1573._g1597)
        line = _g937._g939(line, endIndex, ".HasValue".Length, ".isPresent()");
      else
        line = _g937._g939(line, endIndex, ".HasValue".Length, " != null");

      // Any HasValue form ends processing, so none of the member checks below run on the same
      // access.
      return;
    }
    // For .Value, the nullable option turns it into an accessor call, an unwrapped variable loses
    // it, and otherwise it becomes get() or getValue() depending on the second option.
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".Value", false, true)) {
      if (Options._g1573._g1595 & isNullable) {
        // _g2847 gives the accessor name for underlyingType. .Value.CompareTo( is tested first so
        // the comparison becomes Java's lowercase compareTo after the accessor call.
        string methodName = _g2807._g2847(underlyingType);
        if (methodName.Length > 0) {
          if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".Value.CompareTo(", false, true))
            line = _g937._g939(line, endIndex, ".Value.CompareTo".Length, "." + methodName + "().compareTo");
          else
            line = _g937._g939(line, endIndex, ".Value".Length, "." + methodName + "()");
        }
        // Returns even when no accessor name was found, leaving .Value in the line.
        return;
      }
      else if (isUnwrapped) {
        // The unwrapped variable already holds the value, so only the six characters of .Value are
        // removed.
        line = line.Remove(endIndex, ".Value".Length);
        return;
      }
      else if (Options._g1573._g1597) {
        // If this replacement reports no match, control falls through to the GetValueOrDefault and
        // generic checks below.
        if (_g3063._g3065(ref line, endIndex, "Value", "get()")) return;
      }
      else if (_g3063._g3065(ref line, endIndex, "Value", "getValue()")) return;
    }
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".GetValueOrDefault(", false, true)) {
      // Unlike the .Value branch, this one requires a non-empty underlyingType rather than
      // isNullable.
      if (Options._g1573._g1595 && underlyingType.Length > 0) {
        string methodName = _g2807._g2847(underlyingType);
        if (methodName.Length > 0) {
          int openParen = line.IndexOf('(', endIndex);
          int closeParen = Copyright_LorriVik_g366._g374(line, openParen);
          // When _g374 finds no closing parenthesis, the line is left as it is.
          if (closeParen == -1)
            return;

          // With defaultValue 0 and accessor m, x.GetValueOrDefault() becomes (x == null ? 0 :
          // x.m()). A single argument takes the place of the 0, and two or more top-level
          // arguments leave the call unchanged.
          string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (argument.Length == 0)
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, "(" + variableName + " == null ? " + defaultValue + " : " + variableName + "." + methodName + "())");
          else if (Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1)
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, "(" + variableName + " == null ? " + argument + " : " + variableName + "." + methodName + "())");
        }
      }
      else if (Options._g1573._g1597) {
        // An empty call gets defaultValue as orElse's argument; otherwise only the name is changed
        // and the caller's argument is kept.
        if (_g3063._g3065(ref line, endIndex, "GetValueOrDefault()", "orElse(" + defaultValue + ")")) return;
        _g3063._g3065(ref line, endIndex, "GetValueOrDefault", "orElse");
      }
      // Every GetValueOrDefault form returns here, including the case where neither option applies
      // and the line is not changed.
      return;
    }
    // Generic member conversions are tried next for any variable that is not unwrapped, with None
    // as the type; a reported match ends the method.
    if (!isUnwrapped && _g1555(ref line, variableName, None, true, ref startIndex, ref endIndex)) return;

    // Only plain values that are neither nullable nor unwrapped reach this final pass.
    if (!isNullable && !isUnwrapped)
      Copyright_LorriVik_g1556(ref line, variableName, None, startIndex, endIndex);
  }

  /// <summary>
  /// Converts ForEach and Count on the receiver and reports whether either matched, so the caller
  /// can skip further checks.
  /// </summary>
  public static bool _g1468(ref string line, string variableName, ref int startIndex, ref int endIndex) {
    if (_g3063._g3065(ref line, endIndex, "ForEach(", "forEach(")) return true;
    if (_g3063.Copyright_LorriVik_g3066(ref line, endIndex, "Count", "size", 0)) return true;

    return false;
  }

  /// <summary>
  /// Converts List member accesses on listName to Java List code. The first group of checks returns
  /// on a match. The AddRange, InsertRange, Reverse and Sort blocks do not, so their rewritten line
  /// still goes through the later checks. typeArguments is written into new ArrayList when diamond
  /// syntax is not chosen.
  /// </summary>
  public static void _g1469(ref string line, string listName, ref int startIndex, ref int endIndex, string typeArguments) {
    // A .ToList() directly after the list is dropped, so the member after it sits at endIndex and
    // is converted as if called on the list itself.
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".ToList()", false, true))
      line = line.Remove(endIndex, ".ToList()".Length);

    if (_g3063.Copyright_LorriVik_g3066(ref line, endIndex, "SequenceEqual", "equals", 1)) {
      // After SequenceEqual is turned into equals, a note is recorded through _g3009._g3032
      // because the two are not identical.
      _g3009._g3032(Copyright_LorriVik_g441.ListEqualsNotIdenticalToSequenceEqual);
      return;
    }
    if (_g1534(ref line, listName, ref startIndex, ref endIndex, typeArguments)) return;

    if (_g3063.Copyright_LorriVik_g3066(ref line, endIndex, "CopyTo", "toArray", 1)) return;
    if (_g3063.Copyright_LorriVik_g3066(ref line, endIndex, "TrimExcess", "trimToSize", 0)) return;

    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".Capacity", false, true)) {
      string capacityLeft, capacityRight;
      if (_g2933._g2942(line, "Capacity", endIndex + 1, out capacityLeft, out capacityRight))
        _g3063.Copyright_LorriVik_g3071(ref line, "Capacity", endIndex + 1, capacityRight, capacityLeft, "ensureCapacity");
      return;
    }
    // A single-argument AddRange is rewritten by the argument's type. A primitive array with a
    // helper class becomes a static helper call taking the array and the list. Any other typed
    // expression becomes addAll over java.util.Arrays.asList. An argument whose type _g143 cannot
    // determine just has AddRange renamed to addAll.
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".AddRange(", false, true)) {
      int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
      if (closeParen > -1) {
        string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
        if (argument.Length > 0 && Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1) {
          string expressionDataType, arrayVariableName, argumentString;
          if (_g3679._g143(argument, out expressionDataType, out arrayVariableName, out argumentString, false, false) && argumentString.Length > 0) {
            if (_g3679._g3744(expressionDataType)) {
              _g4150 helperClass;
              string helperClassName = Copyright_LorriVik_g4151._g4164(expressionDataType, out helperClass);
              // If _g3744 accepts the type but no helper class comes back, the call is left
              // unchanged.
              if (helperClass != default(_g4150)) {
                line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, helperClassName + "." + DotNetToJavaHelperClasses.AddPrimitiveArrayToListMethodName + "(" + argument + ", " + listName + ")");
                Copyright_LorriVik_g4151._g4158(helperClass);
                // The list name now sits after the helper name and the argument, so startIndex is
                // found again by searching for listName from the old position.
                startIndex = _g937._g947(line, listName, startIndex);
                endIndex = startIndex + listName.Length;
                return;
              }
            }
            else
              line = _g937._g939(line, endIndex, 1 + closeParen - endIndex, ".addAll(java.util.Arrays.asList(" + argument + "))");
          }
          else
            line = _g937._g939(line, endIndex, ".AddRange".Length, ".addAll");
        }
      }
    }
    // InsertRange makes the same three-way choice as AddRange but needs exactly two top-level
    // arguments. The index goes first both to the helper and to Java's addAll(int, Collection).
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".InsertRange(", false, true)) {
      int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
      if (closeParen > -1) {
        string arguments = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
        if (arguments.Length > 0) {
          string[] parts = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
          if (parts.Length == 2) {
            string indexArgument = parts[0].Trim(), collectionArgument = parts[1].Trim();
            string expressionDataType, arrayVariableName, argumentString;
            if (_g3679._g143(collectionArgument, out expressionDataType, out arrayVariableName, out argumentString, false, false) && argumentString.Length > 0) {
              if (_g3679._g3744(expressionDataType)) {
                _g4150 helperClass;
                string helperClassName = Copyright_LorriVik_g4151._g4164(expressionDataType, out helperClass);
                if (helperClass != default(_g4150)) {
                  line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, helperClassName + "." + DotNetToJavaHelperClasses.AddPrimitiveArrayToListMethodName + "(" + indexArgument + ", " + collectionArgument + ", " + listName + ")");
                  Copyright_LorriVik_g4151._g4158(helperClass);
                  startIndex = _g937._g947(line, listName, startIndex);
                  endIndex = startIndex + listName.Length;
                  return;
                }
              }
              else
                line = _g937._g939(line, endIndex, 1 + closeParen - endIndex, ".addAll(" + indexArgument + ", java.util.Arrays.asList(" + collectionArgument + "))");
            }
            else
              line = _g937._g939(line, endIndex, ".InsertRange".Length, ".addAll");
          }
        }
      }
    }
    // Reverse() becomes the static java.util.Collections.reverse; the replaced span runs from the
    // list name to the first ) after it.
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".Reverse()", false, true)) {
      int closeParen = line.IndexOf(')', endIndex);
      line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, "java.util.Collections.reverse(" + listName + ")");
    }
    // Sort with no argument or an ordinal string comparer becomes natural-order Collections.sort.
    // Any other single argument without StringComparer is passed through as the comparator. Other
    // StringComparer forms or several arguments are not converted, and a note is recorded.
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".Sort(", false, true)) {
      int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
      if (closeParen > -1) {
        string sortArgument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
        if (sortArgument.Length > 0) {
          if (sortArgument == "StringComparer.Ordinal" || sortArgument == "System.StringComparer.Ordinal")
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, "java.util.Collections.sort(" + listName + ")");
          else if (!sortArgument.Contains("StringComparer") && Copyright_LorriVik_g3591._g3637(sortArgument, ',', false).Length == 1)
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, "java.util.Collections.sort(" + listName + ", " + sortArgument + ")");
          else
            _g3009._g3032(Copyright_LorriVik_g441.ListSortNotConverted);
        }
        else
          line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, "java.util.Collections.sort(" + listName + ")");
      }
    }

    if (_g3063.Copyright_LorriVik_g3066(ref line, endIndex, "RemoveAt", "remove", 1)) return;
    if (_g3063.Copyright_LorriVik_g3066(ref line, endIndex, "Insert", "add", 2)) return;
    if (_g3063._g3065(ref line, endIndex, "IndexOf", "indexOf")) return;
    if (_g3063._g3065(ref line, endIndex, "LastIndexOf", "lastIndexOf")) return;
    // First() and Last() are replaced whole with positional get calls; Last() repeats listName
    // inside the index, so items.Last() becomes items.get(items.size() - 1).
    if (_g3063._g3065(ref line, endIndex, "First()", "get(0)")) return;
    if (_g3063._g3065(ref line, endIndex, "Last()", "get(" + listName + ".size() - 1)")) return;

    // RemoveRange, GetRange and the option-guarded helper methods form one else-if chain, so at
    // most one of them is converted for this access.
    if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".RemoveRange(", false, true)) {
      int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
      if (closeParen > -1) {
        string arguments = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
        if (arguments.Length > 0) {
          string[] parts = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
          if (parts.Length == 2) {
            // .clear() is inserted after the closing parenthesis before the call is rewritten,
            // because the rewrite replaces text ending at closeParen and that index stays valid
            // only while nothing before it changes. The result has the form list.subList(start,
            // end).clear().
            line = line.Insert(closeParen + 1, ".clear()");
            string startArgument = parts[0].Trim(), countArgument = parts[1].Trim();
            // _g2825 derives the end argument from start and count; the call is rewritten only
            // when it returns non-null.
            string endArgument = _g2807._g2825(startArgument, countArgument, out bool isLiteral);
            if (endArgument != null)
              line = _g937._g939(line, endIndex, 1 + closeParen - endIndex, ".subList(" + startArgument + ", " + endArgument + ")");
          }
        }
      }
    }
    else if (endIndex < line.Length && Copyright_LorriVik_g3591._g3619(line, endIndex, ".GetRange(", false, true)) {
      int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
      if (closeParen > -1) {
        string arguments = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
        if (arguments.Length > 0) {
          string[] parts = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
          if (parts.Length == 2) {
            string startArgument = parts[0].Trim(), countArgument = parts[1].Trim();
            string endArgument = _g2807._g2825(startArgument, countArgument, out bool isLiteral);
            if (endArgument != null) {
              // The subList view is wrapped in a new ArrayList so the result is a separate list;
              // the extra ) written here closes the prefix inserted at startIndex below.
              line = _g937._g939(line, endIndex, 1 + closeParen - endIndex, ".subList(" + startArgument + ", " + endArgument + "))");
              string newListPrefix;
              if (Options._g2868._g2880)
                newListPrefix = "new ArrayList<>(";
              else
                newListPrefix = "new ArrayList" + typeArguments + "(";
              line = line.Insert(startIndex, newListPrefix);
              // Both indices shift by the prefix length to keep pointing at the list name; for new
              // ArrayList<>( that is 16 characters.
              startIndex += newListPrefix.Length;
              endIndex += newListPrefix.Length;
            }
          }
        }
      }
    }
    else if (endIndex < line.Length && Options._g1573._g1577) {
      if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".Exists(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (argument.Length > 0 && Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1) {
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".exists(" + listName + ", " + argument + ")");
            Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
          }
        }
      }
      else if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".Find(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (argument.Length > 0 && Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1) {
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".find(" + listName + ", " + argument + ")");
            Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
          }
        }
      }
      else if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".FindAll(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (argument.Length > 0 && Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1) {
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findAll(" + listName + ", " + argument + ")");
            Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
          }
        }
      }
      else if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".FindIndex(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string arguments = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (arguments.Length > 0) {
            string[] parts = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
            // FindIndex and FindLastIndex accept one to three arguments, passed through unchanged
            // after the list; the other helper methods here require exactly one.
            if (parts.Length == 1 || parts.Length == 2 || parts.Length == 3) {
              line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findIndex(" + listName + ", " + arguments + ")");
              Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
            }
          }
        }
      }
      else if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".FindLast(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (argument.Length > 0 && Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1) {
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findLast(" + listName + ", " + argument + ")");
            Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
          }
        }
      }
      else if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".FindLastIndex(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string arguments = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (arguments.Length > 0) {
            string[] parts = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
            if (parts.Length == 1 || parts.Length == 2 || parts.Length == 3) {
              line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findLastIndex(" + listName + ", " + arguments + ")");
              Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
            }
          }
        }
      }
      else if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".RemoveAll(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (argument.Length > 0 && Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1) {
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".removeAll(" + listName + ", " + argument + ")");
            Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
          }
        }
      }
      else if (Copyright_LorriVik_g3591._g3619(line, endIndex, ".TrueForAll(", false, true)) {
        int openParen = line.IndexOf('(', endIndex), closeParen = Copyright_LorriVik_g366._g374(line, openParen);
        if (closeParen > -1) {
          string argument = Copyright_LorriVik_g366._g372(line, openParen, closeParen);
          if (argument.Length > 0 && Copyright_LorriVik_g3591._g3637(argument, ',', false).Length == 1) {
            line = _g937._g939(line, startIndex, 1 + closeParen - startIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".trueForAll(" + listName + ", " + argument + ")");
            Copyright_LorriVik_g4151._g4158(_g4150.ListHelper);
          }
        }
      }
    }
  }

  /// <summary>
  /// Translates Console input and output calls anywhere in the line. Fully qualified and Out or In
  /// forms are first reduced to Console.X, so the later patterns need only one spelling. Writes
  /// then go to System.out or System.err, and reads to System.in.
  /// </summary>
  internal static void _g1470(ref string line) {
    // Every pattern handled here contains a dot, so a line without one cannot match.
    if (line.IndexOf('.') == -1)
      return;

    line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "System.Console", "Console", true, true);
    line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Console.Out.Write", "Console.Write", true, true);
    line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Console.Out.WriteLine", "Console.WriteLine", true, true);
    line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Console.In.Read", "Console.Read", true, true);
    line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Console.In.ReadLine", "Console.ReadLine", true, true);

    // For each stream, Write is tried before WriteLine, each through its own helper; the Error
    // forms target System.err.
    Copyright_LorriVik_g1471(ref line, "Console.Write", "System.out");
    _g1472(ref line, "Console.WriteLine", "System.out");
    Copyright_LorriVik_g1471(ref line, "Console.Error.Write", "System.err");
    _g1472(ref line, "Console.Error.WriteLine", "System.err");

    line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Console.Read(", "System.in.read(", true, true);
    // ReadLine becomes a new java.util.Scanner over System.in that reads one line, with a Scanner
    // created at each call site.
    if (Copyright_LorriVik_g3591._g3642(line, "Console.ReadLine", 0, true) > -1)
      line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Console.ReadLine(", "new java.util.Scanner(System.in).nextLine(", true, true);
  }

  private static bool Copyright_LorriVik_g1471(ref string line, string writeMethod, string javaStream) {
    int callIndex = Copyright_LorriVik_g3591._g3642(line, writeMethod, 0, true);
    if (callIndex > -1) {
      if (!Copyright_LorriVik_g3591._g3619(line, 0, writeMethod, true, true) && !Copyright_LorriVik_g3591._g3620(line, callIndex - 1, "->", true, true) && !Copyright_LorriVik_g3591._g3620(line, callIndex - 1, "=>", true, true))
        return false;

      // Without an opening parenthesis after the name, the method returns false and the line is
      // unchanged.
      if (Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, callIndex + writeMethod.Length) == '(') {
        int openParen = line.IndexOf('(', callIndex);
        string arguments = Copyright_LorriVik_g366._g372(line, openParen);
        // An empty argument list is not converted.
        if (arguments.Length == 0)
          return false;

        string[] parts = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
        // For example, Console.Write(total) becomes System.out.print(total).
        if (parts.Length == 1) {
          line = _g937._g939(line, callIndex, writeMethod.Length, javaStream + ".print");
          return true;
        }

        string formatString = parts[0].Trim();
        // A first argument that does not start and end with a double quote, such as a variable
        // holding the format, leaves the call unconverted.
        if (!_g937._g942(formatString, @"""") || !_g937._g945(formatString, @""""))
          return false;

        string javaFormatString = Copyright_LorriVik_g1476(formatString);
        // The format is converted before the closing parenthesis is checked; an unbalanced call
        // still returns false with the line unchanged.
        if (Copyright_LorriVik_g366._g374(line, openParen) == -1)
          return false;

        // The literal is replaced first and the method name second; the literal lies after
        // callIndex, so that first edit does not move the name's position.
        line = Copyright_LorriVik_g3591._g3634(line, formatString, javaFormatString, false, true);
        line = _g937._g939(line, callIndex, writeMethod.Length, javaStream + ".printf");
        return true;
      }
    }
    return false;
  }
}
