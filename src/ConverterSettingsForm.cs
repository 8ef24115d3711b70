/// <summary>
/// Declares the shared enumerations that classify code origin, identifiers, declarations,
/// operators, types, streams, helper classes and conversion notes, plus one small interface that
/// pairs an integer code with text. Each enum takes implicit int values counted from zero in
/// declaration order, so inserting or reordering members renumbers every later member. The zero
/// value, which an unassigned field gets, is always the first member, and in several enums that is
/// not the member named None.
/// </summary>
internal enum CodeOrigin
{
	UserCode,
	CustomAssemblyCode,
	SystemAssemblyCode,
}

/// <summary>
/// None is the last member, with value 4, so default(IdentifierKind) is PrivateField rather than
/// None.
/// </summary>
internal enum IdentifierKind
{
	PrivateField,
	NonPrivateField,
	Method,
	Local,
	None,
}

internal enum NameChangeReason
{
	None,
	MethodSameNameAsChangedMethodName,
}

internal enum HandlerStatementKind
{
	AddHandlerStatement,
	RemoveHandlerStatement,
}

internal enum DeclarationKind
{
	Other,
	AbstractMethodHeader,
	PartialMethodDefinition,
	AutomaticProperty,
	APIDeclaration,
	DelegateDeclaration,
	MethodHeader,
	ClassHeader,
	StructureHeader,
	InterfaceHeader,
	EnumHeader,
	RecordHeader,
	EventDeclaration,
	ExplicitEventHeader,
	FieldDeclaration,
	UsingDirective,
	NamespaceStatement,
}

internal enum LookupScope
{
	TypesIndexersStaticsAndAssemblyBaseClassMembers,
	BaseClasses,
	Members,
	UserBaseClassMembers,
}

internal enum HeaderParseState
{
	HeaderState,
	WaitingForClosingBrace,
}

/// <summary>
/// Public rather than internal because a public static property in the options classes returns it.
/// Their lookup dictionary uses literal strings equal to these member names, so renaming a member
/// means changing that key as well.
/// </summary>
public enum DotNetFrameworkVersion
{
	DotNetFramework,
	DotNetCore,
}

internal enum StandardInterface
{
	Comparable,
	Disposable,
	GenericEnumerable,
	NonGenericEnumerable,
	GenericComparer,
	NonGenericComparer,
	GenericDictionary,
	NonGenericDictionary,
	GenericList,
	NonGenericList,
	GenericCollection,
	NonGenericCollection,
}

/// <summary>
/// Public for the same reason as DotNetFrameworkVersion, and its members are matched by literal
/// name strings in a dictionary in the options classes.
/// </summary>
public enum RegionConversionOption
{
	CommentRegion,
	RemoveRegion,
}

/// <summary>
/// None comes last, at value 10, so the zero value is InputStream.
/// </summary>
internal enum JavaStreamType
{
	InputStream,
	OutputStream,
	FileInputStream,
	FileOutputStream,
	ByteArrayInputStream,
	ByteArrayOutputStream,
	FileReader,
	FileWriter,
	InputStreamReader,
	OutputStreamWriter,
	None,
}

internal enum SampleSource
{
	SampleLocation,
	FileLocation,
}

public enum NamingConvention
{
	LowerCamelCase,
	UpperCamelCase,
	SnakeCase,
	AllCaps,
	None,
}

internal enum UnsignedTypeKind
{
	NotApplicable,
	UnsignedByte,
	UnsignedShort,
	UnsignedInt,
	UnsignedLong,
}

public enum CommentCategory
{
	Note,
	Warning,
	ToDo,
}

internal enum BracketType
{
	Round,
	Square,
	Curly,
	Angle,
	None,
}

/// <summary>
/// Members run from UnaryOps at 0 to None at 10 in declaration order. Inserting a level shifts
/// every later value, and None sits at the top of the range rather than at zero.
/// </summary>
internal enum OperatorPrecedence
{
	UnaryOps,
	MultiplicativeOrHigher,
	VBIntegerDivisionOrHigher,
	VBModulusOrHigher,
	AdditiveOrHigher,
	BitShiftsOrHigher,
	RelationalOrHigher,
	EqualityOrHigher,
	BitwiseOrHigher,
	LogicalOrHigher,
	None,
}

internal enum BlockType
{
	NoBlock,
	IfBlock,
	ElseIfBlock,
	ForBlock,
	WhileBlock,
	DoWhileBlock,
	SwitchBlock,
	OtherBlock,
}

internal enum MemberCategory
{
	None,
	Fields,
	Methods,
	Properties,
}

public enum BuiltInType
{
	None,
	Int,
	Long,
	Short,
	Byte,
	SByte,
	Double,
	Float,
	Decimal,
	Char,
	String,
	Boolean,
	UnsignedInt,
	UnsignedLong,
	UnsignedShort,
	IntPtr,
	UIntPtr,
	Date,
	Object,
}

/// <summary>
/// None is last, at value 3, so the zero value is ArrayObjectType.
/// </summary>
internal enum IndexedTypeKind
{
	ArrayObjectType,
	GenericTypeWithIndexer,
	NonGenericTypeWithIndexer,
	None,
}

