// Small working replacement for the JSONObject parser: objects give keys and list, strings give str,
// other values their text. The parsing is handed on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject {
	public string str;
	public List<JSONObject> list = new List<JSONObject> ();
	public List<string> keys = new List<string> ();

	public JSONObject (string text) : this (JsonDocument.Parse (text).RootElement) {}

	JSONObject (JsonElement e) {
		if (e.ValueKind == JsonValueKind.Object) {
			foreach (JsonProperty p in e.EnumerateObject ()) {
				keys.Add (p.Name);
				list.Add (new JSONObject (p.Value));
			}
		} else if (e.ValueKind == JsonValueKind.Array) {
			foreach (JsonElement item in e.EnumerateArray ()) {
				list.Add (new JSONObject (item));
			}
		} else {
			str = e.ValueKind == JsonValueKind.String ? e.GetString () : e.GetRawText ();
		}
	}

	public JSONObject GetField (string name) {
		int i = keys.IndexOf (name);
		return i < 0 ? null : list [i];
	}
}
