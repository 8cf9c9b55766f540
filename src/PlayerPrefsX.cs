/*
 * Stores arrays and Vector3 values in PlayerPrefs as single strings, joining elements with a
 * separator and splitting them on read. Numeric and bool arrays use '|'. String arrays use a
 * newline or a caller's char. Set methods return false for an empty array or when
 * PlayerPrefs.SetString throws. Get methods return an empty array for a missing key, and the
 * overloads with defaultValue and defaultSize build a filled array instead. A Vector3 is saved as
 * a three-float array.
 */
using System;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX {
	public static bool SetVector3(string key, Vector3 vector) 
	{
		// For example, (1, 2.5, -3) is stored as "1|2.5|-3".
		return SetFloatArray(key, new float[] {vector.x, vector.y, vector.z});
	}
	
	public static Vector3 GetVector3(string key) 
	{
		float[] floatArray = GetFloatArray(key);
		// A missing key or fewer than three stored values gives Vector3.zero, and any extra values
		// are ignored.
		if (floatArray.Length < 3) 
		{
			return Vector3.zero;
		}
		return new Vector3(floatArray[0], floatArray[1], floatArray[2]);
	}
	
	public static bool SetBoolArray(string key, params bool[] boolArray) 
	{
		// Nothing is written for an empty array, so any earlier value under the key stays.
		if (boolArray.Length == 0) 
		{
			return false;
		}
		
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < boolArray.Length - 1; i++) 
		{
			// Separators go only between elements, so {true, false} is stored as "True|False".
			stringBuilder.Append(boolArray[i]).Append("|");
		}
		stringBuilder.Append(boolArray[boolArray.Length - 1]);
		
		try 
		{
			PlayerPrefs.SetString(key, stringBuilder.ToString());
		}
		catch (Exception)
		{
			return false;
		}
		return true;
	}
	
	public static bool[] GetBoolArray(string key) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
			bool[] boolArray = new bool[stringArray.Length];
			for(int i=0; i < stringArray.Length; i++)
			{
				// Convert.ToBoolean accepts only "True" or "False" in any case; any other token,
				// including the single empty one from an empty stored string, throws
				// FormatException.
				boolArray[i] = System.Convert.ToBoolean(stringArray[i]);
			}
			return boolArray;
		}
		return new bool[0];
	}
	
	public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			return GetBoolArray(key);
		}
		
		// With no key, returns defaultSize copies of defaultValue; a negative defaultSize throws
		// when the array is created.
		bool[] defaultArray = new bool[defaultSize];
		for (int i = 0; i < defaultSize; i++) 
		{
			defaultArray[i] = defaultValue;
		}
		return defaultArray;
	}
	
	public static bool SetIntArray(string key, params int[] intArray) 
	{
		if (intArray.Length == 0) 
		{
			return false;
		}
		
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < intArray.Length - 1; i++) 
		{
			stringBuilder.Append(intArray[i]).Append("|");
		}
		stringBuilder.Append(intArray[intArray.Length - 1]);
		
		try 
		{
			PlayerPrefs.SetString(key, stringBuilder.ToString());
		}
		catch (Exception)
		{
			return false;
		}
		return true;
	}
	
	public static int[] GetIntArray(string key) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
			int[] intArray = new int[stringArray.Length];
			for(int i=0; i < stringArray.Length; i++)
			{
				// Throws on a token that is not an integer or is outside int range.
				intArray[i] = System.Convert.ToInt32(stringArray[i]);
			}
			return intArray;
		}
		return new int[0];
	}
	
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			return GetIntArray(key);
		}
		
		int[] defaultArray = new int[defaultSize];
		for (int i = 0; i < defaultSize; i++) 
		{
			defaultArray[i] = defaultValue;
		}
		return defaultArray;
	}
	
	public static bool SetFloatArray(string key, params float[] floatArray) 
	{
		if (floatArray.Length == 0) 
		{
			return false;
		}
		
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < floatArray.Length - 1; i++) 
		{
			// Formatting here and Convert.ToSingle on read both use the current culture, so a
			// value round-trips only under the same culture.
			stringBuilder.Append(floatArray[i]).Append("|");
		}
		stringBuilder.Append(floatArray[floatArray.Length - 1]);
		
		try 
		{
			PlayerPrefs.SetString(key, stringBuilder.ToString());
		}
		catch (Exception)
		{
			return false;
		}
		return true;
	}
	
	public static float[] GetFloatArray(string key) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
			float[] floatArray = new float[stringArray.Length];
			for(int i=0; i < stringArray.Length; i++)
			{
				floatArray[i] = System.Convert.ToSingle(stringArray[i]);
			}
			return floatArray;
		}
		return new float[0];
	}
	
	public static float[] GetFloatArray(string key, float defaultValue, int defaultSize) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			return GetFloatArray(key);
		}
		
		float[] defaultArray = new float[defaultSize];
		for (int i = 0; i < defaultSize; i++) 
		{
			defaultArray[i] = defaultValue;
		}
		return defaultArray;
	}
	
	public static bool SetStringArray(string key, char separator, params string[] stringArray) 
	{
		if (stringArray.Length == 0) 
		{
			return false;
		}
		
		try 
		{
			// An element that contains the separator splits into extra elements on read: with '|',
			// {"a|b"} comes back as {"a", "b"}.
			PlayerPrefs.SetString(key, string.Join(separator.ToString(), stringArray));
		}
		catch (Exception)
		{
			return false;
		}
		return true;
	}
	
	public static bool SetStringArray(string key, params string[] stringArray) 
	{
		if (!SetStringArray(key, "\n"[0], stringArray)) 
		{
			return false;
		}
		return true;
	}
	
	public static string[] GetStringArray(string key, char separator) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			// Split keeps empty entries, so a stored empty string reads back as one empty element,
			// not an empty array.
			return PlayerPrefs.GetString(key).Split(separator);
		}
		return new string[0];
	}
	
	public static string[] GetStringArray(string key) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			return PlayerPrefs.GetString(key).Split("\n"[0]);
		}
		return new string[0];
	}
	
	public static string[] GetStringArray(string key, char separator, string defaultValue, int defaultSize) 
	{
		if (PlayerPrefs.HasKey(key)) 
		{
			return PlayerPrefs.GetString(key).Split(separator);
		}
		
		string[] defaultArray = new string[defaultSize];
		for (int i = 0; i < defaultSize; i++) 
		{
			defaultArray[i] = defaultValue;
		}
		return defaultArray;
	}
	
	public static string[] GetStringArray(string key, string defaultValue, int defaultSize) 
	{
		return GetStringArray(key, "\n"[0], defaultValue, defaultSize);
	}
}
