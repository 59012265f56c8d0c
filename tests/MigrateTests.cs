/*
 * Tests the helpers that move devices, users, work codes and log rows into the listed database,
 * along with two small utilities: a random registry code and single-byte Latin-1 conversion. Sql,
 * Count and Rows wrap the dispatch calls so that each check fits on one line. Every test uses the
 * same database name, so each one empties the tables it checks before seeding them.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using SelsaVio.DBProcess;
using Xunit;

namespace Tests
{
    /// <summary>J17: moving rows into the MariaDB database; J18: small helpers.</summary>
    public class MigrateTests
    {
        public MigrateTests()
        {
            Db.Setup();
        }

        static void Sql(string sql)
        {
            // The recorded error text is passed as the assertion message, which shows why a
            // seeding batch was refused.
            Assert.True(SqliteHelper.Excute_SQL(Db.Name, sql), CommonClass.T11.ErrorException);
        }

        static int Count(string table, string criteria = "")
        {
            return SqliteHelper.DCount(Db.Name, table, criteria);
        }

        static string Rows(string sql)
        {
            // Cells are joined with ',' and rows with '|', giving strings such as '1,m1|2,m2'. A
            // refused query makes OpenRecordSet return null, and this line then throws.
            return string.Join("|", SqliteHelper.OpenRecordSet(Db.Name, sql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void DevicesAndUsersAreReadAndAddedBackIntoTheSameDatabase()
        {
            // Seeds two devices, and one user with a face and both fingerprint versions, all on
            // PIN '5'.
            Sql("delete from Device; delete from Face; delete from FPVer9; delete from FPVer10; delete from UserInfo;" +
                "insert into Device(ID,DevSN,LastRequestTime) values (1,'m1','2024-03-05 08:00:00'),(2,'m2','2024-03-05 09:00:00');" +
                "insert into Face(ID,PIN) values (1,'5'); insert into FPVer9(ID,PIN) values (1,'5'); insert into FPVer10(ID,PIN) values (1,'5');" +
                "insert into UserInfo(ID,PIN,UserName) values (3,'5','Eve')");

            // The existing Device rows are read and added back, so each device then appears twice
            // with the same ID.
            SqliteHelper.MigrateDevicesToAccess(Db.Name);
            Assert.Equal("1,m1|1,m1|2,m2|2,m2", Rows("select ID,DevSN from Device order by ID"));
            SqliteHelper.MigrateUsersToAccess(Db.Name);
            // Faces, both fingerprint tables and users likewise go from 1 row to 2. The user copy
            // keeps ID 3, and its name reads back lower-cased.
            Assert.Equal(new[] { 2, 2, 2, 2 }, new[] { Count("Face"), Count("FPVer9"), Count("FPVer10"), Count("UserInfo", "ID=3 and UserName='eve'") });

            // A device with no LastRequestTime is listed and moved with the rest.
            Sql("insert into Device(ID,DevSN) values (3,'m3')");
            // Device now holds 5 rows, the 4 from the first run plus m3. Copying all 5 back gives
            // 10, with m3 twice.
            SqliteHelper.MigrateDevicesToAccess(Db.Name);
            Assert.Equal(new[] { 10, 2 }, new[] { Count("Device"), Count("Device", "DevSN='m3'") });
        }

        [Fact]
        public void WorkcodesMoveFromSqliteAndTransferClearsTheTablesFirst()
        {
            OptWorkcode.ClearAll(Db.Name);
            OptWorkcode.Add(Db.Name, new Workcode { WorkCode = "W1", WorkName = "Site" });
            // The ID given on the SQLite side is kept so the migrated row can be checked against
            // it.
            int id = OptWorkcode.Get(Db.Name, "W1").ID;
            Sql("delete from Workcode");

            // Workcode was emptied on the listed database, so the single row found afterwards must
            // come from this call, and it carries the same ID.
            SqliteHelper.MigrateWorkcodeToAccess(Db.Name);
            Assert.Equal(id + ",w1,site", Rows("select ID,workcode,workname from Workcode"));

            // TansferDataBase empties DeviceCmds, OpLog, SMS and Workcode, then moves the work codes again.
            Sql("insert into DeviceCmds(ID,DevSN) values (1,'m1'); insert into OpLog(ID) values (1); insert into SMS(ID) values (1)");
            SqliteHelper.TansferDataBase(Db.Name);
            // Only the work code is present after the transfer, because it is moved again after
            // the clear. The seeded DeviceCmds, OpLog and SMS rows are gone.
            Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { Count("DeviceCmds"), Count("OpLog"), Count("SMS"), Count("Workcode", "workcode='w1'") });
        }

        [Fact]
        public void MigrateDBToIntimeCopiesEverySqliteFieldThatHoldsAValue()
        {
            OptWorkcode.ClearAll(Db.Name);
            // The apostrophe in It's checks that copied text survives as a value inside the
            // generated insert.
            OptWorkcode.Add(Db.Name, new Workcode { WorkCode = "K1", WorkName = "It's" });
            OptWorkcode.Add(Db.Name, new Workcode { WorkCode = "K2", WorkName = "Two" });
            OptOpLog.ClearAll(Db.Name);
            OptOpLog.Add(Db.Name, new OpLog { Operator = "Op", OpTime = new DateTime(2024, 3, 5, 8, 0, 0), OpType = "1", User = "", Obj1 = "", Obj2 = "", Obj3 = "", Obj4 = "", DeviceID = "D" });
            Sql("delete from Workcode; delete from OpLog");

            // Only the listed columns are copied, and their values arrive lower-cased.
            SqliteHelper.MigrateDBToIntime(Db.Name, null, "Workcode", "ID,workcode,workname");
            Assert.Equal(OptWorkcode.Get(Db.Name, "K1").ID + ",k1,it's|" + OptWorkcode.Get(Db.Name, "K2").ID + ",k2,two",
                Rows("select ID,workcode,workname from Workcode order by workcode"));
            SqliteHelper.MigrateDBToIntime(Db.Name, null, "OpLog", "DeviceID,OpTime,Operator");
            // ID is not in the field list, so the copied row has no ID; that is the empty first
            // cell before the leading comma.
            Assert.Equal("," + Convert.ToDateTime("2024-03-05 08:00:00") + ",op,d", Rows("select ID,OpTime,Operator,DeviceID from OpLog"));
            // A number is copied as a number.
            Sql("delete from OpLog");
            SqliteHelper.MigrateDBToIntime(Db.Name, null, "OpLog", "Operator,ID");
            // The expected ID is read with ExecuteScalar under the same name, so the check does
            // not depend on which number the source row got.
            Assert.Equal(SqliteHelper.ExecuteScalar(Db.Name, "select ID from OpLog").ToString() + ",op", Rows("select ID,Operator from OpLog"));
        }

        [Fact]
        public void RegistryCodeAndLatin1Conversions()
        {
            // Two successive calls must each give ten ASCII letters or digits, and the two codes
            // must differ.
            string a = SqliteHelper.GetRegistryCode(), b = SqliteHelper.GetRegistryCode();
            Assert.Matches(new Regex("^[A-Za-z0-9]{10}$"), a);
            Assert.Matches(new Regex("^[A-Za-z0-9]{10}$"), b);
            Assert.NotEqual(a, b);

            // Every byte from 0 to 255 must survive Chr_ and then Asc_, so the mapping is
            // one-to-one over ISO-8859-1.
            for (int i = 0; i < 256; i++)
                Assert.Equal(i, SqliteHelper.Asc_(SqliteHelper.Chr_((byte)i)));
            Assert.Equal('é', SqliteHelper.Chr_(0xE9));
            Assert.Equal(63, SqliteHelper.Asc_('€'));   // outside iso-8859-1: '?'
        }
    }
}
