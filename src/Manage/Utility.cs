/*
 * Loads StringTBL once into an id-to-text map, and duplicate ids make that load throw. GetString
 * throws for an unknown id, and GetStringFormat fills the text's placeholders with args.
 */
using System.Collections.Generic;
using System.Linq;

namespace Manage
{
    public class Utility
    {
        private static readonly Dictionary<int, string> strings = TableUtil.Load<StringData>("StringTBL").ToDictionary(data => data.id, data => data.text);

        public static string GetString(int id)
        {
            return strings[id];
        }

        public static string GetStringFormat(int id, params object[] args)
        {
            return string.Format(GetString(id), args);
        }
    }
}
