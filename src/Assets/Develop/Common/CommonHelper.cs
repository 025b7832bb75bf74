/*
 * Static helpers for Unity scripts. They copy the properties a component type declares beyond its
 * base type onto a newly added component, and check arrays for null or empty. They also turn a
 * texture into a sprite, check a WWW for errors, count string length with wide characters counted
 * double, and XOR the start of a byte buffer in place. The property copy has two steps:
 * GetCustomProperties filters a type's public properties against its base type by name through
 * containProperty, then AddComponent reads each remaining property from the source and writes it
 * onto the new component.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using UnityEngine;
using UnityEngine.UI;

public static class CommonHelper
{
	/// <summary>
	/// Matches by name only, so a property that a derived type redeclares with the same name counts
	/// as inherited and is left out.
	/// </summary>
	private static bool containProperty(PropertyInfo info, PropertyInfo[] infos)
	{
		for(int i=0; i<infos.Length; i++)
		{
			if(info.Name == infos[i].Name)
				return true;
		}

		return false;
	}
	private static PropertyInfo[] GetCustomProperties<T>(T item)
	{
		if(item.GetType().BaseType == null)
			return null;

		PropertyInfo[] allProperty = item.GetType().GetProperties();
		PropertyInfo[] baseProperrty = item.GetType().BaseType.GetProperties();
		List<PropertyInfo> resultProperty = new List<PropertyInfo>();

		for(int i=0; i<allProperty.Length; i++)
		{
			if(!containProperty(allProperty[i], baseProperrty))
				resultProperty.Add(allProperty[i]);
		}

		return resultProperty.ToArray();
	}
	public static void AddComponent<T> (T item, GameObject gObject) where T : Component
	{
		PropertyInfo[] resultInfos = GetCustomProperties<T>(item);
		T comp = gObject.AddComponent<T>();
		PropertyInfo[] compProperty = GetCustomProperties<T>(comp);
		
		for(int i=0; i<compProperty.Length; i++)
		{
			// Properties that cannot be both read and written are skipped, since a value is read
			// from the source and written to the new component.
			if(!compProperty[i].CanRead || !compProperty[i].CanWrite)
				continue;
			object temp = compProperty[i].GetValue(item, null);
			compProperty[i].SetValue(comp, temp, null);
		}
	}

	public static bool IsArrayEmpty<T>(T[] array, bool InCludeLengthIs0 = true)
	{
		if(array == null)
			return true;
		
		if(InCludeLengthIs0 && array.Length == 0)
			return true;
		
		return false;
	}

	/// <summary>
	/// 将Texture2D转换成Sprite
	/// </summary>
	/// <param name="tex"></param>
	/// <returns></returns>
	public static Sprite TexToSprite(Texture2D tex)
	{
        Sprite sp = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
		return sp;
	}

	public static bool IsWWWCorrect(WWW www, string errorInfo = "Error")
	{
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.LogError(errorInfo + www.error);
			return false;
		}

		return true;
	}
	
	/// <summary>
	///     获取字符串长度
	/// </summary>
	/// <param name="text"></param>
	/// <returns></returns>
	public static int GetStringLength(string text)
	{
		// Each char above 128 counts as two and every other char as one, so "ab中" gives 1 + 1 + 2
		// = 4.
		int len = 0;
		
		for (int i = 0; i < text.Length; i++)
		{
			if (text[i] > 128)
			{
				len++;
			}
			len++;
		}
		
		return len;
	}
	
	/// <summary>
	/// 解密加密
	/// </summary>
	public static void DeEnCodeAssetBD(ref byte[] bytes)
	{
        Debug.Log("DeEnCodeAssetBundle");
		string headkey = "ASSET_KEY_PLACEHOLDER";
		// Only the first min(key length, bytes.Length) bytes change. XOR with the same key twice
		// restores them, so one call encrypts and a second call decrypts.
		for (int i = 0; i < headkey.Length; i++)
		{
			if (i < bytes.Length)
			{
				bytes[i] ^= (byte)headkey[i];
			}
		}
	}
}
