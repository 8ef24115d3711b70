/*
 * Records one parsed member declaration, fixing its kind, modifiers, position, type and parameters
 * as read-only values at construction. The constructor derives the parameter counts, whether the
 * last parameter is a params array, a MethodSignature for methods and properties, and whether the
 * member should register a symbol. A MemberSymbol is then built lazily on the first read of
 * Symbol, only for delegates, fields and properties with a non-empty name. The only mutable public
 * state is IsFlagged, which SetFlagged turns on and nothing here turns off.
 */
using System.Collections.Generic;

/// <summary>
/// This class holds information about a single member declaration.
/// </summary>
internal class DeclarationInfo
{
    public bool IsFlagged { get; private set; } = false;

    private readonly string name;
    private readonly string typeName;
    private readonly string typeArguments;
    private readonly bool isReadOnly;
    /// <summary>
    /// Guards Symbol so the MemberSymbol is built at most once; later reads return the same
    /// instance.
    /// </summary>
    private bool symbolCreated;

    private MemberSymbol symbol;

    public readonly MemberKind Kind;
    public readonly string Header;
    public readonly bool IsStatic;
    public readonly string Modifiers;
    public readonly bool IsPartial;
    public readonly int Indent;
    public readonly bool IsDelegate;
    public readonly bool IsPublic;
    public readonly bool RegistersSymbol;
    public readonly SourcePosition Position;
    public readonly MethodSignature Signature;
    /// <summary>
    /// Stays 0, like RequiredParameterCount, when the constructor receives a null parameter list.
    /// </summary>
    public readonly int ParameterCount;
    public readonly int RequiredParameterCount;
    public readonly List<ParameterInfo> Parameters;
    public readonly bool HasParamsArray;
    public readonly bool IsAbstract;
    public readonly bool IsVirtual;

    public DeclarationInfo(MemberKind kind, string header, string name, bool isPublic, bool isStatic, string modifiers,
        int indent, bool isAbstract, bool isVirtual, string typeName, string typeArguments, List<ParameterInfo> parameters,
        int requiredParameterCount, SourcePosition position, bool isDelegate, bool isReadOnly, bool isPartial)
    {
        Header = header;
        Kind = kind;
        IsPublic = isPublic;
        IsStatic = isStatic;
        Modifiers = modifiers;
        Indent = indent;
        IsPartial = isPartial;
        Parameters = parameters;
        // With a null list, requiredParameterCount is ignored and HasParamsArray stays false.
        if (Parameters != null)
        {
            ParameterCount = Parameters.Count;
            RequiredParameterCount = requiredParameterCount;
            // The Count > 0 check avoids indexing -1 on an empty list; for (int a, params object[]
            // rest) this gives ParameterCount 2 and HasParamsArray true.
            HasParamsArray = ParameterCount > 0 && Parameters[ParameterCount - 1].IsParams;
        }
        IsAbstract = isAbstract;
        IsVirtual = isVirtual;
        Position = position;
        // Fields and other kinds leave Signature unassigned; a property signature always reports
        // zero parameters.
        if (kind == MemberKind.Methods)
            Signature = new MethodSignature(isDelegate, false, false, (ParameterCount > 0), ParameterCount, RequiredParameterCount, HasParamsArray, isStatic);
        else if (kind == MemberKind.Properties)
            Signature = new MethodSignature(false, false, true, false, 0, 0, false, isStatic);
        IsDelegate = isDelegate;
        this.name = name;
        this.isReadOnly = isReadOnly;
        this.typeName = typeName;
        this.typeArguments = typeArguments;
        // Plain methods never register a symbol unless they are delegates.
        RegistersSymbol = isDelegate || kind == MemberKind.Fields || kind == MemberKind.Properties;
        if (RegistersSymbol && this.name.Length == 0) // if no name (could happen with "delegate;" - even though that is illegal)
            RegistersSymbol = false;
    }

    public void SetFlagged()
    {
        IsFlagged = true;
    }

    public int Line
    {
        get { return Position.Line; }
    }

    public MemberSymbol Symbol
    {
        get
        {
            // When RegistersSymbol is false, the field is returned as it stands.
            if (RegistersSymbol && !symbolCreated && name.Length > 0)
            {
                symbol = new MemberSymbol(name, typeName, typeArguments, Position, isReadOnly, SymbolFlags.None);
                symbolCreated = true;
            }
            return symbol;
        }
    }
}
