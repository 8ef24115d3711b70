/*
 * Holds persisted options that shape the Java output: overload generation, local variable typing,
 * text blocks, unsigned types, annotations, type inference, and file and package layout. They are
 * static properties that read from and write to TorbeLio under fixed keys. Each bool uses LoadBool
 * and SaveBool, and the package name uses LoadString and SaveString. No value is kept in the class
 * between calls, so a set affects the next read.
 */
using System;

namespace Options
{
	#region JavaOutputOptions

	/// <summary>Settings for the Java code that is produced.</summary>
	public static class OptionSetForJavaOutput
	{
		#region Methods

		private const String GenerateOverloadsForOptionalParameters_Key = "generate_overloads_for_optional_parameters";
		public static bool GenerateOverloadsForOptionalParameters
		{
			get => TorbeLio.LoadBool(GenerateOverloadsForOptionalParameters_Key, true);
			set => TorbeLio.SaveBool(GenerateOverloadsForOptionalParameters_Key, value);
		}

		private const String UseInferredLocalVariableTyping_Key = "use_inferred_local_variable_typing";
		public static bool UseInferredLocalVariableTyping
		{
			get => TorbeLio.LoadBool(UseInferredLocalVariableTyping_Key, true);
			set => TorbeLio.SaveBool(UseInferredLocalVariableTyping_Key, value);
		}

		private const String UseTextBlocks_Key = "use_text_blocks";
		public static bool UseTextBlocks
		{
			get => TorbeLio.LoadBool(UseTextBlocks_Key, false);
			set => TorbeLio.SaveBool(UseTextBlocks_Key, value);
		}

		#endregion Methods

		#region Unsigned Types

		/// <summary>
		/// This setting and UnsignedTypesToNextLargerSignedType are independent entries. This class
		/// lets both be true or both false at once.
		/// </summary>
		private const String BitMaskUnsignedReferences_Key = "bit_mask_unsigned_references";
		public static bool BitMaskUnsignedReferences
		{
			get => TorbeLio.LoadBool(BitMaskUnsignedReferences_Key, false);
			set => TorbeLio.SaveBool(BitMaskUnsignedReferences_Key, value);
		}

		private const String UnsignedTypesToNextLargerSignedType_Key = "unsigned_types_to_next_larger_signed_type";
		public static bool UnsignedTypesToNextLargerSignedType
		{
			get => TorbeLio.LoadBool(UnsignedTypesToNextLargerSignedType_Key, false);
			set => TorbeLio.SaveBool(UnsignedTypesToNextLargerSignedType_Key, value);
		}

		#endregion Unsigned Types

		#region Generics And Interfaces

		private const String FunctionalInterfaceAnnotation_Key = "functional_interface_annotation";
		public static bool FunctionalInterfaceAnnotation
		{
			get => TorbeLio.LoadBool(FunctionalInterfaceAnnotation_Key, true);
			set => TorbeLio.SaveBool(FunctionalInterfaceAnnotation_Key, value);
		}

		private const String GenericTypeInference_Key = "generic_type_inference";
		public static bool GenericTypeInference
		{
			get => TorbeLio.LoadBool(GenericTypeInference_Key, false);
			set => TorbeLio.SaveBool(GenericTypeInference_Key, value);
		}

		#endregion Generics And Interfaces

		#region Files And Packages

		private const String FilePerType_Key = "file_per_type";
		public static bool FilePerType
		{
			get => TorbeLio.LoadBool(FilePerType_Key, true);
			set => TorbeLio.SaveBool(FilePerType_Key, value);
		}

		private const String BaseOutputFolderStructureOnPackageStructure_Key = "base_output_folder_structure_on_package_structure";
		public static bool BaseOutputFolderStructureOnPackageStructure
		{
			get => TorbeLio.LoadBool(BaseOutputFolderStructureOnPackageStructure_Key, true);
			set => TorbeLio.SaveBool(BaseOutputFolderStructureOnPackageStructure_Key, value);
		}

		private const String LowercasePackageNames_Key = "lowercase_package_names";
		public static bool LowercasePackageNames
		{
			get => TorbeLio.LoadBool(LowercasePackageNames_Key, true);
			set => TorbeLio.SaveBool(LowercasePackageNames_Key, value);
		}

		private const String PackageNameIfNoNamespace_Key = "package_name_if_no_namespace";
		/// <summary>
		/// The setter passes the string to SaveString unchanged, with no trimming, lowercasing or
		/// validation here. LowercasePackageNames is a separate setting that this property never
		/// reads.
		/// </summary>
		public static string PackageNameIfNoNamespace
		{
			get => TorbeLio.LoadString(PackageNameIfNoNamespace_Key, "");
			set => TorbeLio.SaveString(PackageNameIfNoNamespace_Key, value);
		}

		#endregion Files And Packages
	}

	#endregion JavaOutputOptions
}
