// Stand-in for the Easy Save 2 (ES2) library: the id "file?tag=name" stores the value under name in a JSON file called file,
// in Engine.SaveFolder; an id without "?tag=" uses the tag "". Other parameters are ignored and nothing is encrypted.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

public static class ES2
{
	static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true, Converters = { new Vector3Converter() } };

	static string Parse(string id, out string tag)
	{
		tag = "";
		int q = id.IndexOf('?');
		if (q < 0) return Path.Combine(Engine.SaveFolder, id);
		foreach (string part in id.Substring(q + 1).Split('&'))
			if (part.StartsWith("tag=")) tag = part.Substring(4);
		return Path.Combine(Engine.SaveFolder, id.Substring(0, q));
	}

	static Dictionary<string, JsonElement> Read(string path)
	{
		if (!File.Exists(path)) return new Dictionary<string, JsonElement>();
		return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path));
	}

	public static void Save<T>(T value, string id)
	{
		string tag;
		string path = Parse(id, out tag);
		Dictionary<string, JsonElement> data = Read(path);
		data[tag] = JsonSerializer.SerializeToElement(value, options);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, JsonSerializer.Serialize(data, options));
	}

	public static T Load<T>(string id)
	{
		string tag;
		JsonElement e;
		if (!Read(Parse(id, out tag)).TryGetValue(tag, out e)) throw new KeyNotFoundException("ES2: nothing saved as " + id);
		return e.Deserialize<T>(options);
	}

	public static bool Exists(string id)
	{
		string tag;
		return Read(Parse(id, out tag)).ContainsKey(tag);
	}

	// Vector3 is written as its x, y and z only.
	class Vector3Converter : JsonConverter<Vector3>
	{
		public override Vector3 Read(ref Utf8JsonReader reader, System.Type type, JsonSerializerOptions o)
		{
			float[] v = JsonSerializer.Deserialize<float[]>(ref reader, o);
			return new Vector3(v[0], v[1], v[2]);
		}
		public override void Write(Utf8JsonWriter writer, Vector3 v, JsonSerializerOptions o)
		{
			JsonSerializer.Serialize(writer, new[] { v.x, v.y, v.z }, o);
		}
	}
}
