using System;
using System.Data.Odbc;
using SelsaVio.DBProcess;

namespace Tests
{
    /// <summary>
    /// What a host program does first: the MariaDB entry in the database list (settings from the
    /// environment, as run.sh exports them), server mode on, and the schema. Done once per run,
    /// on a database dropped and made anew.
    /// </summary>
    public static class Db
    {
        public const string Name = "testdb";
        /// <summary>The MariaDB database behind Name (DB_NAME + "_test"); other databases a test makes start with it.</summary>
        public static readonly string SqlName = Env("DB_NAME", "selsavio") + "_test";
        static readonly string Host = Env("DB_HOST", "127.0.0.1"), Port = Env("DB_PORT", "3307"),
            User = Env("DB_USER", "selsavio"), Password = Env("DB_PASSWORD", "selsavio");
        static bool ready;

        static string Env(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        /// <summary>Drops and creates the MariaDB database sqlName and lists it as dbName.</summary>
        public static void Fresh(string dbName, string sqlName)
        {
            using (var conn = new OdbcConnection(mySQLHelper.GetConnectionstring("MariaDB Unicode", Host, Port, User, Password, "mysql")))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "DROP DATABASE IF EXISTS " + sqlName;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE DATABASE " + sqlName;
                cmd.ExecuteNonQuery();
            }
            SqliteHelper.CashedDBList.RemoveAll(d => d.DBName == dbName);
            SqliteHelper.CashedDBList.Add(new DBData
            {
                DBID = SqliteHelper.CashedDBList.Count + 1, DBName = dbName, ConnectionTypei = 4, dbtype = DBConnType.MySQL,
                DriverName = "MariaDB Unicode", SQL_ServerName = Host, PortNo = int.Parse(Port),
                SQL_UserID = User, SQL_Password = Password, SQL_DBNAme = sqlName
            });
        }

        public static void Setup()
        {
            if (ready) return;
            ready = true;
            CommonClass.CommonClass.gConnRec.Iservermode = true;
            Fresh(Name, SqlName);
            SqliteHelper.createserverDBOnlyADMSTables(Name);
        }
    }
}
