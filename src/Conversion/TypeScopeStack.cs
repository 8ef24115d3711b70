/*
 * Keeps a stack of per-type scopes behind a singleton that can be replaced. Each pushed TypeScope
 * records the static, abstract and interface flags, the member signatures from the symbol table, a
 * set of known type names, and a list of deferred items. The known names are the declarations'
 * short names plus the types the library reports as inherited from their base types. Queries on
 * the current scope read the top of the stack and give false or null when it is empty.
 * RestoreInstance swaps in a clone of the top saved stack.
 */
using System.Collections.Generic;

#nullable disable
namespace Conversion
{
  internal sealed class TypeScopeStack
    : ScopeStack
  {
    private TypeScopeStack
    ()
    {
    }


    /// <summary>
    /// singleton instance of this class.
    /// </summary>
    public static TypeScopeStack Instance
    { get; private set; } = new TypeScopeStack();


    /// <summary>
    /// Peek leaves the saved stack unchanged; an empty saved stack makes Peek throw
    /// InvalidOperationException.
    /// </summary>
    public static void RestoreInstance
    (Stack<TypeScopeStack> savedStacks)
    {
      Instance = savedStacks.Peek().Clone;
    }


    private sealed class TypeScope
      : ScopeStack.Scope
    {
      public TypeScope
      (string name, IReadOnlyList<string> genericParameters, ScopeKind kind, int arity, bool isStatic, bool isAbstract, bool isInterface, IReadOnlyList<string> interfaceNames, HashSet<TypeDeclaration> declarations, IReadOnlyDictionary<string, List<string>> constraints)
        : base( name, genericParameters, kind, interfaceNames, constraints)
      {
        IsStatic = isStatic;
        IsAbstract = isAbstract;

        IsInterface = isInterface;

        // The scope's name is passed both as the type and as the lookup name, together with the
        // declared arity.
        Members = SymbolTable.Instance.GetMembers( Name,
                               Name, arity);

        // For each declaration, its short name and each type inherited from its base type name are
        // added to KnownTypeNames; a null inherited set adds nothing.
        foreach ( TypeDeclaration declaration in declarations )
        {
          ConversionHelper.AddTypeName( declaration.ShortName, declaration.Arity,
                       KnownTypeNames );

          HashSet<TypeReference> inheritedTypes =
              LibraryTypes.Instance.GetInheritedTypes( declaration.BaseTypeName,
                                    declaration.Arity );
          if ( inheritedTypes != null )
          {
            foreach ( TypeReference inheritedType in
                     inheritedTypes )
            {
              ConversionHelper.AddTypeName( inheritedType.FullName, inheritedType.Arity,
                           KnownTypeNames );
            }
          }
        }
      }



      public new TypeScopeStack.TypeScope
      Clone
      {
        get
        {
          TypeScopeStack.TypeScope copy =
              (TypeScopeStack.TypeScope)base.Clone;
          // The copy gets its own copies of Members and KnownTypeNames made through
          // CollectionCopier.
          copy.Members = CollectionCopier.Copy<MemberSignature>( Members, null );
          copy.KnownTypeNames = CollectionCopier.Copy<TypeNameKey>( KnownTypeNames, null );
          return copy;
        }
      }



      /// <summary>
      /// Adds the types inherited from the current base type, using the base type argument count (0
      /// when BaseTypeArguments is null) as arity; nothing here removes a name.
      /// </summary>
      public void
      RefreshBaseTypeNames()
      {
        if ( BaseTypeName.Length > 0 )
        {
          int argumentCount =
          BaseTypeArguments
              is not
          null ?
          BaseTypeArguments.Count : 0;
          HashSet<TypeReference> inheritedTypes =
              LibraryTypes.Instance.GetInheritedTypes( BaseTypeName,
                                    argumentCount );
          if ( inheritedTypes != null )
          {
            foreach ( TypeReference inheritedType in
                     inheritedTypes )
            {
              ConversionHelper.AddTypeName( inheritedType.FullName, inheritedType.Arity,
                           KnownTypeNames );
            }
          }
        }
      }



      public bool IsStatic
      { get; }

      public bool IsAbstract
      { get; }

      public bool IsInterface
      { get; }

      public IReadOnlyList<MemberSignature> Members
      { get; private set; }



      public HashSet<TypeNameKey> KnownTypeNames
      { get; private set; } = new();

      public List<DeferredItem> DeferredItems
      { get; private set; } = new();

      /// <summary>
      /// Starts false for each new scope and is set only through MarkCurrent.
      /// </summary>
      public bool IsMarked
      = false;
    }



    public new TypeScopeStack
    Clone =>
          (TypeScopeStack)base.Clone;






    #region Public Interface

    public void PushType
    ( string name,
      IReadOnlyList<string> genericParameters,
      IReadOnlyDictionary<string, List<string>> constraints,
      ScopeKind kind,
      int arity,
      bool isStatic,
      bool isAbstract,
      bool isInterface,
      IReadOnlyList<string> interfaceNames,
      HashSet<TypeDeclaration> declarations )
    {
      // Pushing the same name as the current top is ignored, so neither UpdateCurrentScope nor
      // OnScopePushed runs again for it.
      if ( Scopes.Count > 0 &&
        Scopes.Peek().Name == name )
      {
        return;
      }

      Scopes.Push(
      new TypeScope( name, genericParameters,
                kind, arity, isStatic, isAbstract,
                isInterface, interfaceNames, declarations, constraints ) );
      UpdateCurrentScope();
      OnScopePushed();
    }



    public bool CurrentIsInterface
    => Scopes.Count > 0 && ((TypeScope)
          Scopes.Peek()).
          IsInterface;



    public bool CurrentIsStatic
    => Scopes.Count > 0 && ((TypeScope)Scopes.Peek()).
          IsStatic;



    /// <summary>
    /// Does nothing with an empty stack; known names are refreshed only while the stack is not
    /// suspended.
    /// </summary>
    public override void SetBaseType
    ( string baseTypeName,
      string baseTypeArguments )
    {
      if ( Scopes.Count > 0 )
      {
        base.SetBaseType( baseTypeName,
          baseTypeArguments );

        if ( !IsSuspended )
        {
          ((TypeScope)
          Scopes.Peek())
            .RefreshBaseTypeNames();
        }
      }
    }



    /// <summary>
    /// Returns the top scope's own set, so callers that add to it change the scope.
    /// </summary>
    public HashSet<TypeNameKey> CurrentKnownTypeNames =>
          Scopes.Count > 0 ? ((TypeScope)
          Scopes.Peek())
              .KnownTypeNames : null;



    public bool CurrentIsMarked
    => Scopes.Count > 0 && ((TypeScope)Scopes.Peek()).
          IsMarked;



    public void MarkCurrent()
    {
      if ( Scopes.Count > 0 )
      {
        ((TypeScope)Scopes.Peek()).
          IsMarked = true;
      }
    }



    public IReadOnlyList<MemberSignature> CurrentMembers =>
          Scopes.Count > 0 ? ((TypeScope)Scopes.Peek()).
              Members
              : null;



    public IReadOnlyList<DeferredItem> CurrentDeferredItems =>
          Scopes.Count > 0 ? ((TypeScope)Scopes.Peek()).
              DeferredItems
              : null;



    /// <summary>
    /// Requires a pushed scope: unlike the other accessors, it does not check Count, so Peek throws
    /// InvalidOperationException on an empty stack.
    /// </summary>
    public void
    AddDeferredItems
    (IReadOnlyList<DeferredItem> items)
    {
      ((TypeScope)
      Scopes.Peek()).
        DeferredItems.AddRange( items );
    }



    #endregion
  }
}
