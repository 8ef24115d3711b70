/*
 * Fills the message table used for Java output. The shared core, syntax, type and member groups
 * are added first. Then each Java-specific message type is mapped to its text, a severity of Task,
 * Warning or Note, and a flag.
 */
using System.Collections.Generic;

namespace ProgramConverter
{
	// Registers the conversion messages that are used when converting to Java.
	internal static class JavaConversionMessages
	{
		/// <summary>
		/// Dictionary.Add throws ArgumentException on a key that is already present, so Messages
		/// must not already hold any of these types when this runs.
		/// </summary>
		public static void AddMessages(Dictionary<ConversionMessageType, ConversionMessage> Messages)
		{
			// If a shared group registers one of the types added below, the later Add for that
			// type throws.
			CoreMessages.AddCoreMessages(Messages);
			SyntaxMessages.AddMessages(Messages);
			TypeMessages.AddMessages(Messages);
			MemberMessages.AddMessages(Messages);
			// Default parameter values on delegates and on lambdas get separate Task entries, both
			// passing true as the last argument.
			Messages.Add(ConversionMessageType.DelegateDefaultParameterValue, new ConversionMessage("Java does not allow delegate parameter default values:", MessageSeverity.Task, true));
			Messages.Add(ConversionMessageType.LambdaDefaultParameterValue, new ConversionMessage("Java does not allow lambda parameter default values:", MessageSeverity.Task, true));
			// One of the Note entries; the others are static lambdas, created overloads, namespace
			// aliases, type aliases and the switch-to-if-else rewrite.
			Messages.Add(ConversionMessageType.MethodNameConflictsWithOtherMethodName, new ConversionMessage("Method name conflicts with another method's changed name:", MessageSeverity.Note, false));
			// Unlike most texts, this one ends with a period instead of a colon.
			Messages.Add(ConversionMessageType.CallsToPostIncrementAndPostIncrementInControlStatements, new ConversionMessage("Calls to post-increment and post-decrement operators in control statements must be converted manually.", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.EventCannotBeConvertedToJava, new ConversionMessage("This event cannot be converted to Java:", MessageSeverity.Task, false));
			// Warning severity is used only for shadowing, 'private protected' access and
			// constructors declared outside their type.
			Messages.Add(ConversionMessageType.NoEquivalentToShadows, new ConversionMessage("There is no Java equivalent to C#'s shadowing via the 'new' keyword:", MessageSeverity.Warning, true));
			Messages.Add(ConversionMessageType.NoGoto, new ConversionMessage("There is no 'goto' in Java:", MessageSeverity.Task, false));
			// App.ProductName is read when AddMessages runs and built into the text, so a later
			// change to it does not reach these messages.
			Messages.Add(ConversionMessageType.SwitchExpressionNotConverted, new ConversionMessage("The following 'switch expression' cannot be converted by " + App.ProductName + ":", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.StaticLambda, new ConversionMessage("Java does not have static lambdas:", MessageSeverity.Note, true));
			Messages.Add(ConversionMessageType.PrivateProtectedAccess, new ConversionMessage("Java has no equivalent to C# 'private protected' access:", MessageSeverity.Warning, true));
			// Tuples get four Task entries by declaration site: variable, field, parameter and
			// returning method; only the parameter entry passes true.
			Messages.Add(ConversionMessageType.TupleVariable, new ConversionMessage("Tuple variables are not converted by " + App.ProductName + ":", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.TupleField, new ConversionMessage("Tuple fields are not converted by " + App.ProductName + ":", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.TupleParameter, new ConversionMessage("Tuple parameters are not converted by " + App.ProductName + ":", MessageSeverity.Task, true));
			Messages.Add(ConversionMessageType.TupleReturningMethod, new ConversionMessage("Methods returning tuples are not converted by " + App.ProductName + ":", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.GenericCovarianceContravariance, new ConversionMessage("Java does not allow specifying covariance or contravariance in a generic type list:", MessageSeverity.Task, true));
			// 'await' and 'async' are registered separately, and only the 'async' entry passes
			// true.
			Messages.Add(ConversionMessageType.NoEquivalentToAwait, new ConversionMessage("There is no equivalent to 'await' in Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.NoEquivalentToAsync, new ConversionMessage("There is no equivalent in Java to the 'async' keyword:", MessageSeverity.Task, true));
			// Together with the post-increment entry above, these cover the increment and
			// decrement cases left to manual conversion.
			Messages.Add(ConversionMessageType.MultipleUsesOfIncrementOrDecrementOperatorsOnProperties, new ConversionMessage("Multiple uses of increment or decrement operators on properties must be converted manually:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.IncrementOrDecrementOperatorsOnPropertiesWithinControlStatements, new ConversionMessage("Increment or decrement operators on properties within some control statements must be converted manually:", MessageSeverity.Task, false));
			// Catch filters, like goto, yield, event wireups and switch expressions, are Task
			// entries passing false.
			Messages.Add(ConversionMessageType.CatchFilter, new ConversionMessage("Catch filters are not available in Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.NoEquivalentToReadOnlyStructMembers, new ConversionMessage(App.ProductName + " has no equivalent to readonly struct members:", MessageSeverity.Task, true));
			Messages.Add(ConversionMessageType.ComparisonInvolvingNullableTypeInstances, new ConversionMessage("Comparisons involving nullable type instances are not converted to null-value logic:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.ConstructorDeclaredOutsideOfType, new ConversionMessage("The following constructor is declared outside of its associated class:", MessageSeverity.Warning, true));
			// '__arglist' and 'dynamic' both map to Task entries passing false.
			Messages.Add(ConversionMessageType.ArgListKeyword, new ConversionMessage("There is no equivalent to the undocumented C# '__arglist' keyword in Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.DynamicKeyword, new ConversionMessage("There is no Java equivalent to the C# 'dynamic' keyword:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.OverloadedMethodsCreated, new ConversionMessage("Java does not support optional parameters. Overloaded method(s) are created above:", MessageSeverity.Note, true));
			Messages.Add(ConversionMessageType.NamespaceAliases, new ConversionMessage("There is no Java equivalent to C# namespace aliases:", MessageSeverity.Note, false));
			Messages.Add(ConversionMessageType.TypeAliases, new ConversionMessage("There is no Java equivalent to C# type aliases:", MessageSeverity.Note, false));
			Messages.Add(ConversionMessageType.CouldNotResolveNamedParameters, new ConversionMessage(App.ProductName + " could not resolve the named parameters in the following line:", MessageSeverity.Task, true));
			// The low-level memory features, 'fixed' blocks, fixed-size buffers, 'sizeof' and
			// 'stackalloc', are all Task entries passing false.
			Messages.Add(ConversionMessageType.NoEquivalentToFixedBlocks, new ConversionMessage("There is no direct Java equivalent to 'fixed' blocks:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.NoEquivalentToExternAlias, new ConversionMessage("There is no equivalent to 'extern alias' in Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.FixedSizeBuffers, new ConversionMessage("Fixed-size buffers aren't available in Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.NoEquivalentToSizeOf, new ConversionMessage("There is no Java equivalent to 'sizeof':", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.SwitchConvertedToIfElse, new ConversionMessage("The following 'switch' operated on a string member and was converted to Java 'if-else' logic:", MessageSeverity.Note, false));
			Messages.Add(ConversionMessageType.EventWireups, new ConversionMessage("This event wireup was not converted to Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.StackAlloc, new ConversionMessage("There is no equivalent to 'stackalloc' in Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.YieldKeyword, new ConversionMessage("Java does not have an equivalent to the C# 'yield' keyword:", MessageSeverity.Task, false));
			// 'checked' and 'unchecked' blocks get separate entries with the same Task severity
			// and false flag.
			Messages.Add(ConversionMessageType.NoCheckedBlocks, new ConversionMessage("There is no equivalent to an 'checked' block in Java:", MessageSeverity.Task, false));
			Messages.Add(ConversionMessageType.NoUncheckedBlocks, new ConversionMessage("There is no equivalent to an 'unchecked' block in Java:", MessageSeverity.Task, false));
		}
	}
}
