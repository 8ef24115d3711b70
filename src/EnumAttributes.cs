/// <summary>
/// This class reads the attributes of an enum and recognizes the Flags attribute.
/// </summary>
internal class EnumAttributes : AttributeInfo
{
    public bool IsFlags { get; private set; }

    public override bool ParseAttribute(string attribute)
    {
        string name = Words.GetQualifiedName(attribute, 0);
        // The Flags attribute is matched in short, long and namespace-qualified forms; any other
        // attribute is passed on to the base parser.
        if (name == "Flags" || name == "FlagsAttribute" || name == "System.Flags" || name == "System.FlagsAttribute")
        {
            IsFlags = true;
            return true;
        }

        return base.ParseAttribute(attribute);
    }
}
