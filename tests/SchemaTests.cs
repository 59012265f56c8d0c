/*
 * Checks that createserverDBOnlyADMSTables builds the job tables on a database that starts without
 * them. It also checks that GetConnectionStringFromDefaultINI takes DBName and a decrypted strConn
 * from the [DBconnection] section. Global state is put back in finally blocks.
 */
using System.IO;
using SelsaVio.DBProcess;
using Xunit;

namespace Tests
{
    /// <summary>J5: the schema on a fresh MariaDB database, and the default ini's connection settings.</summary>
    public class SchemaTests
    {
        public SchemaTests()
        {
            Db.Setup();
        }

        [Fact]
        public void SchemaOnAFreshDatabaseHasTheTablesTheJobsUse()
        {
            Db.Fresh("j5fresh", Db.SqlName + "_fresh");
            try
            {
                // A null record set means the table is absent, showing the database starts without
                // Device.
                Assert.Null(SqliteHelper.OpenRecordSet("j5fresh", "select * from Device"));
                Assert.True(SqliteHelper.createserverDBOnlyADMSTables("j5fresh"));
                // Each assertion passes the table name as its message, so a failure names the
                // missing table.
                foreach (string table in new[] { "Device", "DeviceCmds", "AttLog", "UserInfo", "Face", "FPVer9", "FPVer10",
                    "OpLog", "Workcode", "Clocks", "Door", "doorgroup", "Schedules", "ACess_Level", "ZKDeviceSerials" })
                    Assert.True(SqliteHelper.OpenRecordSet("j5fresh", "select * from " + table) != null, table);
            }
            finally
            {
                // Drops the cached entry for this name so it does not outlive the test.
                SqliteHelper.CashedDBList.RemoveAll(d => d.DBName == "j5fresh");
            }
        }

        [Fact]
        public void ConnectionSettingsFromTheDefaultIni()
        {
            string saved = CommonClass.T11.Defaultinipath, ini = Path.GetTempFileName();
            // A path in this system's form: Mono on Linux does not split C:\data\Company1.mdb at the backslashes.
            File.WriteAllText(ini, "[Other]\nDBName=wrong\n[DBconnection]\nDBName=/data/Company1.mdb\nstrConn=" +
                CommonClass.T11.EncryptStr("Driver={X};Server=h;Database=Company1") + "\n");
            CommonClass.T11.Defaultinipath = ini;
            try
            {
                string dbName = "";
                // strConn was stored encrypted with EncryptStr and comes back as plain text, so
                // the reader decrypts it.
                Assert.Equal("Driver={X};Server=h;Database=Company1", SqliteHelper.GetConnectionStringFromDefaultINI(ref dbName));
                // dbName gets the file name without folder or extension: "/data/Company1.mdb"
                // becomes "Company1".
                Assert.Equal("Company1", dbName);

                CommonClass.CommonClass.gConnRec.ISAccess = true;
                // With ISAccess set, a Jet OLEDB string is built around the full path from DBName
                // instead of using strConn.
                Assert.StartsWith("Provider=Microsoft.Jet.OLEDB.4.0;data source=/data/Company1.mdb;",
                    SqliteHelper.GetConnectionStringFromDefaultINI(ref dbName));

                CommonClass.T11.Defaultinipath = ini + ".missing";
                CommonClass.CommonClass.gConnRec.ISAccess = false;
                // A missing ini yields "" and also clears dbName through the ref parameter.
                Assert.Equal("", SqliteHelper.GetConnectionStringFromDefaultINI(ref dbName));
                Assert.Equal("", dbName);
            }
            finally
            {
                CommonClass.CommonClass.gConnRec.ISAccess = false;
                CommonClass.T11.Defaultinipath = saved;
                File.Delete(ini);
            }
        }
    }
}
