/*
 * Rewrites a source expression string so it fits a target type given as a type name,
 * generic-argument text (with its angle brackets) and array-bracket text. The constructor
 * classifies the target once, as a primitive, a nullable, a list, a map, an iterable, a span, an
 * array of some rank, or a project or library class, and keeps the result in readonly fields.
 * TryApply then tries the rewrites in a fixed order and returns after the first structural one
 * that succeeds, while the numeric steps near its end can stack and are reported together.
 * ApplyAroundOperator finds the operand beside a given span and feeds it through TryApply, moving
 * start and end when an operand before the span changes length.
 */
using System;
using System.Collections.Generic;

#nullable disable
namespace Conversion
{
  /// <summary>
  /// All classification is fixed in the constructor, so one instance can be applied to any number
  /// of expressions for the same target.
  /// </summary>
  internal sealed class ImplicitCastTarget
  {
    #region Public Methods

    /// <summary>
    /// name, generics and brackets must be non-null because each has its Length read; generics is
    /// text such as "&lt;int&gt;", since it is concatenated directly after the type name later.
    /// </summary>
    public ImplicitCastTarget
    ( string name, string generics, string brackets
      )
    {
      typeName = name;
      genericArguments = generics;
      arrayBrackets = brackets;

      // Arrays, generic types and names already ending in '>' or ']' are never treated as
      // primitives, so the primitive lookup is skipped for them.
      if ( arrayBrackets.Length > 0 ||
        genericArguments.Length > 0 ||
        StringUtil.EndsWithChar( typeName, '>' ) ||
        StringUtil.EndsWithChar( typeName, ']' ) )
      {
        Primitive = PrimitiveKind.None;
      }
      else
      {
        Primitive =
        TypeResolver.PrimitiveKindOf( typeName
        );
      }

      // Only a non-array, non-primitive generic target is checked for being a nullable wrapper.
      if ( arrayBrackets.Length == 0 &&
        Primitive == PrimitiveKind.None &&
        genericArguments.Length > 0 )
      {
        isNullable =
        TypeResolver.IsNullableType( typeName
        );
      }

      // A nullable whose single argument is primitive is collapsed to that primitive. For example,
      // generics "<int>" turns typeName into "int" with empty generics, while isNullable stays
      // true. With a non-primitive argument, Primitive stays None and the name and generics are
      // kept.
      if ( isNullable )
      {
        string underlyingType =
          GenericArgumentHelper.SingleArgument(genericArguments
          );
        Primitive =
        TypeResolver.PrimitiveKindOf( underlyingType
        );
        if ( Primitive != PrimitiveKind.None )
        {
          typeName = underlyingType;
          genericArguments = "";

          isSpecialNullable =
          PrimitiveMapper.IsSpecialNullable( Primitive
          );
        }
      }

      // Non-array targets are classified further; array targets only need their rank.
      if ( arrayBrackets.Length == 0 )
      {
        if ( Primitive == PrimitiveKind.None )
        {
          // The _readonly names are tested before the plain ones and also set isList or isMap, so
          // the general list and map rewrites cover the read-only variants too.
          if ( genericArguments.Length > 0 &&
            typeName == "java.util.ArrayList_readonly" )
          {
            isReadOnlyList =
                      true;
            isList = true;
          }
          else if ( genericArguments.Length > 0 &&
            typeName == "java.util.HashMap_readonly" )
          {
            isReadOnlyMap = true;
            isMap = true;
          }
          else if ( genericArguments.Length > 0 &&
            ( typeName == "java.util.ArrayList" ||
              typeName == "java.util.List" ) )
          {
            isList = true;
          }
          else if ( genericArguments.Length > 0 &&
            typeName == "java.util.HashMap" )
          {
            isMap = true;
          }
          else if ( genericArguments.Length > 0 &&
            ( typeName == "System.Collections.Generic.IEnumerable" ||
              typeName == "IEnumerable" ||
              typeName == "java.lang.Iterable" ) )
          {
            isIterable = true;
          }
          else if ( genericArguments.Length > 0 &&
            ( typeName == "System.Span" ||
              typeName == "Span" ) )
          {
            isSpan = true;
          }
          else
          {
            // Anything else is looked up by name and generic arity, first in the project symbol
            // table and only if that fails in the library types; with no generics the arity is 0.
            int argumentCount =
          genericArguments.Length > 0
            ? GenericArgumentHelper.CountArguments( genericArguments )
            : 0;
            projectType = SymbolTable.Instance.FindType(
              typeName, argumentCount );
            IsKnownClass = projectType != null;
            if ( !IsKnownClass )
            {
              libraryType =
              LibraryTypes.Instance.FindType( typeName,
                                    argumentCount );
              IsKnownClass = libraryType != null;
            }
          }
        }
        else
        {
          // Primitive targets record whether a wrapper conversion exists; TryApply applies it near
          // its end unless skipWrapping is set.
          hasWrapperConversion =
          PrimitiveMapper.TryGetWrapper( Primitive,
                   out wrapperConversion );
        }
      }
      else
      {
        // Rank is the number of '[' characters in the bracket text, so "[][]" gives 2.
        arrayRank =
        TextHelper.CountChar( arrayBrackets,
                                    '[' );
      }
    }