public enum CodeLanguage
{
	VBCode,
	CPlusCode,
	JavaCode,
	CSharpCode,
	PythonCode,
	FooCode,
}

/// <summary>
/// Both members are get-only, so an implementer needs only getters. Nothing here ties a Code to a
/// Text or requires either one to be unique.
/// </summary>
internal interface ICodedItem
{
	int Code
	{
		get;
	}
	string Text
	{
		get;
	}
}

/// <summary>
/// Values count up from InvalidSyntax at 0 in declaration order. A member inserted in the middle
/// renumbers all that follow it, while one added at the end leaves existing values unchanged.
/// </summary>
public enum ConversionNote
{
	InvalidSyntax,
	StringCompareNotConverted,
	StringComparisonTypeNotConverted,
	NoEquivalentToLINQQuerySyntax,
	CouldNotConfirmAliasAsNamespaceOrType,
	ListSortNotConverted,
	StackIndexing,
	OperatorOverloadNotConverted,
	InterfaceMethodsWillNeedAdjustment,
	PartialMethods,
	NoUserDefinedValueTypes,
	IteratorsOnlyConvertedWithinLoopContexts,
	NoJavaConcurrentHashMapMethodEquivalent,
	NoJavaTwoArgumentVersionOfRandomNextInt,
	ListEqualsNotIdenticalToSequenceEqual,
	ArrayEqualsNotIdenticalToSequenceEqual,
	StreamReaderConstructorNotIdentical,
	StreamWriterConstructorNotIdentical,
	StreamAmbiguous,
	FileStreamAmbiguous,
	FileModeAmbiguous,
	MemoryStreamAmbiguous,
	NoEquivalentToGetLowerBound,
	NoIgnoreCaseParameterForEnumValueOf,
	UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral,
	FormatSpecifierIsNotConverted,
	MainMethodReturnsInteger,
	ArithmeticOperationInvolvingNullableTypeInstances,
	BitwiseOperationInvolvingNullableTypeInstances,
	InstantiationOfArrayOfGenericTypeParamConverted,
	UnsignedTypeConverted,
	RightShiftReplaced,
	RightShiftNotReplaced,
	KeywordSoChangeName,
	NoPreprocessor,
	FollowingPackageShouldBeSavedToSeparateFile,
	IsOperatorUnsupportedPattern,
	ExpressionLambdaAttributes,
	LambdaReturnType,
	RecordsNotConverted,
	WithExpressions,
	NullForgivingOperator,
	SwitchOnTuplePattern,
	NullableReferenceType,
	DeconstructionDeclarations,
	DeconstructionAssignments,
	ThrowExpression,
	RefReturnLocalOrMethodCall,
	LocalFunction,
	CaseTypePattern,
	CasePositionalPattern,
	IsOperatorPatternVariable,
	ReadOnlyStruct,
	RefStruct,
	CSharpUnsafeCode,
	CoalesceOperator,
	NoEquivalentToChecked,
	NoEquivalentToUnchecked,
	MethodNameConflictsWithOtherMethodName,
	NoGoto,
	NoEquivalentToShadows,
	CallsToPostIncrementAndPostIncrementInControlStatements,
	SwitchExpressionNotConverted,
	StaticLambda,
	ComparisonInvolvingNullableTypeInstances,
	NoEquivalentToReadOnlyStructMembers,
	PrivateProtectedAccess,
	TupleVariable,
	TupleReturningMethod,
	GenericCovarianceContravariance,
	NoEquivalentToAwait,
	NoEquivalentToAsync,
	MultipleUsesOfIncrementOrDecrementOperatorsOnProperties,
	IncrementOrDecrementOperatorsOnPropertiesWithinControlStatements,
	CatchFilter,
	NativeSizeInteger,
	ImplicitTyping,
	EventCannotBeConvertedToJava,
	ConstructorDeclaredOutsideOfType,
	ArgListKeyword,
	DynamicKeyword,
	OverloadedMethodsCreated,
	NamespaceAliases,
	TypeAliases,
	UsingBlock,
	CouldNotResolveNamedParameters,
	NoEquivalentToFixedBlocks,
	NoEquivalentToExternAlias,
	FixedSizeBuffers,
	NoEquivalentToSizeOf,
	SwitchConvertedToIfElse,
	EventWireups,
	StackAlloc,
	YieldKeyword,
	NoCheckedBlocks,
	NoUncheckedBlocks,
}

internal enum HelperClass
{
	None,
	ArrayHelper,
	SystemEventHandler,
	SystemEventArgs,
	RefObject,
	OutObject,
	ListHelper,
	IntegerLists,
	ByteLists,
	ShortLists,
	LongLists,
	FloatLists,
	DoubleLists,
	BooleanLists,
	CharacterLists,
	DateHelper,
	EnumHelper,
	StringHelper,
	TryParseHelper,
	EventSimulation,
	FloatingPointToIntegerHelper,
}

/// <summary>
/// Apart from OpNotConverted, which comes last, the members are in alphabetical order, so their
/// values follow name order rather than operator precedence. The zero value is OpAddition.
/// </summary>
internal enum OperatorKind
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
	OpNotConverted,
}
