		/// <summary>
		/// Names the round, square, curly and angle bracket kinds, plus None.
		/// </summary>
		internal enum Bracket_Kind
		{
			Round,
			Square,
			Curly,
			Angle,
			None
		}
