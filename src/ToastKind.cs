	/// <summary>
	/// Sets the kind of toast shown: a note, a warning or a task.
	/// </summary>
	public enum ToastKind
	{
		Note,
		Warning,
		Task
	}
