/*
 * Tests how SqliteHelper maps a terminal serial to a database name under the serial-limited,
 * clock-limited and stand-alone routes, and how it reads the last selected database from an ini
 * beside the entry assembly. Each routing test sets process-wide statics (flags on CC.serverRec
 * and CC.gConnRec, and T11.Defaultinipath) through Route. It then asserts the lookups and restores
 * everything in a finally block with Route.Reset. Without that reset, later tests would inherit
 * the flags and the temporary ini path.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SelsaVio.DBProcess;
using Xunit;
using CC = CommonClass.CommonClass;

namespace Tests
{
    /// <summary>
    /// Sets up the routes of a terminal to its database: the default ini naming the list database
    /// (Db.Name), and the serial or clock rows. Reset puts every flag and the ini path back.
    /// </summary>
    static class Route
    {
        /// <summary>
        /// Captured before Route first changes Defaultinipath, since Ini reads the ini field and so
        /// initializes this one first; Reset puts it back.
        /// </summary>
        static readonly string oldIni = CommonClass.T11.Defaultinipath;
        /// <summary>
        /// One fixed temp path shared by every caller of Ini, so each call overwrites the last and
        /// Reset deletes it.
        /// </summary>
        static readonly string ini = Path.Combine(Path.GetTempPath(), Db.SqlName + "-default.ini");

        /// <summary>
        /// Writes a [DBconnection] section with the given DBName and an empty strConn, then points
        /// Defaultinipath at it, replacing any earlier content.
        /// </summary>
        public static void Ini(string dbName)
        {
            CommonClass.T11.Defaultinipath = ini;
            File.WriteAllText(ini, "[DBconnection]\nDBName=" + dbName + "\nstrConn=\n");
        }

        /// <summary>Serial-limited: one active serial, and inactive ones.</summary>
        public static void Serial(string active, params string[] inactive)
        {
            // Deletes all ZKDeviceSerials rows first, so only the rows added here exist: the
            // active serial gets DeviceId '1', name 'Front' and Active 1, and each inactive serial
            // gets DeviceId '9' and Active 0.
            Ini(Db.Name);
            SqliteHelper.Excute_SQL(Db.Name, "delete from ZKDeviceSerials");
            SqliteHelper.Excute_SQL(Db.Name, "insert into ZKDeviceSerials(DeviceId,DeviceName,Active,Clock_Serial) values ('1','Front',1,'" + active + "')");
            foreach (var sn in inactive)
                SqliteHelper.Excute_SQL(Db.Name, "insert into ZKDeviceSerials(DeviceId,DeviceName,Active,Clock_Serial) values ('9','Off',0,'" + sn + "')");
            CC.serverRec.ISSerialLimited = true;
            CC.serverRec.IsStanaloneServer = true;
        }

        public static void Reset()
        {
            // Replaces the whole record instead of clearing single flags, so every serial, clock
            // and stand-alone flag a test set takes the new record's values.
            CC.serverRec = new CommonClass.TServerRec();
            CC.gConnRec.Iservermode = true;
            CommonClass.T11.Defaultinipath = oldIni;
            // File.Delete does not throw when the file is already gone.
            File.Delete(ini);
        }
    }

    /// <summary>J8: which database a terminal belongs to, on the routes that run on MariaDB.</summary>
    public class RoutingTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test.
        /// </summary>
        public RoutingTests()
        {
            Db.Setup();
        }

        [Fact]
        public void SerialLimitedRoute()
        {
            try
            {
                Route.Serial("ab12", "cd34");
                // The query "AB12 " still matches the stored 'ab12', so the lookup ignores case
                // and surrounding spaces.
                Assert.Equal(Db.Name, SqliteHelper.GetCurrentDBName("AB12 ", "INFO"));
                Assert.Equal(Db.SqlName, SqliteHelper.GetDevSerialDBRec("ab12", "").SQL_DBNAme);
                // An inactive serial resolves to "" just like an unknown one.
                Assert.Equal("", SqliteHelper.GetCurrentDBName("cd34", "INFO"));
                Assert.Equal("", SqliteHelper.GetCurrentDBName("zz99", "INFO"));

                var list = SqliteHelper.GetSerialLimited(Db.Name);
                // Only the active row is listed, and its name comes back lowercased: 'Front'
                // becomes "front".
                Assert.Equal("1|front|ab12|" + Db.Name, string.Join(";", list.Select(c => c.DeviceID + "|" + c.ClockName + "|" + c.ClockSerial + "|" + c.DBName)));

                // Routing to a database is for a stand-alone server only; GetClLeintDBName always routes.
                CC.serverRec.IsStanaloneServer = false;
                Assert.Equal("", SqliteHelper.GetCurrentDBName("ab12", "INFO"));
                Assert.Equal(Db.Name, SqliteHelper.GetClLeintDBName("ab12", "INFO"));
            }
            finally
            {
                Route.Reset();
            }
        }

        [Fact]
        public void ClockLimitedRoute()
        {
            try
            {
                Route.Ini(Db.Name);
                SqliteHelper.Excute_SQL(Db.Name, "delete from Clocks");
                // Besides one real clock, this adds a clock with a blank serial and one with
                // serial '0'.
                SqliteHelper.Excute_SQL(Db.Name, "insert into Clocks(Clock_ID,Clock_Name,Clock_Serial) values (1,'Door','ef56'),(2,'Blank',''),(3,'Zero','0')");
                CC.serverRec.ISClockLimited = true;
                CC.serverRec.IsStanaloneServer = true;

                var list = SqliteHelper.GetClockLimited(Db.Name);
                // Neither the blank-serial clock nor the '0' clock appears in the list.
                Assert.Equal("1|door|ef56|" + Db.Name, string.Join(";", list.Select(c => c.DeviceID + "|" + c.ClockName + "|" + c.ClockSerial + "|" + c.DBName)));
                Assert.Equal(Db.Name, SqliteHelper.GetCurrentDBName("EF56", ""));
                // Serial "0" does not route to the database even though a clock row holds it.
                Assert.Equal("", SqliteHelper.GetCurrentDBName("0", ""));
            }
            finally
            {
                Route.Reset();
            }
        }

        [Fact]
        public void StandAloneRouteReadsTheDefaultIni()
        {
            try
            {
                // The ini's DBName carries an ".mdb" extension, and the lookup below expects the
                // name without it.
                Route.Ini(Db.Name + ".mdb");
                CC.gConnRec.Iservermode = false;
                CC.serverRec.IsStanaloneServer = true;
                // Outside server mode any serial, here "any", resolves to the ini's database.
                Assert.Equal(Db.Name, SqliteHelper.GetCurrentDBName("any", ""));
                Assert.Equal(Db.SqlName, SqliteHelper.GetDevSerialDBRec("other", "").SQL_DBNAme);
            }
            finally
            {
                Route.Reset();
            }
        }

        [Fact]
        public void DefaultDBSelected()
        {
            // [RunMode] LastSeletedDB "id:name" in PushGrServerInfo.ini beside the program.
            string file = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\" + "PushGrServerInfo.ini";
            try
            {
                // Writes "id:name" with id 3.
                File.WriteAllText(file, "[RunMode]\nLastSeletedDB=3:" + Db.Name + "\n");
                // The first call returns the raw value; the Name variant returns only the part
                // after the colon.
                Assert.Equal("3:" + Db.Name, SqliteHelper.GetDefaultDBSelected());
                Assert.Equal(Db.Name, SqliteHelper.GetDefaultDBSelectedName());
            }
            finally
            {
                File.Delete(file);
            }
            // Runs after the finally has deleted the file: with no ini the name comes back as "".
            Assert.Equal("", SqliteHelper.GetDefaultDBSelectedName());
        }
    }
}
