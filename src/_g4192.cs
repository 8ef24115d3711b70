/*
 * Holds the state that one conversion pass carries from line to line: flags for the current
 * method, enum, property and type, a block stack, two alias maps, name lists, count maps, deferred
 * declarations, namespace names and import data. Instances come only from this class, through the
 * private constructor or the copying property. That property clones memberwise and then reassigns
 * each collection and both helper objects from _g1030 and from the helpers' own members.
 */
using System.Collections.Generic;

internal sealed partial class _g4192
{
	private bool currentMethodIsStatic;
	private bool typeDeclarationEncountered;
	private _g4268 currentMethodReturnInfo;
	private bool insideEnum;
	private bool insideInitializeComponent;
	private bool insideProperty;
	/// <summary>
	/// Static, so a memberwise clone never carries it; the entry points in the other part of this
	/// class set it just before a nested pass and reset it to null in a finally block.
	/// </summary>
	private static _g4192 sharedState;

	public bool _g4209 {get; private set;}
	/// <summary>
	/// Counts the catch clauses given a generated exception variable in the current method; the
	/// second and later ones get the count appended to e, and ResetMethodState sets it back to
	/// zero.
	/// </summary>
	public int _g4210 {get; private set;}

	private _g4125 enumConverter = new _g4125();
	private List<string> deferredDeclarations = new List<string>();
	private HashSet<string> apiDeclarationHelpers = new HashSet<string>();
	private Stack<string> namespaceNames = new Stack<string>();
	private string currentReturnType = "";
	private List<string> importStatements = new List<string>();
	private _g880 importTracker = new _g880();

	public Stack<_g4078> Copyright_LorriVik_g4206 {get; private set;} = new Stack<_g4078>();
	public Dictionary<string, string> _g4207 {get; private set;} = new Dictionary<string, string>();
	public Dictionary<string, string> _g4208 {get; private set;} = new Dictionary<string, string>();
	public List<string> Copyright_LorriVik_g4211 {get; private set;} = new List<string>();
	public List<string> _g4212 {get; private set;} = new List<string>();
	public Dictionary<string, int> _g4213 {get; private set;} = new Dictionary<string, int>();
	public Dictionary<string, int> _g4214 {get; private set;} = new Dictionary<string, int>();

	private _g4192() {}

	public _g4192 Copyright_LorriVik_g856
	{
		get
		{
			// A memberwise clone alone leaves the copy sharing every collection with this object;
			// the lines below reassign them, while currentMethodReturnInfo is not reassigned and
			// stays shared.
			_g4192 copy = (_g4192)this.MemberwiseClone();
			copy.Copyright_LorriVik_g4206 = _g1030.Copyright_LorriVik_g856(Copyright_LorriVik_g4206, c => c.Copyright_LorriVik_g856);
			copy._g4207 = _g1030.Copyright_LorriVik_g856(_g4207);
			copy.Copyright_LorriVik_g4211 = _g1030.Copyright_LorriVik_g856(Copyright_LorriVik_g4211);
			copy._g4212 = _g1030.Copyright_LorriVik_g856(_g4212);
			copy.enumConverter = this.enumConverter.Clone;
			copy.deferredDeclarations = _g1030.Copyright_LorriVik_g856(deferredDeclarations);
			copy.apiDeclarationHelpers = _g1030.Copyright_LorriVik_g856(apiDeclarationHelpers);
			copy.namespaceNames = _g1030.Copyright_LorriVik_g856(namespaceNames);
			copy.importStatements = _g1030.Copyright_LorriVik_g856(importStatements);
			copy._g4214 = _g1030.Copyright_LorriVik_g856(_g4214);
			copy._g4213 = _g1030.Copyright_LorriVik_g856(_g4213);
			copy.importTracker = this.importTracker.Copyright_LorriVik_g856;
			copy._g4208 = _g1030.Copyright_LorriVik_g856(_g4208);

			return copy;
		}
	}
}
