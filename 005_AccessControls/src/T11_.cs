using System;
using System.Data;
using System.IO;
using SelsaVio.DBProcess;

namespace MSlLib.MSlLib
{
    /// <summary>
    /// The per-database face of the data layer's helpers for the dialogs: the database is the one
    /// its ini file names ([DBconnection] DBName); the queries go to SqliteHelper with that name and
    /// the conversions to CommonClass.T11.
    /// </summary>
    public class T11_
    {
        /// <summary>The first constructor argument, kept as given.</summary>
        readonly string libraryKey;
        readonly string dbName;

        public T11_(string libraryKey, bool option1, string accessPassword, string iniFileName, bool option2)
        {
            this.libraryKey = libraryKey;
            // Read as SqliteHelper.GetConnectionStringFromDefaultINI reads the default ini.
            string iniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, iniFileName);
            dbName = Path.GetFileNameWithoutExtension(IniFileHelper.ReadValue("DBconnection", "DBName", iniPath, ""));
        }

        public int AsIntegerF(object value) { return global::CommonClass.T11.AsIntegerF(value); }
        public string AsstringF(object value) { return global::CommonClass.T11.AsstringF(value); }
        public decimal AscurrencyF(object value) { return global::CommonClass.T11.AscurrencyF(value); }
        public bool AsBooleanF(object value) { return global::CommonClass.T11.AsBooleanF(value); }
        public string currAsStrF(object value) { return global::CommonClass.T11.currAsStrF(value); }
        public string IntAsStrF(string value) { return global::CommonClass.T11.IntAsStrF(value); }
        public string QuotedStr(string value) { return global::CommonClass.T11.QuotedStr(value); }
        public string IIf(bool condition, string whenTrue, string whenFalse) { return global::CommonClass.T11.IIf(condition, whenTrue, whenFalse); }

        /// <summary>The Arabic text (or column name) when the program's language is "ar", else the English one.</summary>
        public string BiStr(string ar, string en)
        {
            return ConfigManager.AppSite.Instance.Language == "ar" ? ar : en;
        }

        /// <summary>The SQL literal for a bit column: 1 or 0 (Access, SQL Server and MariaDB take both).</summary>
        public string BoolSQLStr(bool value)
        {
            return value ? "1" : "0";
        }

        public bool Exec_S(string sql) { return SqliteHelper.Excute_SQL(dbName, sql); }
        public DataTable OpenRecordSet(string sql) { return SqliteHelper.OpenRecordSet(dbName, sql); }
        public object DLookup(string table, string field, string criteria) { return SqliteHelper.DLookup(dbName, table, field, criteria); }
        public object GetNextID(string table, string field, string criteria) { return SqliteHelper.GetNextID(dbName, table, field, criteria); }
    }
}
