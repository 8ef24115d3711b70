using System.Collections.Generic;

/// <summary>
/// Counts the .NET features and helper classes that conversions used, for the usage statistics.
/// </summary>
internal static class UsageLog
{
	public static readonly SortedDictionary<string, int> Counts = new SortedDictionary<string, int>();

	public static void Add(string feature)
	{
		Counts.TryGetValue(feature, out int count);
		Counts[feature] = count + 1;
	}
}

/// <summary>
/// Records the helper classes a conversion emits with the other usage.
/// </summary>
internal static class HelperClassNames
{
	public static void Register(string className)
	{
		UsageLog.Add(className);
	}
}
