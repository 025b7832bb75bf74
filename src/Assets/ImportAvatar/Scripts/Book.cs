/*
 * Keeps one shared instance, created by the first instance() call, holding book settings parsed
 * from a JSON object string. Each initWithJsonString call overwrites every field. A missing or
 * null key gives null, other values are stored as their ToString text, and text that is not a JSON
 * object sets every field to null.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

/**
 * The book the Android app opens, from the JSON it sends with LoadBookMarker
 */
public class Book {

	static Book m_book;

	public string book_id;
	public string prompt_type;
	public string recognition_type;
	public string new_book;
	public string exsit_model;

	public Book()
	{
		
	}

	public static Book instance()
	{
		if (m_book == null)
		{
			m_book = new Book();
		}
		return m_book;
	}
	
	public void initWithJsonString(string jsonString)
	{
		Dictionary<string, object> dict = Json.Deserialize(jsonString) as Dictionary<string, object>;
		if (dict == null)
		{
			dict = new Dictionary<string, object>();
		}
		this.book_id = ReadValue(dict, "book_id");
		this.prompt_type = ReadValue(dict, "prompt_type");
		this.recognition_type = ReadValue(dict, "recognition_type");
		this.new_book = ReadValue(dict, "new_book");
		this.exsit_model = ReadValue(dict, "exsit_model");
	}

	static string ReadValue(Dictionary<string, object> dict, string key)
	{
		object value;
		if (dict.TryGetValue(key, out value) && value != null)
		{
			return value.ToString();
		}
		return null;
	}
}
