namespace Options
{
	// The option sets under the numbers the engine builds call them by. Each number stands for a
	// member of the TorbeLio option sets: the numbers follow the member order of the other-version
	// option files (a key constant, then its property), so a property is the class number plus
	// 2 x its place, after any methods in between. A = main pass, D = g1501 rewriter (A + 77 for
	// the conversion set), C = _g1507 and VariableTypeInfo (A + 83 for the conversion set).

	/// <summary>Conversion options, world A (member order of Output_Language_Java).</summary>
	internal static class _g1573
	{
		public static bool _g1575 => OptionSetForConvertingAssemblyInfoAttributes.ConvertAssemblyAttributesToFields;
		public static bool _g1577 => CurrentOptionSetForConversion.ConvertGenericListMethodsUsingPredicates;
		public static bool _g1583 => CurrentOptionSetForConversion.ConvertAutomaticPropertiesToFields;
		public static bool _g1585 => CurrentOptionSetForConversion.AdjustSyntaxOfAssemblyPropertyReferences;
		public static bool _g1589 => CurrentOptionSetForConversion.ConvertTrimMethodsToJavaStripMethods;
		public static bool Copyright_LorriVik_g1591 => CurrentOptionSetForConversion.ConvertDateTimeToLocalDateTime;
		public static bool _g1593 => CurrentOptionSetForConversion.ConvertDateTimeToJavaUtilDate;
		public static bool _g1595 => CurrentOptionSetForConversion.ConvertNullableToWrapperTypes;
		public static bool _g1597 => CurrentOptionSetForConversion.ConvertNullableToJavaUtilOptional;
		public static RegionConversionOption _g1602 => CurrentOptionSetForConversion.RegionConversion;
	}

	/// <summary>Conversion options, world D (= _g1573 + 77).</summary>
	internal static class _g1650
	{
		public static bool _g1662 => CurrentOptionSetForConversion.AdjustSyntaxOfAssemblyPropertyReferences;
		public static bool _g1664 => CurrentOptionSetForConversion.UseMapOfEntriesForDictionaryInitializers;
		public static bool _g1668 => CurrentOptionSetForConversion.ConvertDateTimeToLocalDateTime;
		public static bool _g1670 => CurrentOptionSetForConversion.ConvertDateTimeToJavaUtilDate;
		public static bool _g1672 => CurrentOptionSetForConversion.ConvertNullableToWrapperTypes;
		public static bool _g1674 => CurrentOptionSetForConversion.ConvertNullableToJavaUtilOptional;
	}

	/// <summary>Conversion options, world C (= _g1573 + 83), as HelperFunctions spells it.</summary>
	internal static class Copyright_LorriVik_g1656
	{
		public static bool _g1674 => CurrentOptionSetForConversion.ConvertDateTimeToLocalDateTime;
		public static bool Copyright_LorriVik_g1676 => CurrentOptionSetForConversion.ConvertDateTimeToJavaUtilDate;
	}

	/// <summary>Conversion options, world C, as VariableTypeInfo spells it.</summary>
	internal static class ElvaLin_g1656
	{
		public static bool _g1668 => CurrentOptionSetForConversion.AdjustSyntaxOfAssemblyPropertyReferences;
	}

	/// <summary>Java output options, world A (member order of Output_Language_CSharp).</summary>
	internal static class _g2868
	{
		public static bool _g2874 => OptionSetForJavaOutput.BitMaskUnsignedReferences;
		public static bool _g2878 => OptionSetForJavaOutput.FunctionalInterfaceAnnotation;
		public static bool _g2880 => OptionSetForJavaOutput.GenericTypeInference;
		public static bool _g2882 => OptionSetForJavaOutput.FilePerType;
		public static bool Copyright_LorriVik_g2886 => OptionSetForJavaOutput.LowercasePackageNames;
		public static string _g2888 => OptionSetForJavaOutput.PackageNameIfNoNamespace;
	}

	/// <summary>Java output options, world D (= _g2868 + 92).</summary>
	internal static class _g2960
	{
		public static bool Copyright_LorriVik_g2966 => OptionSetForJavaOutput.BitMaskUnsignedReferences;
		public static bool _g2970 => OptionSetForJavaOutput.FunctionalInterfaceAnnotation;
	}

	/// <summary>Java output options, world C (= _g2868 + 103).</summary>
	internal static class ElvaLin_g2971
	{
		public static bool ElvaLin_g2981 => OptionSetForJavaOutput.FunctionalInterfaceAnnotation;
	}

	/// <summary>Event and pattern options, world A (member order of Output_Language_Foo).</summary>
	internal static class _g4107
	{
		public static bool _g4109 => OptionSetForConvertingEvents.ConvertEvents;
		public static bool Copyright_LorriVik_g4111 => OptionSetForConvertingEvents.Convert_is_pattern_variable_to_instanceof_pattern_variable;
	}

	/// <summary>Identifier naming, world A: Naming under the symbol table's names.</summary>
	internal static class _g1048
	{
		/// <summary>New name of a renamed symbol; the kind is a NameKind.</summary>
		public static string _g1077(string name, bool isStatic, NameKind kind) => Naming.GetConvertedName(name, isStatic, kind);

		/// <summary>New name of a method; the declaration flag does not change it.</summary>
		public static string _g1083(string name, string javaName, bool declarationFlag, bool renamed) => Naming.MapName(name, javaName, renamed);

		/// <summary>New name of a local variable.</summary>
		public static string _g1084(string name, string javaName, bool renamed) => Naming.MapName(name, javaName, renamed);

		/// <summary>New name of a field, property or event; isEvent does not change it.</summary>
		public static string _g1085(string name, string javaName, bool isEvent, bool renamed) => Naming.MapName(name, javaName, renamed);
	}

	/// <summary>Comment notes, world D.</summary>
	internal static class Copyright_LorriVik_g1111
	{
		/// <summary>The text between the comment marker and a task note's text.</summary>
		public static string _g1130 => ConversionNotes.NotePrefix(ToastKind.Task);
	}
}
