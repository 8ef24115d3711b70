// Aliases for engine classes; this file enters the build with the engine.
global using _g700 = CalnoTia.ConverterCsToJava.OperatorOverloadCall;
global using _g818 = RenmeRio.TypeReplacement;
global using _g4400 = Conversion.ImplicitCastTarget;
global using _g1634 = JavaConversionHelpers;
global using Copyright_LorriVik_g1681 = JavaStreamConversion;
global using Copyright_LorriVik_g4458 = _g4458;
global using _g1507 = CSharpToJavaConverter._g1507;
