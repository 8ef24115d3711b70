	/// <summary>
	/// Names each operator kind, from arithmetic, bitwise and shift operators through comparisons,
	/// increment, decrement, negation and casts, with OpNotConverted as the fallback.
	/// </summary>
	internal enum Unary_Operator_Kind
	{
		OpAddition,
		OpBitwiseAnd,
		OpBitwiseOr,
		OpDecrement,
		OpDivision,
		OpEquality,
		OpExclusiveOr,
		OpExplicitCast,
		OpGreaterThan,
		OpGreaterThanOrEqual,
		OpIncrement,
		OpInequality,
		OpLeftShift,
		OpLessThan,
		OpLessThanOrEqual,
		OpLogicalNot,
		OpModulus,
		OpMultiply,
		OpOnesComplement,
		OpRightShift,
		OpSubtraction,
		OpUnaryNegation,
		OpUnaryPlus,
		OpNotConverted
	}
