/*
 * Resolves a source entry against Lookup into a record holding its key, name plus location, file
 * path, text lines, flags and replacement details. Create returns null when Lookup finds no match.
 * WithLine builds a new record from an existing one by copying it, appending a line and setting a
 * new file path. Copy swaps the clone's Lines for a ListHelper.Copy result rather than keeping the
 * list reference MemberwiseClone shares.
 */
using System.Collections.Generic;

internal sealed class Instruction
{
    public string Key { get; }
    public string SourceName { get; }
    public string FilePath { get; private set; }
    public List<string> Lines { get; private set; } = new List<string>();

    public bool FlagA { get; }
    public bool FlagB { get; }
    public bool FlagC { get; }

    public string ReplacementType { get; }
    public string NamespaceName { get; }
    public string InterfaceName { get; }
    public bool UsesDelegates { get; }
    public EntryInfo Info { get; }

    public Instruction(string key, string sourceName, string filePath, bool flagA,
        bool flagB, bool flagC, string replacementType, string namespaceName, string interfaceName,
        bool usesDelegates, EntryInfo info)
    {
        Key = key;
        SourceName = sourceName;
        FilePath = filePath;
        FlagA = flagA;
        FlagB = flagB;
        FlagC = flagC;
        ReplacementType = replacementType;
        NamespaceName = namespaceName;
        InterfaceName = interfaceName;
        UsesDelegates = usesDelegates;
        Info = info;
    }

    public Instruction Copy
    {
        get
        {
            // MemberwiseClone copies fields shallowly, so without the next line the clone and the
            // original would hold one Lines list, and WithLine would add to both.
            var copy = (Instruction)MemberwiseClone();
            copy.Lines = ListHelper.Copy<string>(Lines, null);
            return copy;
        }
    }

    public static Instruction WithLine(Instruction instruction, string filePath, string line)
    {
        var copy = instruction.Copy;
        copy.Lines.Add(line);
        copy.FilePath = filePath;
        return copy;
    }

    public static Instruction Create(SourceEntry source)
    {
        // An empty Location gives a prefix length of 0 without calling StringHelper.PrefixLength.
        var location_prefix_length = source.Location.Length > 0
            ? StringHelper.PrefixLength(source.Location)
            : 0;
        var i = Lookup.Instance.Find(source.Name, location_prefix_length);

        string replacement_type,
            namespace_name,
            iface;
        bool delegates;
        // With no Lookup match there is nothing to build, so callers must handle a null result.
        if (i is { })
            (replacement_type, namespace_name, iface, delegates) = (i.ReplacementType, i.NamespaceName,
                i.InterfaceName, i.IsDelegate);
        else
            return null;

        // All three flags start false. The collection initializer adds source.Text to the default
        // empty Lines list, so a new record begins with exactly one line.
        return new Instruction(source.Key, source.Name + source.Location,
            Settings.Instance.CurrentPath, false,
            false, false, replacement_type,
            namespace_name, iface, delegates,
            new EntryInfo(source.Key, i.IsDelegate, false, false,
                i.FirstOption, i.SecondOption, false, false, false))
        {
            Lines = { source.Text }
        };
    }
}
