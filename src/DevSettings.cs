/// <summary>
/// Thin typed wrapper over DorbevoSettings: each property maps to one fixed key string, so
/// renaming a key constant's text orphans any value already stored under the old key.
/// </summary>
public static class DevSettings
{
	#region Last Directories
	
	/// <summary>
	/// Key text is not derived from the property name: Last_Options_Folder uses the lower-cased
	/// "Last options folder", so the property can be renamed but this string must stay exactly as
	/// written.
	/// </summary>
	private const string _Last_Save_Snippet_Dir_ = "Last Save Snippet Dir";
	public static string Last_Save_Snippet_Dir
	{
		// Each getter reads through to DorbevoSettings on every access, with nothing cached here,
		// and hands "" to Get_String as the fallback argument.
		get { return DorbevoSettings.Get_String(_Last_Save_Snippet_Dir_, ""); }
		// Setters forward the value unchecked, including null or relative paths.
		set { DorbevoSettings.Set_String(_Last_Save_Snippet_Dir_, value); }
	}
		
	private const string _Last_Insert_File_Dir_ = "Last Insert File Dir";
	public static string Last_Insert_File_Dir
	{
		get { return DorbevoSettings.Get_String(_Last_Insert_File_Dir_, ""); }
		set { DorbevoSettings.Set_String(_Last_Insert_File_Dir_, value); }
	}

	private const string _Last_Options_folder_ = "Last options folder";
	public static string Last_Options_Folder
	{
		get { return DorbevoSettings.Get_String(_Last_Options_folder_, ""); }
		set { DorbevoSettings.Set_String(_Last_Options_folder_, value); }
	}

	private const string _Last_Source_Folder_ = "Last Source Folder";
	public static string Last_Source_Folder
	{
		get { return DorbevoSettings.Get_String(_Last_Source_Folder_, ""); }
		set { DorbevoSettings.Set_String(_Last_Source_Folder_, value); }
	}

	private const string _Last_Target_Folder_ = "Last Target Folder";
	public static string Last_Target_Folder
	{
		get { return DorbevoSettings.Get_String(_Last_Target_Folder_, ""); }
		set { DorbevoSettings.Set_String(_Last_Target_Folder_, value); }
	}

	/// <summary>
	/// This key's text also differs in casing from its property name, so it follows the same rule
	/// as the options folder key.
	/// </summary>
	private const string _Last_source_project_folder_ = "Last source project folder";
	public static string Last_Source_Project_Folder
	{
		get { return DorbevoSettings.Get_String(_Last_source_project_folder_, ""); }
		set { DorbevoSettings.Set_String(_Last_source_project_folder_, value); }
	}

	#endregion

	#region History Panel Settings

	private const string PREFERRED_HISTORY_SORT_COLUMN = "Preferred history sort column";
	public static int Preferred_History_Sort_Column
	{
		// The stored index is returned without any range check, so callers must confirm it fits
		// the current column count; 0 is the fallback passed to Get_Int.
		get { return DorbevoSettings.Get_Int(PREFERRED_HISTORY_SORT_COLUMN, 0); }
		set { DorbevoSettings.Set_Int(PREFERRED_HISTORY_SORT_COLUMN, value); }
	}

	private const string PREFER_HISTORY_SORT_DESCENDING = "Prefer history sort descending";
	public static bool Prefer_History_Sort_Descending
	{
		// false is the fallback passed to Get_Bool; nothing ties this flag to the sort column, so
		// the two settings are saved and read independently.
		get { return DorbevoSettings.Get_Bool(PREFER_HISTORY_SORT_DESCENDING, false); }
		set { DorbevoSettings.Set_Bool(PREFER_HISTORY_SORT_DESCENDING, value); }
	}

	#endregion

}
