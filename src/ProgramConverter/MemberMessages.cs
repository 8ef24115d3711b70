using System.Collections.Generic;

namespace ProgramConverter
{
	/// <summary>
	/// Note texts for methods and other members. JavaConversionMessages adds these before its own,
	/// so no key here may be added there too.
	/// </summary>
	internal static class MemberMessages
	{
		public static void AddMessages(Dictionary<ConversionMessageType, ConversionMessage> Messages)
		{
			// Both are commented out whole, with their bodies.
			Messages.Add(ConversionMessageType.LocalFunction, new ConversionMessage("Local functions are not converted by " + App.ProductName + ":", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.RefReturnLocalOrMethodCall, new ConversionMessage("There is no Java equivalent to C# 'ref' returns:", MessageSeverity.Task, false));
		}
	}
}
