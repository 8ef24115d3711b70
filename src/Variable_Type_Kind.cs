	/// <summary>
	/// Names the source language each kind of code is written in.
	/// </summary>
	public enum Variable_Type_Kind
	{
		VBCode,
		CPlusCode,
		JavaCode,
		CSharpCode,
		PythonCode,
		FooCode
	}
