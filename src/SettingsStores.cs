// The settings store under the other names the program calls it by. All of them read and write
// the one TorbeLio store, so a value saved under a key through one name is read back through any
// other.

/// <summary>The store as the developer settings (DevSettings) call it.</summary>
internal static class DorbevoSettings
{
	public static string Get_String(string key, string defaultValue) => TorbeLio.LoadString(key, defaultValue);

	public static void Set_String(string key, string value) => TorbeLio.SaveString(key, value);

	public static int Get_Int(string key, int defaultValue) => TorbeLio.LoadInt(key, defaultValue);

	public static void Set_Int(string key, int value) => TorbeLio.SaveInt(key, value);

	public static bool Get_Bool(string key, bool defaultValue) => TorbeLio.LoadBool(key, defaultValue);

	public static void Set_Bool(string key, bool value) => TorbeLio.SaveBool(key, value);
}

/// <summary>The store as the diagnostics switches (ReportProcess) call it.</summary>
internal static class UserSettings
{
	public static bool GetBool(string key, bool defaultValue) => TorbeLio.LoadBool(key, defaultValue);

	public static void SetBool(string key, bool value) => TorbeLio.SaveBool(key, value);
}

/// <summary>Application settings read by the conversion commands.</summary>
internal static class AppSettings
{
	/// <summary>
	/// On: after a project, folder, group or file-list conversion the results are also saved to
	/// the same directory. Off until the user turns it on.
	/// </summary>
	private const string EnableAutoSave_Key = "enable_auto_save";
	public static bool enableAutoSave
	{
		get => TorbeLio.LoadBool(EnableAutoSave_Key, false);
		set => TorbeLio.SaveBool(EnableAutoSave_Key, value);
	}
}
