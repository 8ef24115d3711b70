using System;
using System.Collections.Generic;
using System.Linq;

#nullable disable
namespace Conversion
{
  /// <summary>
  /// Base of the scope stacks: a stack of named scopes with their generic parameters, kind,
  /// interfaces, constraints and base type, the namespace being converted, and a pushed event.
  /// </summary>
  internal abstract class ScopeStack
  {
    /// <summary>
    /// One scope; derived stacks add their own data in derived scope classes.
    /// </summary>
    public class Scope
    {
      public Scope
      ( string name, IReadOnlyList<string> genericParameters, ScopeKind kind, IReadOnlyList<string> interfaceNames, IReadOnlyDictionary<string, List<string>> constraints )
      {
        Name = name;
        GenericParameters = genericParameters ?? new List<string>();
        Kind = kind;
        InterfaceNames = interfaceNames ?? new List<string>();
        Constraints = constraints ?? new Dictionary<string, List<string>>();
      }

      public string Name
      { get; }

      public IReadOnlyList<string> GenericParameters
      { get; }

      public ScopeKind Kind
      { get; }

      public IReadOnlyList<string> InterfaceNames
      { get; }

      public IReadOnlyDictionary<string, List<string>> Constraints
      { get; }

      /// <summary>
      /// "" until a base type is set.
      /// </summary>
      public string BaseTypeName
      { get; private set; } = "";

      /// <summary>
      /// Null when the base type has no type arguments.
      /// </summary>
      public IReadOnlyList<string> BaseTypeArguments
      { get; private set; }

      /// <summary>
      /// Records the base type; the arguments are the type-argument text such as "&lt;int&gt;".
      /// </summary>
      public void SetBaseType
      ( string baseTypeName, string baseTypeArguments )
      {
        BaseTypeName = baseTypeName ?? "";
        string[] arguments = GenericArgumentHelper.Split( baseTypeArguments ?? "" );
        BaseTypeArguments = arguments.Length > 0 ? arguments : null;
      }

      /// <summary>
      /// A memberwise copy.
      /// </summary>
      public Scope Clone
      => (Scope)MemberwiseClone();
    }


    protected ScopeStack
    ()
    {
    }


    /// <summary>
    /// The open scopes, innermost on top.
    /// </summary>
    protected Stack<Scope> Scopes
    { get; private set; } = new();

    /// <summary>
    /// The top scope as of the last <see cref="UpdateCurrentScope"/>, or null.
    /// </summary>
    public Scope CurrentScope
    { get; private set; }

    /// <summary>
    /// The namespace of the code being converted; "" for the global namespace.
    /// </summary>
    public string CurrentNamespace
    { get; set; } = "";

    /// <summary>
    /// While set, base types are recorded but derived stacks skip the work that follows them.
    /// </summary>
    public bool IsSuspended
    { get; set; }

    /// <summary>
    /// Raised after a scope is pushed and the current scope refreshed.
    /// </summary>
    public event Action ScopePushed;


    /// <summary>
    /// A copy with its own stack of copied scopes, so pushes on either do not reach the other.
    /// </summary>
    public ScopeStack Clone
    {
      get
      {
        ScopeStack copy = (ScopeStack)MemberwiseClone();
        copy.Scopes = new Stack<Scope>( Scopes.Reverse().Select( scope => scope.Clone ) );
        copy.UpdateCurrentScope();
        return copy;
      }
    }


    /// <summary>
    /// Sets the base type of the top scope; nothing happens on an empty stack.
    /// </summary>
    public virtual void SetBaseType
    ( string baseTypeName, string baseTypeArguments )
    {
      if ( Scopes.Count > 0 )
      {
        Scopes.Peek().SetBaseType( baseTypeName, baseTypeArguments );
      }
    }


    protected void UpdateCurrentScope()
    {
      CurrentScope = Scopes.Count > 0 ? Scopes.Peek() : null;
    }


    protected void OnScopePushed()
    {
      ScopePushed?.Invoke();
    }
  }


  /// <summary>
  /// A type declared in the file: short name, generic arity and base type name.
  /// </summary>
  internal sealed class TypeDeclaration
  {
    public TypeDeclaration
    ( string shortName, int arity, string baseTypeName )
    {
      ShortName = shortName;
      Arity = arity;
      BaseTypeName = baseTypeName ?? "";
    }

    public string ShortName
    { get; }

    public int Arity
    { get; }

    public string BaseTypeName
    { get; }
  }


  /// <summary>
  /// A reference to a type by full name and generic arity.
  /// </summary>
  internal sealed class TypeReference
  {
    public TypeReference
    ( string fullName, int arity )
    {
      FullName = fullName;
      Arity = arity;
    }

    public string FullName
    { get; }

    public int Arity
    { get; }
  }


  /// <summary>
  /// A type name with its generic arity, compared by value.
  /// </summary>
  internal readonly struct TypeNameKey
    : IEquatable<TypeNameKey>
  {
    public TypeNameKey
    ( string name, int arity )
    {
      Name = name;
      Arity = arity;
    }

    public string Name
    { get; }

    public int Arity
    { get; }

    public bool Equals
    ( TypeNameKey other )
    => Arity == other.Arity && string.Equals( Name, other.Name, StringComparison.Ordinal );

    public override bool Equals
    ( object obj )
    => obj is TypeNameKey other && Equals( other );

    public override int GetHashCode()
    => ( Name ?? "" ).GetHashCode() * 31 + Arity;
  }


  /// <summary>
  /// A method of a project type as recorded by the symbol table.
  /// </summary>
  internal sealed class MemberSignature
  {
    public MemberSignature
    ( string typeName, _g4295 method )
    {
      TypeName = typeName;
      Method = method;
    }

    public string TypeName
    { get; }

    public _g4295 Method
    { get; }
  }


  /// <summary>
  /// Text held back until the type that needs it is finished.
  /// </summary>
  internal sealed class DeferredItem
  {
    public DeferredItem
    ( string text )
    {
      Text = text;
    }

    public string Text
    { get; }
  }


  /// <summary>
  /// Copies collections, item by item through copyItem when given.
  /// </summary>
  internal static class CollectionCopier
  {
    public static List<T> Copy<T>
    ( IReadOnlyList<T> source, Func<T, T> copyItem )
    => source == null ? null : source.Select( item => copyItem != null ? copyItem( item ) : item ).ToList();

    public static HashSet<T> Copy<T>
    ( HashSet<T> source, Func<T, T> copyItem )
    => source == null ? null : new HashSet<T>( source.Select( item => copyItem != null ? copyItem( item ) : item ), source.Comparer );
  }
}
