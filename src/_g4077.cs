/// <summary>
/// Kind of an open block on the main pass's block stack (_g4078). Besides the statement blocks it
/// names the type, member and namespace blocks, which the closing brace handling tells apart.
/// </summary>
internal enum _g4077
{
	UnknownBlock,
	NamespaceBlock,
	ClassBlock,
	StructBlock,
	InterfaceBlock,
	EnumBlock,
	MethodBlock,
	PropertyBlock,
	OperatorBlock,
	IfBlock,
	ElseIfBlock,
	ElseBlock,
	ForBlock,
	ForEachBlock,
	WhileBlock,
	DoWhileBlock,
	SwitchBlock,
	TryBlock,
	CatchBlock,
	FinallyBlock,
	UsingBlock,
	LockBlock,
	FixedBlock,
	CheckedBlock,
	UncheckedBlock
}
