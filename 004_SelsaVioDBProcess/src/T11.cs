using System;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Text;

namespace CommonClass
{
    /// <summary>
    /// Conversions, SQL text helpers and the log shared by the data layer. The As...F conversions
    /// take any value read from a DataRow and give the type's empty value for null or DBNull.
    /// </summary>
    public static class T11
    {
        /// <summary>The message of the last statement the database refused.</summary>
        public static string ErrorException = "";
        /// <summary>The default ini file: [DBconnection] DBName, strConn, IsSQL, ServerName, ...</summary>
        public static string Defaultinipath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Default.ini");

        public static int AsIntegerF(this object value)
        {
            if (value == null || value is DBNull) return 0;
            if (value is Enum) return Convert.ToInt32(value);
            if (value is bool) return (bool)value ? 1 : 0;
            double d;
            if (double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return (int)Math.Round(d);
            return 0;
        }

        public static string AsstringF(this object value)
        {
            if (value == null || value is DBNull) return "";
            return Convert.ToString(value);
        }

        public static decimal AscurrencyF(object value)
        {
            if (value == null || value is DBNull) return 0;
            decimal d;
            if (decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        public static bool AsBooleanF(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool) return (bool)value;
            bool b;
            if (bool.TryParse(Convert.ToString(value).Trim(), out b)) return b;
            return AscurrencyF(value) != 0;
        }

        public static string IntAsStrF(object value)
        {
            return AsIntegerF(value).ToString(CultureInfo.InvariantCulture);
        }

        public static string currAsStrF(object value)
        {
            return AscurrencyF(value).ToString(CultureInfo.InvariantCulture);
        }

        public static string IntToStr(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The value padded with zeros to width digits: Int2Str(7, 2) gives "07".</summary>
        public static string Int2Str(int value, int width)
        {
            return value.ToString(CultureInfo.InvariantCulture).PadLeft(width, '0');
        }

        public static string IIf(bool condition, string whenTrue, string whenFalse)
        {
            return condition ? whenTrue : whenFalse;
        }

        /// <summary>The text as an SQL string literal, with its quotes doubled; null gives ''.</summary>
        public static string QuotedStr(this string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>The date as yyyymmdd: 2020-03-30 gives 20200330.</summary>
        public static int DateToInt(DateTime value)
        {
            return value.Year * 10000 + value.Month * 100 + value.Day;
        }

        /// <summary>The time of day as hhmmss: 13:05:09 gives 130509.</summary>
        public static int TimeToInts(DateTime value)
        {
            return value.Hour * 10000 + value.Minute * 100 + value.Second;
        }

        public static void AddToLog(string msg, INFO_TYPE type = INFO_TYPE._information)
        {
            CommonClass.SaveToLogFile("", type.ToString().TrimStart('_') + ": " + msg);
        }

        /// <summary>The stored form of connection settings; DecryptStr gives the text back.</summary>
        public static string EncryptStr(string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? ""));
        }

        public static string DecryptStr(string value)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(value ?? ""));
            }
            catch (FormatException)
            {
                return value;
            }
        }

        /// <summary>
        /// Returns the text before the first delim and removes it, and the delim, from s; when s
        /// holds no delim the whole of s is returned and s becomes "".
        /// </summary>
        public static string GetToken(ref string s, string delim)
        {
            int pos = s.IndexOf(delim, StringComparison.Ordinal);
            string token = pos < 0 ? s : s.Substring(0, pos);
            s = pos < 0 ? "" : s.Substring(pos + delim.Length);
            return token;
        }

        /// <summary>The column name a field expression gives: "Clocks.[Clock_Name] as N" gives "N".</summary>
        public static string GetFiedName(string field)
        {
            string name = field.Trim();
            int pos = name.ToLower().LastIndexOf(" as ", StringComparison.Ordinal);
            if (pos >= 0) name = name.Substring(pos + 4);
            name = name.Substring(name.LastIndexOf('.') + 1);
            return name.Replace("[", "").Replace("]", "").Trim();
        }

        /// <summary>The OleDb connection string of the Access database the default ini names.</summary>
        public static string GetConnectionString()
        {
            return @"Provider=Microsoft.Jet.OLEDB.4.0;data source=" + SelsaVio.DBProcess.IniFileHelper.ReadValue("DBconnection", "DBName", Defaultinipath, "") +
                ";Jet OLEDB:Database Password=" + CommonClass.AccessPassword + ";";
        }

        public static bool Excute_SQLOLE(OleDbConnection conn, string SQL)
        {
            try
            {
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                using (OleDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception e)
            {
                AddToLog("Excute_SQLOLE:" + e.Message + ":" + SQL, INFO_TYPE._error);
                ErrorException = e.Message;
                return false;
            }
        }
    }
}
