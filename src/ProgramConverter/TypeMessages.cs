using System.Collections.Generic;

namespace ProgramConverter
{
	/// <summary>
	/// Note texts for type declarations. JavaConversionMessages adds these before its own, so no
	/// key here may be added there too.
	/// </summary>
	internal static class TypeMessages
	{
		public static void AddMessages(Dictionary<ConversionMessageType, ConversionMessage> Messages)
		{
			// A record is commented out whole.
			Messages.Add(ConversionMessageType.RecordsNotConverted, new ConversionMessage("Records are not converted by " + App.ProductName + ":", MessageSeverity.Task, false));
			// The modifier is removed and the struct is converted like a class, so the behavior can
			// differ and the original header is shown.
			Messages.Add(ConversionMessageType.ReadOnlyStruct, new ConversionMessage("There is no Java equivalent to C# 'readonly' structs:", MessageSeverity.Warning, true));
			Messages.Add(ConversionMessageType.RefStruct, new ConversionMessage("There is no Java equivalent to C# 'ref' structs:", MessageSeverity.Warning, true));
		}
	}
}
