using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Dal;

namespace CommonClass
{
    /// <summary>The mode the program runs in; set by the program that hosts the data layer.</summary>
    public struct TConnRec
    {
        public bool Iservermode;
        public bool ISAccess;
        public bool fullmode;
    }

    /// <summary>How terminals are matched to databases; set by the host program.</summary>
    public struct TServerRec
    {
        public bool ISSerialLimited;
        public bool ISKeyAccess;
        public bool ISClockLimited;
        public bool IsStanaloneServer;
    }

    /// <summary>State and file helpers shared by the data layer.</summary>
    public class CommonClass
    {
        public static TConnRec gConnRec;
        public static TServerRec serverRec;
        public static bool EnableTimeAcOnlySync = false;
        /// <summary>The password of the Access databases, the one checkServerDBExist gives Server.mdb.</summary>
        public static string AccessPassword = "<ACCESS_DB_PASSWORD>";

        private static readonly object logLock = new object();

        public static void ConsoleWrite(string text)
        {
            Console.WriteLine(text);
        }

        /// <summary>Appends a stamped line to file, or to the day's log file when file is "".</summary>
        public static void SaveToLogFile(string file, string text)
        {
            if (file == "")
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            AppendLine(file, DateTimeTostr(DateTime.Now) + " " + text);
        }

        private static void AppendLine(string file, string line)
        {
            lock (logLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.AppendAllText(file, line + Environment.NewLine);
            }
        }

        /// <summary>The transaction file of a terminal for today.</summary>
        public static string GetoutputFileName(string deviceId)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trans", deviceId + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
        }

        /// <summary>Writes one punch as a tab-separated line: device, user, time, status, verify mode, work code.</summary>
        public static void AddToTransLog(string fileName, TPush_record rec)
        {
            AppendLine(fileName, string.Join("\t", rec.DeviceID, rec.EnrollNumber, rec.AttTime, rec.Status, rec.VerifyMode, rec.WorkCode));
        }

        /// <summary>
        /// Splits a punch time into yyyymmdd and hhmmss numbers and "yyyy-MM-dd" and "HH:mm:ss"
        /// texts, and returns "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public static string DecodeDateTimetostri(DateTime value, ref int date, ref int time, ref string dateStr, ref string timeStr)
        {
            date = T11.DateToInt(value);
            time = T11.TimeToInts(value);
            dateStr = value.ToString("yyyy-MM-dd");
            timeStr = value.ToString("HH:mm:ss");
            return dateStr + " " + timeStr;
        }

        public static string DateTimeTostr(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>The time as the number yyyyMMddHHmmssfff.</summary>
        public static long DateTimeLongInt(DateTime value)
        {
            return long.Parse(value.ToString("yyyyMMddHHmmssfff"));
        }

        /// <summary>The statement with each parameter's value written in place of its name.</summary>
        public static string GetSQLFromSQLlite(string sql, SQLiteParameter[] parameters)
        {
            foreach (SQLiteParameter p in parameters.OrderByDescending(p => p.ParameterName.Length))
                sql = sql.Replace(p.ParameterName, Convert.ToString(p.Value));
            return sql;
        }
    }
}
