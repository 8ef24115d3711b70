using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The program's persistent key/value settings store. Every value is kept as text under its key in
/// one file in the user's application-data folder, written again on each change, so a choice
/// survives a restart. Enums are stored by member name.
/// </summary>
public static class TorbeLio
{
	private static Dictionary<string, string> values;

	/// <summary>
	/// The settings file. Tests and a second installation may point it elsewhere; setting it
	/// drops what was read from the previous file.
	/// </summary>
	public static string SettingsFile
	{
		get
		{
			if (settingsFile == null)
				settingsFile = Path.Combine(App.DataFolder, "settings.txt");
			return settingsFile;
		}
		set
		{
			settingsFile = value;
			values = null;
		}
	}
	private static string settingsFile;

	private static Dictionary<string, string> Values
	{
		get
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(SettingsFile))
				{
					foreach (string line in File.ReadAllLines(SettingsFile, Encoding.UTF8))
					{
						int separator = line.IndexOf('=');
						if (separator > 0)
							values[Unescape(line.Substring(0, separator))] = Unescape(line.Substring(separator + 1));
					}
				}
			}
			return values;
		}
	}

	public static bool LoadBool(string key, bool defaultValue)
	{
		return Values.TryGetValue(key, out string text) && bool.TryParse(text, out bool value) ? value : defaultValue;
	}

	public static void SaveBool(string key, bool value)
	{
		Save(key, value.ToString());
	}

	public static int LoadInt(string key, int defaultValue)
	{
		return Values.TryGetValue(key, out string text) && int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
	}

	public static void SaveInt(string key, int value)
	{
		Save(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
	}

	public static string LoadString(string key, string defaultValue)
	{
		return Values.TryGetValue(key, out string text) ? text : defaultValue;
	}

	public static void SaveString(string key, string value)
	{
		Save(key, value ?? "");
	}

	/// <summary>
	/// The stored name, or else the default name, is looked up in the caller's name table.
	/// </summary>
	public static T LoadEnum<T>(string key, string defaultName, Dictionary<string, T> namedValues)
	{
		if (Values.TryGetValue(key, out string name) && namedValues.TryGetValue(name, out T value))
			return value;
		return namedValues[defaultName];
	}

	public static void SaveEnum<T>(string key, T value) where T : struct
	{
		Save(key, value.ToString());
	}

	public static void Delete(string key)
	{
		if (Values.Remove(key))
			Write();
	}

	private static void Save(string key, string text)
	{
		Values[key] = text;
		Write();
	}

	private static void Write()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(SettingsFile)));
		StringBuilder contents = new StringBuilder();
		foreach (KeyValuePair<string, string> entry in Values)
			contents.Append(Escape(entry.Key)).Append('=').Append(Escape(entry.Value)).Append('\n');
		File.WriteAllText(SettingsFile, contents.ToString(), Encoding.UTF8);
	}

	// Keys and values stay on one line: backslash, line breaks and '=' are escaped.
	private static string Escape(string text)
	{
		return text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("=", "\\e");
	}

	private static string Unescape(string text)
	{
		StringBuilder result = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			if (text[i] == '\\' && i + 1 < text.Length)
			{
				i++;
				result.Append(text[i] == 'r' ? '\r' : text[i] == 'n' ? '\n' : text[i] == 'e' ? '=' : text[i]);
			}
			else
				result.Append(text[i]);
		}
		return result.ToString();
	}
}
