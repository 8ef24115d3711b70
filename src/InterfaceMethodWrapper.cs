/*
 * Writes one Java-style method for a method name shared by several interfaces. An if/else-if chain
 * tests `this instanceof` each interface, forwards the same arguments to interfaceName_methodName,
 * and ends in a throw. Each wrapper remembers whether it was emitted, so passing the same list
 * again writes nothing.
 */
using System.Text;
using System.Collections.Generic;

//Interface Wrapper:
internal sealed class InterfaceMethodWrapper
{
		private readonly string methodName;
		private readonly string interfaceName;

		/// <summary>
		/// Set on every wrapper of a list once that list's dispatch method is written; only the
		/// first entry's flag is checked.
		/// </summary>
		private bool isWritten;

		public InterfaceMethodWrapper(string methodName, string interfaceName)
		{
			this.methodName = methodName;
			this.interfaceName = interfaceName;
		}

		//Writes one method that dispatches to the implementation of the matching interface.
		public static void WriteDispatchMethod(string methodHeader, IReadOnlyList<_g4182> parameters, StringBuilder output, List<InterfaceMethodWrapper> wrappers)
		{
			// A list with zero or one wrapper writes nothing.
			if (wrappers != null && wrappers.Count > 1 && !wrappers[0].isWritten)
			{
				//Append the parameter names to the single method call.
				string paramNames = "";

				if (parameters != null)
				{
					// Parameters a and b give "a, b"; null parameters give an empty argument list.
					for (int i = 0; i < parameters.Count; i++)
					{
						if (i > 0)
						{
							paramNames += ", ";
						}

						paramNames += parameters[i]._g418;
					}
				}

				//Write the method once.
				string interfaceOverride = methodHeader;
				interfaceOverride = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(interfaceOverride, "java.util.", "", true, true);
				interfaceOverride = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(interfaceOverride, _g493._g530, _g493._g530 + " " + _g493.Copyright_LorriVik_g511, false, true);

				// When the searched constant appears in the rewritten header, each forwarded call
				// is written bare; otherwise it gets the constant prefix used below.
				bool voidMethod = Copyright_LorriVik_g3591._g3642(interfaceOverride, _g493._g548, 0, true) > -1;

				// The indent comes from the original header so the body lines up with it.
				string indent = Copyright_LorriVik_g3591._g3612(methodHeader);

				output.Append("\r\n" + interfaceOverride);
				output.Append("\r\n" + indent + "{");

				for (int i = 0; i < wrappers.Count; i++)
				{
					if (i == 0)
					{
						output.Append("\r\n" + indent + _g3940._g3950 + "if (this instanceof " + wrappers[i].interfaceName + ")");
					}
					else
					{
						output.Append("\r\n" + indent + _g3940._g3950 + "else if (this instanceof " + wrappers[i].interfaceName + ")");
					}

					if (voidMethod)
					{
						output.Append("\r\n" + indent + _g3940._g3950 + _g3940._g3950 + wrappers[i].interfaceName + "_" + wrappers[i].methodName + "(" + paramNames + ");");
					}
					else
					{
						output.Append("\r\n" + indent + _g3940._g3950 + _g3940._g3950 + _g493._g533 + " " + wrappers[i].interfaceName + "_" + wrappers[i].methodName + "(" + paramNames + ");");
					}

					wrappers[i].isWritten = true;
				}

				output.Append("\r\n" + indent + _g3940._g3950 + "else");
				output.Append("\r\n" + indent + _g3940._g3950 + _g3940._g3950 + "throw new UnsupportedOperationException(\"No interface found.\");");
				output.Append("\r\n" + indent + "}");

				output.Append("\r\n");
			}
		}
}
