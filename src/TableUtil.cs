/*
 * Parses a tab-separated text table: the first line names public fields of T, and each later
 * non-empty line becomes one T, with enum fields parsed by name and other fields converted to
 * their type.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class TableUtil
{
    public static List<T> Load<T>(string tableName) where T : new()
    {
        List<T> datas = new List<T>();
        // Carriage returns are removed first, so files with CRLF line endings split the same as LF
        // files.
        string[] lines = Resources.Load<TextAsset>("Table/" + tableName).text.Replace("\r", "").Split('\n');
        string[] fieldNames = lines[0].Split('\t');
        for (int i = 1; i < lines.Length; ++i)
        {
            if (0 == lines[i].Length)
            {
                continue;
            }

            string[] values = lines[i].Split('\t');
            T data = new T();
            for (int k = 0; k < fieldNames.Length; ++k)
            {
                FieldInfo field = typeof(T).GetField(fieldNames[k]);
                // A header that names no field of T, or a row with fewer cells than headers,
                // throws. With header id and text and the row 7 and Hi, id becomes 7 and text
                // becomes Hi.
                field.SetValue(data, field.FieldType.IsEnum ? System.Enum.Parse(field.FieldType, values[k]) : System.Convert.ChangeType(values[k], field.FieldType));
            }
            datas.Add(data);
        }
        return datas;
    }
}