    /// <summary>
    /// Returns true when code was rewritten in place. The structural rewrites return at once, so at
    /// most one of them applies. The numeric steps from addNarrowingCasts onward can combine and
    /// are reported through changedCode. A non-empty genericOverride replaces genericArguments only
    /// in the known-class constructor wrapping.
    /// </summary>
    public bool TryApply
    ( ref string code, string genericOverride, bool addNarrowingCasts, bool skipWrapping )
    {
      // A conditional is handled branch by branch first; if neither branch changes, the whole
      // expression continues through the checks below.
      if ( TryApplyToConditional( ref code, genericOverride, addNarrowingCasts ) )
      {
        return true;
      }

      // A target-typed empty construction gets the full type written out, with its name, generics
      // and brackets placed before the "()".
      if ( code == CodeKeywords.New + "()" )
      {
        code = CodeKeywords.New + " " +
          typeName + genericArguments + arrayBrackets + "()";

        return true;
      }

      // A bracket literal for a list target becomes an ArrayList followed by a brace block holding
      // the literal's inner text. For example, "[1, 2]" with "<Integer>" gives "new
      // java.util.ArrayList<Integer>() { 1, 2 }", and "[]" gives an empty ArrayList.
      if ( isList &&
        StringUtil.StartsWithChar( code, '[' ) &&
        StringUtil.EndsWithChar( code, ']' ) )
      {
        string elementType =
        GenericArgumentHelper.StripBrackets( genericArguments
        );

        if ( code == "[]" )
        {
          code = "new java.util.ArrayList<" + elementType + ">()";
        }
        else
        {
          code = "new java.util.ArrayList<" + elementType + ">() { " +
            BracketHelper.InnerText( code, 0 ) + " }";
        }

        return true;
      }

      // For maps, only the empty literal "[]" is rewritten, wrapped in unmodifiableMap for
      // read-only maps. A non-empty bracket literal skips the following else-if branches and goes
      // on to the default and later checks.
      if ( isMap &&
        StringUtil.StartsWithChar( code, '[' ) &&
        StringUtil.EndsWithChar( code, ']' ) )
      {
        if ( code == "[]" )
        {
          code = "new HashMap" + genericArguments + "()";

          if ( isReadOnlyMap )
          {
            code = "Collections.unmodifiableMap(" + code + ")";
          }

          return true;
        }
      }
      else if ( ( isIterable || isSpan ) &&
        StringUtil.StartsWithChar( code, '[' ) &&
        StringUtil.EndsWithChar( code, ']' ) )
      {
        // Iterable and span targets take a plain array built from the literal, so "[a, b]" with
        // "<String>" becomes "new String[] { a, b }".
        string elementType =
        GenericArgumentHelper.StripBrackets( genericArguments
        );

        code = "new " + elementType + "[] { " +
                  BracketHelper.InnerText( code, 0 ) + " }";

        return true;
      }
      else if ( arrayBrackets.Length > 0 &&
        StringUtil.StartsWithChar( code, '[' ) &&
        StringUtil.EndsWithChar( code, ']' ) )
      {
        // For rank 1, the literal's square brackets are replaced with braces, so "[1, 2]" becomes
        // "{1, 2}".
        if ( arrayRank == 1 )
        {
          code = TextHelper.ReplaceText( code,
                       "[", "{", true, true );
          code = TextHelper.ReplaceText( code,
                       "]", "}", true, true );

          return true;
        }
        else if ( arrayRank > 1 )
        {
          if ( code == "[]" )
          {
            code = "{}";

            return true;
          }

          // Each non-empty bracket group becomes an explicit array creation. Its rank is one plus
          // the number of '[' that directly follow the opening one, and its closing ']' becomes
          // '}'. For example, with int, "[[1],[2]]" first becomes "new int[][] {[1],[2]}", and the
          // inner groups then become "new int[] {1}" and "new int[] {2}". The "[]" pairs in the
          // inserted text are skipped by the check for a following ']'.
          bool changed = false;
          string result = code;
          for ( int openIndex = -1; ( openIndex =
                    TextHelper.FindText( result,
                    "[", openIndex + 1, true ) ) > -1; )
          {
            if ( TextHelper.NextNonSpaceChar( result,
                                openIndex + 1 ) != ']' )
            {
              int closeIndex =
              BracketHelper.FindClosing( result,
                    openIndex );
              if ( closeIndex
                             > -1 )
              {
                changed = true;
                int position = openIndex + 1;
                int rank = 1;
                while ( position < ( result.Length - 1 ) && result.Substring( position, 1 ) == "[" )
                {
                  ++rank;
                  ++position;
                }

                result = StringUtil.ReplaceCharAt( result, closeIndex, "}" );
                result = StringUtil.ReplaceAt( result, openIndex, 1, "new " + typeName + genericArguments +
                  TextHelper.Repeat( rank, "[]" ) + " {" );
              }
            }
          }

          // If no group was rewritten, for example when every group is empty, processing falls
          // through to the later checks.
          if ( changed )
          {
            code = result;

            return true;
          }
        }
      }

      // A default literal becomes the nullable default or the primitive's default. When that text
      // is empty, processing continues.
      if ( code == SourceKeywords.Default )
      {
        string defaultValue;
        if ( isNullable )
        {
          defaultValue = CodeKeywords.DefaultNullable;
        }
        else
        {
          defaultValue =
          PrimitiveMapper.DefaultValueOf( Primitive
          );
        }

        if ( defaultValue.Length > 0 )
        {
          code = defaultValue;
          return true;
        }
      }

      // Known classes end processing here. A bare identifier that the symbol table accepts as an
      // expression for this type is wrapped in a constructor call. Anything else returns false
      // without reaching the Optional, read-only or numeric steps.
      if ( IsKnownClass )
      {
        if ( IdentifierHelper.IsIdentifier( code ) &&
          SymbolTable.Instance.IsKnownExpression(
                         code, typeName ) )
        {
          string generics;
          if ( genericOverride.Length > 0 )
          {
            generics = genericOverride;
          }
          else
          {
            generics = genericArguments;
          }

          // Project types in the current namespace keep their short name. For example, namespace
          // "a.b" and FullName "a.b.Foo" give "new Foo(x)", while "a.bc.Foo" uses the full name.
          if ( projectType != null )
          {
            if ( StringUtil.StartsWithText( projectType.FullName,
                       TypeScopeStack.Instance.CurrentNamespace + "." ) )
            {
              code = "new " + typeName + generics + "(" + code + ")";
            }
            else
            {
              code = "new " + projectType.FullName + generics + "(" + code + ")";
            }
          }
          else if ( libraryType != null )
          {
            // A library type with an empty full name falls back to the name it was looked up by.
            if ( libraryType.FullName.Length > 0 )
            {
              code = "new " + libraryType.FullName + generics + "(" + code + ")";
            }
            else
            {
              code = "new " + typeName + generics + "(" + code + ")";
            }
          }
          else
          {
            code = "new " + typeName + generics + "(" + code + ")";
          }

          return true;
        }

        return false;
      }

      bool changedCode = false;

      // Nullable targets become Optional only when that option is on and the target is not a
      // special nullable kept by KeepSpecialNullables. Null becomes Optional.empty() and a value
      // known to be non-null becomes Optional.of(...). Other code, or any code when skipWrapping
      // is set, skips the list and map branches and goes to the numeric steps.
      if ( isNullable &&
        Options.NullableTypes.ConvertToOptional &&
        (
          !Options.NullableTypes.KeepSpecialNullables ||
          !isSpecialNullable
          ) )
      {
        if ( !skipWrapping )
        {
          if ( code == SourceKeywords.Null )
          {
            code = "java.util.Optional.empty()";

            return true;
          }
          else if (
            TypeResolver.IsNonNullValue( code ) )
          {
            code = "java.util.Optional.of(" + code + ")";

            return true;
          }
        }
      }
      else if ( isList
        &&
        !StringUtil.EndsWithText( code, ".AsReadOnly()" ) )
      {
        // List targets not already ending in ".AsReadOnly()" get array-to-list rewrites. Here
        // "new[] { a, b }" becomes "java.util.Arrays.asList(a, b)", but only when its brace block
        // closes at the last character.
        if ( StringUtil.StartsWithText( code, "new[]" ) )
        {
          // There may be a space between it and the starting curly brace.
          int bracketIndex = code.IndexOf( ']' );
          if ( bracketIndex + 1 < code.Length &&
            TextHelper.NextNonSpaceChar( code, bracketIndex + 1
            )
            == '{' )
          {
            int braceIndex = code.IndexOf( '{',
                  bracketIndex + 1 );
            if ( BracketHelper.FindClosing( code,
                                braceIndex ) ==
              code.Length - 1 &&
              BracketHelper.InnerText( code, 0, code.Length - 1 ).Length > 0 )
            {
              string elements = BracketHelper.InnerText( code, braceIndex, code.Length - 1 );

              code = "java.util.Arrays.asList(" + elements + ")";

              if ( isReadOnlyList )
              {
                code = "java.util.Collections.unmodifiableList(" + code + ")";
              }

              return true;
            }
          }
        }
        else if ( StringUtil.StartsWithText( code, "new java.util.ArrayList<" ) )
        {
          // An ArrayList construction whose argument resolves to an array type without generics
          // gets that argument wrapped. For example, "new java.util.ArrayList<String>(names)" with
          // names typed String[] gets "java.util.Arrays.asList(names)" between its parentheses.
          int angleIndex = code.IndexOf(
                           '<' );
          int angleCloseIndex =
        BracketHelper.FindClosingAngle( code,
                      angleIndex );
          if ( angleCloseIndex > -1 &&
            angleCloseIndex
             < code.Length - 1
                     &&
            TextHelper.NextNonSpaceChar( code,
                                angleCloseIndex + 1 ) == '('
            )
          {
            int parenIndex = code.IndexOf( '(', angleCloseIndex + 1 );
            int parenCloseIndex = BracketHelper.FindClosing( code,
                                parenIndex );
            if ( parenCloseIndex > -1 )
            {
              string argument = BracketHelper.InnerText( code, parenIndex,
                                parenCloseIndex );
              if ( argument.Length > 0 &&
                TypeResolver.TryGetExpressionType( argument, out _, out string argumentGenerics,
                        out string argumentBrackets, false, false
                        )
                &&
                argumentBrackets
                           .Length > 0 &&
                argumentGenerics.Length == 0
                )
              {
                code = StringUtil.ReplaceAt( code, parenIndex + 1, parenCloseIndex - parenIndex - 1,
                                "java.util.Arrays.asList(" + argument + ")" );

                if ( isReadOnlyList )
                {
                  code = "java.util.Collections.unmodifiableList(" + code + ")";
                }

                return true;
              }
            }
          }
        }

        // Any other read-only list value except the text "null" is wrapped in unmodifiableList. If
        // its type already resolves to the read-only list name, false is returned instead; a value
        // whose type cannot be resolved is wrapped.
        if ( isReadOnlyList && code != "null" )
        {
          if ( TypeResolver.TryGetExpressionType( code, out string expressionType, out _, out _, false, false
              ) )
          {
            if ( expressionType != "java.util.ArrayList_readonly" )
            {
              code = "java.util.Collections.unmodifiableList(" + code + ")";

              return true;
            }
            else
            {
              return false;
            }
          }
          else
          {
            code = "java.util.Collections.unmodifiableList(" + code + ")";

            return true;
          }
        }
      }
      else if ( isReadOnlyMap && code != "null" )
      {
        // Read-only maps follow the same rule, using unmodifiableMap and the read-only map name.
        if ( TypeResolver.TryGetExpressionType( code, out string expressionType, out _, out _, false, false
            ) )
        {
          if ( expressionType != "java.util.HashMap_readonly" )
          {
            code = "java.util.Collections.unmodifiableMap(" + code + ")";

            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          code = "java.util.Collections.unmodifiableMap(" + code + ")";

          return true;
        }
      }

      if ( addNarrowingCasts )
      {
        // Narrow targets get an explicit cast, because Java will not narrow an int expression when
        // it is assigned. Byte and SByte both cast to "byte".
        if ( Primitive == PrimitiveKind.Byte ||
          Primitive == PrimitiveKind.SByte ||
          Primitive == PrimitiveKind.Short ||
          Primitive == PrimitiveKind.UnsignedShort )
        {
          // Parentheses are stripped only for the literal test, while the cast goes before the
          // unstripped text, so "(5)" with a byte target becomes "(byte)(5)".
          string strippedCode = ExpressionParser.StripParentheses(
                          code.Trim() );

          string castType;
          if ( Primitive == PrimitiveKind.Byte ||
            Primitive == PrimitiveKind.SByte )
          {
            castType = "byte";
          }
          else
          {
            castType = "short";
          }

          if ( NumberHelper.IsNumericLiteral( strippedCode ) )
          {
            code = "(" + castType + ")" + code;

            changedCode = true;
          }
          else
          {
            // For non-literals, the expression's kind decides. An Object-typed expression gets a
            // cast chosen from typeName, and none if no cast type is found. Any other kind that is
            // not assignable to the target gets the narrow cast, with parentheses when
            // NeedsParentheses asks for them.
            PrimitiveKind expressionKind =
            TypeResolver.PrimitiveKindOfExpression(
                           code );
            if ( expressionKind
                       == PrimitiveKind.Object )
            {
              string objectCastType =
              PrimitiveMapper.CastTypeFor(
                       typeName );
              if ( objectCastType.Length > 0 )
              {
                if ( ExpressionParser.NeedsParentheses(
                         code ) )
                {
                  code = "(" + objectCastType + ")(" + code + ")";
                }
                else
                {
                  code = "(" + objectCastType + ")" + code;
                }

                changedCode = true;
              }
            }
            else if ( !TypeResolver.IsAssignable( expressionKind, Primitive ) )
            {
              if ( ExpressionParser.NeedsParentheses( code ) )
              {
                code = "(" + castType + ")(" + code + ")";
              }
              else
              {
                code = "(" + castType + ")" + code;
              }

              changedCode = true;
            }
          }
        }
      }

      // Literal adjustment for short, int and long targets is left to ConversionHelper and counts
      // only when it reports a change; generic targets are excluded.
      if ( addNarrowingCasts &&
        Options.Numbers.AdjustLiterals &&
        genericArguments.Length == 0 &&
        (
          Primitive == PrimitiveKind.Short ||
          Primitive == PrimitiveKind.Int ||
          Primitive == PrimitiveKind.Long
          ) &&
        ConversionHelper.AdjustNumericLiteral( Primitive,
                                      ref code )
        )
      {
        changedCode = true;
      }

      // The wrapper runs after the casts, so it wraps text that may already carry a cast.
      if ( hasWrapperConversion &&
        !skipWrapping &&
        PrimitiveMapper.ApplyWrapper(
                   ref code, wrapperConversion ) )
      {
        changedCode = true;
      }

      // Integer literals for long targets get an L suffix unless they already end in 'L' or 'l',
      // so "5" becomes "5L".
      if ( Primitive == PrimitiveKind.Long ||
        Primitive == PrimitiveKind.UnsignedLong )
      {
        if ( NumberHelper.IsIntegerLiteral( code ) &&
          !StringUtil.EndsWithChar( code, 'L' ) && !StringUtil.EndsWithChar( code, 'l' ) )
        {
          code += "L";

          changedCode = true;
        }
      }
      else if ( Primitive == PrimitiveKind.Byte ||
        Primitive == PrimitiveKind.SByte ||
      Primitive == PrimitiveKind.Short ||
         Primitive == PrimitiveKind.UnsignedShort )
      {
        // A resolved variable of int or unsigned int kind assigned to a byte or short target gets
        // a cast. Code starting with '(' is skipped, which also stops a second cast after the
        // narrowing step has already added one.
        if ( !skipWrapping && !StringUtil.StartsWithChar( code, '(' ) )
        {
          VariableInfo variable =
          SymbolTable.Instance.FindVariable( code );
          if ( variable != null &&
            variable.IsResolved )
          {
            PrimitiveKind variableKind =
            TypeResolver.PrimitiveKindOf(
                           variable.DeclaredType.TypeName );
            if ( Primitive == PrimitiveKind.Byte || Primitive == PrimitiveKind.SByte )
            {
              if ( variableKind == PrimitiveKind.Int || variableKind == PrimitiveKind.UnsignedInt )
              {
                code = "(byte)" + code;
                changedCode = true;
              }
            }
            else
            {
              if ( variableKind == PrimitiveKind.Int || variableKind == PrimitiveKind.UnsignedInt )
              {
                code = "(short)" + code;
                changedCode = true;
              }
            }
          }
        }
      }

      return changedCode;
    }


    /// <summary>
    /// Splits code into its two branches and runs TryApply on each branch that is not a throw
    /// expression, always with skipWrapping false; nested conditionals recurse through TryApply.
    /// The false branch is replaced first because it lies after the true branch, so trueIndex stays
    /// valid however much the false branch grows.
    /// </summary>
    private bool TryApplyToConditional
    ( ref string code, string genericOverride, bool addNarrowingCasts )
    {
      if ( ExpressionParser.TrySplitConditional( code,
                                out int trueIndex,
                                out string trueText, out int falseIndex, out string falseText
                                     ) )
      {
        bool falseChanged = false;
        if ( !ExpressionParser.IsThrowExpression( falseText ) )
        {
          int originalLength = falseText.Length;
          if ( TryApply( ref falseText, genericOverride, addNarrowingCasts, false
              ) )
          {
            falseChanged = true;
            code =
            StringUtil.ReplaceAt( code, falseIndex, originalLength, falseText
            );
          }
        }

        bool trueChanged = false;
        if ( !ExpressionParser.IsThrowExpression( trueText ) )
        {
          int originalLength = trueText.Length;
          if ( TryApply( ref trueText, genericOverride, addNarrowingCasts, false
              ) )
          {
            trueChanged = true;
            code =
            StringUtil.ReplaceAt( code, trueIndex, originalLength, trueText
            );
          }
        }

        if ( trueChanged || falseChanged )
        {
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// start and end mark a span in code. A ')' just before start stops everything. Otherwise the
    /// operand after a following operator is tried first, and the method returns after it whether
    /// or not it changed. The operand before start is considered only when no operator follows the
    /// span. Narrowing casts are never added here.
    /// </summary>
    public void ApplyAroundOperator( ref string code, string genericOverride, ref int start, ref int end
      )
    {
      if ( start > 0 &&
        TextHelper.PreviousNonSpaceChar( code,
                        start - 1 ) == ')' )
      {
        return;
      }

      if ( end < code.Length )
      {
        string operatorAfter = ExpressionParser.GetOperatorAfter(
                          code,
                          end, out bool skipWrap );
        if ( operatorAfter.Length > 0 )
        {
          // expressionStart is just past the first match of the operator searched from end;
          // GetExpressionAfter is given the index of the operator's last character.
          int expressionStart =
          StringUtil.IndexOfText( code, operatorAfter, end ) + operatorAfter.Length;

          string expression = ExpressionParser.GetExpressionAfter(
                          code,
                          expressionStart - 1,
                ParseOptions.None ).Trim();
          int expressionLength =
        expression.Length;

          if ( expressionLength == 0 )
          {
            return;
          }

          // The trimmed expression is searched for again from expressionStart, so any leading
          // spaces do not shift the replacement index.
          int expressionIndex =
        StringUtil.IndexOfText( code, expression, expressionStart );

          if ( TryApply( ref expression, genericOverride, false, skipWrap
            ) )
          {
            code =
            StringUtil.ReplaceAt( code,
            expressionIndex, expressionLength, expression );
          }

          return;
        }
      }

      if ( start > 0 )
      {
        // When the span is followed by '.', the operand before it is left alone.
        if ( end < code.Length &&
          TextHelper.NextNonSpaceChar( code,
                          end ) == '.'
          )
        {
          return;
        }

        string operatorBefore = ExpressionParser.GetOperatorBefore( code,
               start );
        if ( operatorBefore.Length > 0 )
        {
          int operatorIndex = StringUtil.LastIndexOfText( code, operatorBefore, start - 1
                );

          string expression = ExpressionParser.GetExpressionBefore(
                          code,
                          operatorIndex, ParseOptions.None ).Trim();
          int expressionLength = expression.Length;

          if ( expressionLength == 0 )
          {
            return;
          }

          int expressionIndex =
        StringUtil.LastIndexOfText( code, expression, operatorIndex );

          // The operand before the span is rewritten with skipWrapping true. Because it lies
          // before the span, start and end shift by the change in length; an operand growing from
          // 3 to 8 characters moves both by 5.
          if ( TryApply( ref expression, genericOverride, false, true
              ) )
          {
            code =
            StringUtil.ReplaceAt( code, expressionIndex, expressionLength, expression
            );

            start += expression.Length - expressionLength;
            end +=
            expression.Length - expressionLength;
          }
        }
      }
    }

    #endregion

    #region Private Fields

    /// <summary>
    /// All fields are set only in the constructor, where typeName and genericArguments may be
    /// replaced for a nullable primitive.
    /// </summary>
    private readonly string typeName;
    private readonly string arrayBrackets;
    private readonly string genericArguments;
    private readonly bool isList = false;
    private readonly bool isReadOnlyList = false;
    private readonly bool isMap = false;
    private readonly bool isReadOnlyMap = false;
    private readonly bool isIterable = false;
    private readonly bool isSpan = false;
    /// <summary>
    /// Stays 0 for non-array targets.
    /// </summary>
    private readonly int arrayRank;
    private readonly bool hasWrapperConversion = false;
    private readonly WrapperConversion wrapperConversion;
    /// <summary>
    /// projectType and libraryType are never both non-null, because the library lookup runs only
    /// after the project lookup fails.
    /// </summary>
    private readonly TypeSymbol projectType;
    private readonly TypeSymbol libraryType;
    /// <summary>
    /// Set only for a nullable whose argument is a primitive.
    /// </summary>
    private readonly bool isSpecialNullable = false;
    private readonly bool isNullable = false;

    #endregion

    /// <summary>
    /// None for arrays, generic types and classes; for a nullable primitive it holds the underlying
    /// kind.
    /// </summary>
    public PrimitiveKind Primitive
    { get; }

    /// <summary>
    /// True only for non-array, non-primitive targets outside the list, map, iterable and span
    /// cases that were found in either table; when true, TryApply ends at the constructor-wrapping
    /// step.
    /// </summary>
    public bool IsKnownClass
    { get; }
  }
}
