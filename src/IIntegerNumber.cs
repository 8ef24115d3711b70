	/// <summary>
	/// Gives an integer number's bit count and the signed type its unsigned value needs.
	/// </summary>
	internal interface IIntegerNumber
	{
		int NumberOfBits { get; }
		string SignedTypeNeededForUnsignedValue { get; }
	}
