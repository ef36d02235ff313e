// PlayerPrefsX: a small working replacement that keeps bools in PlayerPrefs as the ints 1 and 0.
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string key) => PlayerPrefs.GetInt(key) == 1;
	public static bool GetBool(string key, bool defaultValue) => PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	public static void SetBool(string key, bool value) => PlayerPrefs.SetInt(key, value ? 1 : 0);
}
