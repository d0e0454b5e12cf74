// Stand-in for the outside JSON helper (MiniJSON and its MiniJsonExtensions) that src/ calls. It hands
// the parsing and writing on to LitJson: a JSON object comes back as a Hashtable, an array as an
// ArrayList, and strings, numbers, booleans and null as themselves. Text that is not JSON decodes
// to null.
using System;
using System.Collections;
using LitJson;

public class MiniJSON
{
    public static object jsonDecode(string json)
    {
        try
        {
            return toObject(JsonMapper.ToObject(json));
        }
        catch (Exception)
        {
            return null;
        }
    }

    // Returns null when the value holds something JSON can't.
    public static string jsonEncode(object json)
    {
        try
        {
            JsonWriter writer = new JsonWriter();
            write(writer, json);
            return writer.ToString();
        }
        catch (Exception)
        {
            return null;
        }
    }

    static object toObject(JsonData data)
    {
        if (data == null)
            return null;
        if (data.IsObject)
        {
            Hashtable table = new Hashtable();
            foreach (string key in data.Keys)
                table[key] = toObject(data[key]);
            return table;
        }
        if (data.IsArray)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < data.Count; i++)
                list.Add(toObject(data[i]));
            return list;
        }
        if (data.IsString)
            return (string)data;
        if (data.IsInt)
            return (int)data;
        if (data.IsLong)
            return (long)data;
        if (data.IsDouble)
            return (double)data;
        if (data.IsBoolean)
            return (bool)data;
        return null;
    }

    static void write(JsonWriter writer, object value)
    {
        if (value == null || value is string)
            writer.Write((string)value);
        else if (value is bool)
            writer.Write((bool)value);
        else if (value is IDictionary)
        {
            writer.WriteObjectStart();
            foreach (DictionaryEntry entry in (IDictionary)value)
            {
                writer.WritePropertyName(entry.Key.ToString());
                write(writer, entry.Value);
            }
            writer.WriteObjectEnd();
        }
        else if (value is IList)
        {
            writer.WriteArrayStart();
            foreach (object item in (IList)value)
                write(writer, item);
            writer.WriteArrayEnd();
        }
        else if (value is int || value is long || value is short || value is byte)
            writer.Write(Convert.ToInt64(value));
        else
            writer.Write(Convert.ToDouble(value));
    }
}

public static class MiniJsonExtensions
{
    public static Hashtable hashtableFromJson(this string json)
    {
        return MiniJSON.jsonDecode(json) as Hashtable;
    }

    public static string toJson(this Hashtable obj)
    {
        return MiniJSON.jsonEncode(obj);
    }
}
