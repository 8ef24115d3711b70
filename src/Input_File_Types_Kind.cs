	/// <summary>
	/// Tells a sample location, a test location and a file location apart.
	/// </summary>
	internal enum Input_File_Types_Kind
	{
		SampleLocation,
		TestLocation,
		FileLocation
	}
