		/// <summary>
		/// Orders operator precedence levels from unary operators down to bitwise and logical
		/// operators; members count up from zero in declared order.
		/// </summary>
		internal enum Operator_Precedence_Kind
		{
			UnaryOps,
			MultiplicativeOrHigher,
			VBIntegerDivisionOrHigher,
			VBModulusOrHigher,
			AdditiveOrHigher,
			BitShiftsOrHigher,
			RelationalOrHigher,
			EqualityOrHigher,
			BitwiseAndLogicalOrHigher,
			None
		}
