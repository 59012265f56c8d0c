using System.Collections.Generic;
using System.Linq;

namespace CommonClass
{
    public class Tools
    {
        /// <summary>The values as a list for SQL "in (...)": "'a','b'".</summary>
        public static string UnionString(List<string> values)
        {
            return string.Join(",", values.Select(v => T11.QuotedStr(v)));
        }
    }
}
