/// <summary>
/// Builds the end-user license agreement as one CRLF-delimited string, splicing the product name
/// and the source and target language names into fixed paragraphs, and separately exposes the five
/// section headings used in that string. The two members share no state. They stay consistent only
/// because each heading in SectionTitles is typed identically as a heading line inside LicenseText.
/// </summary>
public static class EUAText
{
	/// <summary>
	/// Every line break in the agreement uses CRLF on any platform. A heading or paragraph followed
	/// by two of these leaves one blank line before the next block.
	/// </summary>
	private const string EOL = "\r\n";

	/// <summary>
	/// A new array is built on every read, so a caller that edits or reorders the returned array
	/// does not affect later reads. Changing a heading here without changing the same words in
	/// LicenseText breaks the match between the two.
	/// </summary>
	public static string[] SectionTitles
	{
		get { return new string[] { "License Agreement", "Free Edition vs Premium Edition License", "Use of the Software", "Governing Law", "Disclaimer of Warranty" }; }
	}

	public static string LicenseText(string sourceLanguage, string targetLanguage, string productName)
	{
		return productName + "® Copyright © " + CopyrightInfo.CopyrightYearRange(productName) + " by LorriVik, Inc." + EOL +
"All rights reserved." + EOL + EOL +
"This license applies to " + productName + ", hereafter referred to as \"the converter\"." + EOL + EOL +
"License Agreement" + EOL + EOL +
"You should carefully read the following terms and conditions before using this software. Your use of this software indicates your acceptance of this license agreement." + EOL + EOL +
"Free Edition vs Premium Edition License" + EOL + EOL +
"Before being unlocked, the Free Edition license is in effect. The Free Edition allows a single person to use the software on one or more computers, but has some feature restrictions." + EOL + EOL +
"When unlocked with a valid registration code issued by LorriVik, the Premium Edition license is in effect. The Premium Edition allows a single person to use the software on one or more computers without the restrictions of the Free Edition." + EOL + EOL +
"The Premium Edition license is a one-year subscription license which includes updates (access to the latest version) and support. Support only applies to the latest version of the converter." + EOL + EOL +
"One year after your last purchase date, the converter will default to the Free Edition until you purchase a new subscription license." + EOL + EOL +
"LorriVik has the right to invalidate an existing registration code and revoke the Premium Edition license if a refund is issued or the terms of this agreement are violated by the user." + EOL + EOL +
"Use of the Software" + EOL + EOL +
"You are not authorized to modify or reverse-engineer this software. You are not authorized to distribute this software. Valid copies of this software are only available through LorriVik." + EOL + EOL +
"LorriVik places no ownership claim or restriction on any portion of the conversion output. Helper classes inserted by the converter have copyright notices, but these classes can be freely used provided that the copyright notices remain intact." + EOL + EOL +
"Ownership of the source code is not changed by conversion to another programming language. The user should recognize that the original source code ownership applies to the converted code also." + EOL + EOL +
"You are not authorized to display any portion of the converter output in another automated conversion utility." + EOL + EOL +
"Governing Law" + EOL + EOL +
"The laws of the Province of British Columbia, Canada shall govern this agreement." + EOL + EOL +
"Disclaimer of Warranty" + EOL + EOL +
"This software is sold \"as is\" and without warranties as to performance or accuracy or any other warranties whether expressed or implied. Because of the diverse hardware and software environments into which the converter may be placed, no warranty of fitness for a particular purpose is offered." + EOL + EOL +
"Most conversions of " + sourceLanguage + " source code may require many adjustments to the conversion output since some of the complexity or ambiguity of the original " + sourceLanguage + " code may be unresolved by the converter. Comments may be inserted into the output to indicate some of the adjustments that cannot be handled by the converter; some adjustments may be indicated by the " + targetLanguage + " compiler when attempting to compile the converted code; and testing may reveal that further adjustments are required to achieve the same results as the original " + sourceLanguage + " source code." + EOL + EOL +
"The converter does not delete any of the original " + sourceLanguage + " source code, and LorriVik strongly advises that the original " + sourceLanguage + " source code not be deleted. Any program must be thoroughly tested before relying on it. The user must assume the entire risk of using the program. Any liability of the seller will be limited exclusively to improving the software and making new versions available or refunding the license purchase price. Improvement of the software will be at the discretion of LorriVik." + EOL + EOL +
"Copyright © " + CopyrightInfo.CopyrightYearRange(productName) + " LorriVik, Inc." + EOL;
	}
}
