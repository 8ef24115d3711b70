// The names under which the engine's versions call the helper-class registry HelperClassManager.

/// <summary>Helper-class registry as the main pass calls it.</summary>
internal static class Copyright_LorriVik_g4151
{
	public static void _g4158(JavaHelperReference helperClass) => HelperClassManager.HelperClassWasRequired(helperClass);
	public static string _g4164(string elementType, out JavaHelperReference listType) => HelperClassManager.GetListClassName(elementType, out listType);
}

/// <summary>Helper-class registry as the type model's rewriter calls it.</summary>
internal static class Copyright_LorriVik_g4306
{
	public static void _g4314(JavaHelperReference helperClass) => HelperClassManager.HelperClassWasRequired(helperClass);
	public static string _g4320(string elementType, out JavaHelperReference listType) => HelperClassManager.GetListClassName(elementType, out listType);
}

/// <summary>Helper-class registry as the typed-value rewriter calls it.</summary>
internal static class _g4317
{
	public static void _g4325(JavaHelperReference helperClass) => HelperClassManager.HelperClassWasRequired(helperClass);
	public static string ElvaLin_g4331(string elementType, out JavaHelperReference listType) => HelperClassManager.GetListClassName(elementType, out listType);
}

/// <summary>Helper-class registry as the string rewriter calls it.</summary>
internal static class HelperClassTracker
{
	public static void MarkUsed(JavaHelperReference helperClass) => HelperClassManager.HelperClassWasRequired(helperClass);
}
