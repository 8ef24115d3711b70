/// <summary>
/// The built-in samples of the Samples menu, in menu order.
/// </summary>
public enum Sample
{
    AttributesSample,
    Collections,
    EventsAndDelegates,
    GenericClasses,
    GenericMethods,
    Inheritance,
    OperatorOverloading,
    Properties,
    SwitchExpressions,
    TypeComparisonAndCasting,
    UnmanagedDLLAccess,
}
