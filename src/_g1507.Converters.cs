using System.Collections.Generic;

namespace CSharpToJavaConverter;

internal static partial class _g1507
{
	/// <summary>
	/// The Convert.ToX methods with the Java type a cast gives and the Java parse method that
	/// takes a string argument.
	/// </summary>
	private static readonly List<Copyright_LorriVik_g1516> _g1522 = new List<Copyright_LorriVik_g1516>
	{
		new Copyright_LorriVik_g1516("Convert.ToBoolean", "boolean", "Boolean.parseBoolean"),
		new Copyright_LorriVik_g1516("Convert.ToByte", "byte", "Byte.parseByte"),
		new Copyright_LorriVik_g1516("Convert.ToSByte", "sbyte", "SByte.parseSByte"),
		new Copyright_LorriVik_g1516("Convert.ToDouble", "double", "Double.parseDouble"),
		new Copyright_LorriVik_g1516("Convert.ToInt32", "int", "Integer.parseInt"),
		new Copyright_LorriVik_g1516("Convert.ToInt64", "long", "Long.parseLong"),
		new Copyright_LorriVik_g1516("Convert.ToInt16", "short", "Short.parseShort"),
		new Copyright_LorriVik_g1516("Convert.ToUInt32", "uint", "UInteger.parseUInt"),
		new Copyright_LorriVik_g1516("Convert.ToUInt64", "ulong", "ULong.parseULong"),
		new Copyright_LorriVik_g1516("Convert.ToUInt16", "ushort", "UShort.parseUShort"),
		new Copyright_LorriVik_g1516("Convert.ToSingle", "float", "Float.parseFloat")
	};

	/// <summary>
	/// One Convert.ToX method: its .NET name (_g1517), the Java type a cast to it uses (_g1518)
	/// and the Java method that parses a string into it (_g1519). ConvertCalls is in _g1507.cs.
	/// </summary>
	private sealed partial class Copyright_LorriVik_g1516
	{
		private readonly string _g1517;
		private readonly string _g1518;
		private readonly string _g1519;

		public Copyright_LorriVik_g1516(string dotNetMethod, string javaType, string javaParseMethod)
		{
			_g1517 = dotNetMethod;
			_g1518 = javaType;
			_g1519 = javaParseMethod;
		}

		/// <summary>Shortens "System.Convert.ToX" to "Convert.ToX", so ConvertCalls finds one spelling.</summary>
		public void _g1520(ref string line)
		{
			line = _g3694._g3742(line, "System." + _g1517, _g1517, true, !App._g28);
		}

		/// <summary>Converts the calls of this method on the line (see ConvertCalls).</summary>
		public void Copyright_LorriVik_g1521(ref string line) => ConvertCalls(ref line);
	}
}
