// Stand-in for the small third-party JSON helper the game uses (global JSONObject; no registry serves it):
// a working JSON reader with the members the game calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// A parsed JSON value. An object keeps its values in list with their names in keys; an array keeps
/// its elements in list. The get* readers take a field of an object by name.
/// </summary>
public class JSONObject
{
	public enum Type
	{
		NULL,
		STRING,
		NUMBER,
		OBJECT,
		ARRAY,
		BOOL
	}

	public Type type = Type.NULL;
	public List<JSONObject> list = new List<JSONObject>();
	public List<string> keys = new List<string>();
	public string str = string.Empty;
	public bool b;
	private double m_dNumber;
	private string m_sNumberText = "0";

	private JSONObject()
	{
	}

	/// <summary>
	/// Parses JSON text; throws FormatException on bad text.
	/// </summary>
	public JSONObject(string json)
	{
		int pos = 0;
		JSONObject parsed = ParseValue(json ?? string.Empty, ref pos);
		SkipWhite(json, ref pos);
		if (pos != json.Length)
		{
			throw new FormatException("JSONObject: unexpected text at " + pos);
		}
		CopyFrom(parsed);
	}

	private void CopyFrom(JSONObject o)
	{
		type = o.type;
		list = o.list;
		keys = o.keys;
		str = o.str;
		b = o.b;
		m_dNumber = o.m_dNumber;
		m_sNumberText = o.m_sNumberText;
	}

	#region Values

	/// <summary>
	/// A number's value as a float.
	/// </summary>
	public float f
	{
		get { return (float)m_dNumber; }
	}

	private JSONObject GetField(string key)
	{
		if (type != Type.OBJECT)
		{
			return null;
		}
		int index = keys.IndexOf(key);
		return index >= 0 ? list[index] : null;
	}

