/*
 * Looks up one ini value by scanning the file line by line and tracking whether the latest section
 * header matches.
 */
using System;
using System.IO;

namespace SelsaVio.DBProcess
{
    /// <summary>Reads values from an ini file ([section] then key=value lines).</summary>
    public class IniFileHelper
    {
        /// <summary>
        /// Section and key match regardless of case and surrounding spaces, and the first match
        /// wins. A missing file or key gives defaultValue. Example: "[DBconnection]" followed by "
        /// DBName = a.mdb " gives "a.mdb".
        /// </summary>
        public static string ReadValue(string section, string key, string iniPath, string defaultValue)
        {
            if (!File.Exists(iniPath)) return defaultValue;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(iniPath))
            {
                string line = raw.Trim();
                // Each header sets inSection anew, so keys under any other section are skipped.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.Contains("=") &&
                         string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }
    }
}
