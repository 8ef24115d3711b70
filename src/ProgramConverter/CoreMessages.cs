using System.Collections.Generic;

namespace ProgramConverter
{
	/// <summary>
	/// Note texts for constructs of the C# language core. JavaConversionMessages adds these
	/// before its own, so no key here may be added there too.
	/// </summary>
	internal static class CoreMessages
	{
		public static void AddCoreMessages(Dictionary<ConversionMessageType, ConversionMessage> Messages)
		{
			// The unsafe block is commented out whole, so its text is already in the output.
			Messages.Add(ConversionMessageType.CSharpUnsafeCode, new ConversionMessage("There is no Java equivalent to C# 'unsafe' code:", MessageSeverity.Task, false));
		}
	}
}