	private long AsLong()
	{
		switch (type)
		{
			case Type.NUMBER:
				long l;
				if (long.TryParse(m_sNumberText, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
				{
					return l;
				}
				return (long)m_dNumber;
			case Type.STRING:
				long s;
				if (long.TryParse(str.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out s))
				{
					return s;
				}
				double d;
				if (double.TryParse(str.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				{
					return (long)d;
				}
				return 0;
			case Type.BOOL:
				return b ? 1 : 0;
			default:
				return 0;
		}
	}

	#endregion

	#region Field readers

	/// <summary>
	/// The field's object (or array, or value); null when there is no such field.
	/// </summary>
	public JSONObject getObject(string key)
	{
		return GetField(key);
	}

	/// <summary>
	/// The element at the index of an array (or the index-th value of an object).
	/// </summary>
	public JSONObject getIndex(int index)
	{
		return list[index];
	}

	/// <summary>
	/// The field as text (numbers and booleans as written); null when there is no such field.
	/// </summary>
	public string getString(string key)
	{
		JSONObject o = GetField(key);
		if (o == null)
		{
			return null;
		}
		switch (o.type)
		{
			case Type.STRING:
				return o.str;
			case Type.NUMBER:
				return o.m_sNumberText;
			case Type.BOOL:
				return o.b ? "true" : "false";
			case Type.NULL:
				return null;
			default:
				return o.ToString();
		}
	}

	public long getLong(string key)
	{
		JSONObject o = GetField(key);
		return o == null ? 0 : o.AsLong();
	}

	public int getInteger(string key)
	{
		return (int)getLong(key);
	}

	/// <summary>
	/// A field that may be sent as a number or as a string of digits.
	/// </summary>
	public int getIntOrString(string key)
	{
		return (int)getLong(key);
	}

	public bool getBoolean(string key)
	{
		JSONObject o = GetField(key);
		if (o == null)
		{
			return false;
		}
		switch (o.type)
		{
			case Type.BOOL:
				return o.b;
			case Type.NUMBER:
				return o.m_dNumber != 0;
			case Type.STRING:
				return string.Equals(o.str.Trim(), "true", StringComparison.OrdinalIgnoreCase) || o.str.Trim() == "1";
			default:
				return false;
		}
	}

	#endregion

	#region Parsing

	private static void SkipWhite(string s, ref int pos)
	{
		while (pos < s.Length && char.IsWhiteSpace(s[pos]))
		{
			pos++;
		}
	}

	private static JSONObject ParseValue(string s, ref int pos)
	{
		SkipWhite(s, ref pos);
		if (pos >= s.Length)
		{
			throw new FormatException("JSONObject: unexpected end of text");
		}
		JSONObject o = new JSONObject();
		char c = s[pos];
		if (c == '{')
		{
			o.type = Type.OBJECT;
			pos++;
			SkipWhite(s, ref pos);
			if (pos < s.Length && s[pos] == '}')
			{
				pos++;
				return o;
			}
			while (true)
			{
				SkipWhite(s, ref pos);
				string key = ParseString(s, ref pos);
				SkipWhite(s, ref pos);
				Expect(s, ref pos, ':');
				o.keys.Add(key);
				o.list.Add(ParseValue(s, ref pos));
				SkipWhite(s, ref pos);
				if (pos < s.Length && s[pos] == ',')
				{
					pos++;
					continue;
				}
				Expect(s, ref pos, '}');
				return o;
			}
		}
		if (c == '[')
		{
			o.type = Type.ARRAY;
			pos++;
			SkipWhite(s, ref pos);
			if (pos < s.Length && s[pos] == ']')
			{
				pos++;
				return o;
			}
			while (true)
			{
				o.list.Add(ParseValue(s, ref pos));
				SkipWhite(s, ref pos);
				if (pos < s.Length && s[pos] == ',')
				{
					pos++;
					continue;
				}
				Expect(s, ref pos, ']');
				return o;
			}
		}
		if (c == '"')
		{
			o.type = Type.STRING;
			o.str = ParseString(s, ref pos);
			return o;
		}
		if (Match(s, ref pos, "true"))
		{
			o.type = Type.BOOL;
			o.b = true;
			return o;
		}
		if (Match(s, ref pos, "false"))
		{
			o.type = Type.BOOL;
			return o;
		}
		if (Match(s, ref pos, "null"))
		{
			return o;
		}
		int start = pos;
		while (pos < s.Length && "+-0123456789.eE".IndexOf(s[pos]) >= 0)
		{
			pos++;
		}
		string number = s.Substring(start, pos - start);
		double value;
		if (number.Length == 0 || !double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
		{
			throw new FormatException("JSONObject: bad value at " + start);
		}
		o.type = Type.NUMBER;
		o.m_dNumber = value;
		o.m_sNumberText = number;
		return o;
	}

	private static bool Match(string s, ref int pos, string word)
	{
		if (string.CompareOrdinal(s, pos, word, 0, word.Length) == 0)
		{
			pos += word.Length;
			return true;
		}
		return false;
	}

	private static void Expect(string s, ref int pos, char c)
	{
		if (pos >= s.Length || s[pos] != c)
		{
			throw new FormatException("JSONObject: expected '" + c + "' at " + pos);
		}
		pos++;
	}

	private static string ParseString(string s, ref int pos)
	{
		Expect(s, ref pos, '"');
		StringBuilder sb = new StringBuilder();
		while (pos < s.Length)
		{
			char c = s[pos++];
			if (c == '"')
			{
				return sb.ToString();
			}
			if (c != '\\')
			{
				sb.Append(c);
				continue;
			}
			if (pos >= s.Length)
			{
				break;
			}
			char e = s[pos++];
			switch (e)
			{
				case 'n': sb.Append('\n'); break;
				case 't': sb.Append('\t'); break;
				case 'r': sb.Append('\r'); break;
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'u':
					if (pos + 4 > s.Length)
					{
						throw new FormatException("JSONObject: bad escape at " + pos);
					}
					sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
					pos += 4;
					break;
				default: sb.Append(e); break;
			}
		}
		throw new FormatException("JSONObject: unterminated string");
	}

	#endregion

	/// <summary>
	/// The value written back as compact JSON.
	/// </summary>
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		Write(sb);
		return sb.ToString();
	}

	private void Write(StringBuilder sb)
	{
		switch (type)
		{
			case Type.NULL:
				sb.Append("null");
				break;
			case Type.BOOL:
				sb.Append(b ? "true" : "false");
				break;
			case Type.NUMBER:
				sb.Append(m_sNumberText);
				break;
			case Type.STRING:
				WriteString(sb, str);
				break;
			case Type.ARRAY:
				sb.Append('[');
				for (int k = 0; k < list.Count; k++)
				{
					if (k > 0)
					{
						sb.Append(',');
					}
					list[k].Write(sb);
				}
				sb.Append(']');
				break;
			case Type.OBJECT:
				sb.Append('{');
				for (int k = 0; k < list.Count; k++)
				{
					if (k > 0)
					{
						sb.Append(',');
					}
					WriteString(sb, keys[k]);
					sb.Append(':');
					list[k].Write(sb);
				}
				sb.Append('}');
				break;
		}
	}

	private static void WriteString(StringBuilder sb, string s)
	{
		sb.Append('"');
		foreach (char c in s)
		{
			switch (c)
			{
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				default:
					if (c < ' ')
					{
						sb.Append("\\u").Append(((int)c).ToString("x4"));
					}
					else
					{
						sb.Append(c);
					}
					break;
			}
		}
		sb.Append('"');
	}
}
