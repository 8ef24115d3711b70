using System.Collections.Generic;

namespace ProgramConverter
{
	/// <summary>
	/// Note texts for expressions, patterns and statements. JavaConversionMessages adds these
	/// before its own, so no key here may be added there too.
	/// </summary>
	internal static class SyntaxMessages
	{
		public static void AddMessages(Dictionary<ConversionMessageType, ConversionMessage> Messages)
		{
			// 'with' expressions and switches on tuples are commented out, so the original line
			// is not repeated.
			Messages.Add(ConversionMessageType.WithExpressions, new ConversionMessage("There is no Java equivalent to C# 'with' expressions:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.SwitchOnTuplePattern, new ConversionMessage("A 'switch' on a tuple is not converted by " + App.ProductName + ":", MessageSeverity.Task, false));
			// These lines are partly rewritten before the note is recorded, so the original line
			// is shown.
			Messages.Add(ConversionMessageType.CasePositionalPattern, new ConversionMessage("Positional patterns in 'case' labels are not converted by " + App.ProductName + ":", MessageSeverity.Task, true));
			Messages.Add(ConversionMessageType.IsOperatorPatternVariable, new ConversionMessage(App.ProductName + " could not convert the pattern variable of the 'is' operator in the following line:", MessageSeverity.Task, true));
			Messages.Add(ConversionMessageType.CoalesceOperator, new ConversionMessage(App.ProductName + " could not convert the null-coalescing operator ('??') in the following line:", MessageSeverity.Task, true));
		}
	}
}
