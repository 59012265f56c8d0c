using System;
using System.IO;
using System.Linq;
using SelsaVio.DBProcess;
using Xunit;
using CC = CommonClass.CommonClass;

namespace Tests
{
    /// <summary>J10: punches on MariaDB, with the transaction log line of each punch.</summary>
    public class AttLogTests
    {
        public AttLogTests()
        {
            Db.Setup();
            Sql("delete from AttLog; delete from Device; delete from UserInfo");
        }

        static void Sql(string sql)
        {
            Assert.True(SqliteHelper.Excute_SQL(Db.Name, sql), CommonClass.T11.ErrorException);
        }

        static string[] Trans(string sn)
        {
            string f = CC.GetoutputFileName(sn);
            return File.Exists(f) ? File.ReadAllLines(f) : new string[0];
        }

        static AttLog Punch(string line, string sn)
        {
            return OptAttLog.CreateAttlog(new AttLog(), line, sn);
        }

        [Fact]
        public void TerminalLineIsStoredInAttLogAndZKAttlogReadBackAndLogged()
        {
            File.Delete(CC.GetoutputFileName("att1"));
            Sql("insert into Device(ID,DevSN,DevName) values (7,'att1','Gate'); insert into UserInfo(ID,PIN,UserName) values (1,'101','Ann')");

            AttLog log = Punch("101\t2024-03-05 08:30:09\t1\t15\t6", "att1");
            Assert.Equal(1, OptAttLog.Add(Db.Name, log));
            Assert.Equal("2024-03-05 08:30:09|att1|101|1|15|6|20240305|83009|101", ZK("AttTime,DeviceID,EnrollNumber,Status,VerifyMode,WorkCode,Log_Date,Log_time,EnrollNumberi", "att1"));

            AttLog got = Assert.Single(OptAttLog.Get(Db.Name));
            Assert.Equal(new object[] { 1, "101", new DateTime(2024, 3, 5, 8, 30, 9), "1", "15", "6", "att1", "ann", "gate" },
                new object[] { got.ID, got.PIN, got.AttTime, got.Status, got.Verify, got.WorkCode, got.DeviceID, got.UserName, got.DeviceName });
            // The log line is named by the serial and carries the Device table's id.
            Assert.Equal(new[] { "7\t101\t2024-03-05 08:30:09\t1\t15\t6" }, Trans("att1"));
        }

        static string ZK(string columns, string sn)
        {
            return string.Join(",", SqliteHelper.OpenRecordSet(Db.Name, "select " + columns + " from ZKAttlog where DeviceID='" + sn + "' order by AttTime")
                .Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void CreateAttlogDefaultsAndTransLogIdWithoutDevice()
        {
            AttLog shortLine = Punch("55\tnot a time", "att2");
            Assert.Equal(new[] { "55", "0", "0", "0" }, new[] { shortLine.PIN, shortLine.Status, shortLine.Verify, shortLine.DeviceID });
            Assert.Equal("0", Punch("55\t2024-03-05 10:00:00\t0\t1", "att2").WorkCode);

            // No Device row: the log line carries terminal 0, not the new AttLog ID (41).
            File.Delete(CC.GetoutputFileName("att2"));
            Sql("insert into AttLog(ID,PIN) values (40,'1')");
            OptAttLog.Add(Db.Name, Punch("55\t2024-03-05 10:00:00\t0\t1\t0", "att2"));
            Assert.Equal(new[] { "0\t55\t2024-03-05 10:00:00\t0\t1\t0" }, Trans("att2"));
        }

        [Fact]
        public void AddUnderscoreAndAttLogProcessStoreEveryPunchOfABatch()
        {
            File.Delete(CC.GetoutputFileName("att3"));
            string batch = OptAttLog.Add_(Db.Name, 5, 1, 9, new Dal.TPush_record(), Punch("11\t2024-03-05 08:00:00\t4\t1\t0", "att3"));
            Assert.Equal(new[] { "9\t11\t2024-03-05 08:00:00\t4\t1\t0" }, Trans("att3"));
            Assert.Equal(1, SqliteHelper.Exec_S_Access(Db.Name, batch));
            Assert.Equal(5, Assert.Single(OptAttLog.Get(Db.Name)).ID);

            // An upload is one batch: every punch is logged and stored; blank and malformed lines are skipped.
            OptAttLog.AttLogProcess(Db.Name, "12\t2024-03-05 09:00:00\t0\t1\t0\n\nbad\tline\n13\t2024-03-05 09:30:00\t1\t1\t0\n", "att3");
            Assert.Equal(3, Trans("att3").Length);
            Assert.Equal(new[] { "13:7", "12:6", "11:5" }, OptAttLog.Get(Db.Name).Select(a => a.PIN + ":" + a.ID));
            Assert.Equal("11,12,13", ZK("EnrollNumber", "att3"));
        }

        [Fact]
        public void GetAttlogByTimeFiltersAndOrdersThenClearAll()
        {
            Sql("insert into AttLog(ID,PIN,AttTime,DeviceID) values (1,'9','2024-03-05 10:00:00','b'),(2,'10','2024-03-05 08:00:00','a')," +
                "(3,'9','2024-03-06 07:00:00','a'),(4,'10','2024-03-04 23:59:59','a'),(5,'9','2024-03-07 00:00:00','b')");
            Func<string, string, bool, bool, string> ids = (user, dev, byDev, byUser) => string.Join(",",
                OptAttLog.GetAttlogByTime(Db.Name, "2024-03-05 12:00", "2024-03-06", user, dev, byDev, byUser).Select(a => a.ID));

            Assert.Equal("3,1,2", ids("", "", false, false));      // whole days, newest first
            Assert.Equal("2,3,1", ids("", "", true, false));       // by device, then time
            Assert.Equal("1,3,2", ids("", "", false, true));       // by PIN as a number, then time
            Assert.Equal("2,3,1", ids("", "", true, true));        // both asked: by device, then time
            Assert.Equal("3,2", ids("", "a", false, true));
            Assert.Equal("3,1", ids("09", "a", false, false));     // the user filter wins over the device

            Assert.Equal(1, OptAttLog.ClearAll(Db.Name));
            Assert.Empty(OptAttLog.Get(Db.Name));
        }

        [Fact]
        public void TimeAcSyncBooksPunchesForEmployeesFromGetEmpId()
        {
            Sql("drop table if exists Employees; drop table if exists Emp_ACTrans;" +
                "create table Employees(Emp_id int primary key, Firm_id int, Dur_id int, Name_a varchar(50), Name_e varchar(50), Badge varchar(20), UseOverTime int, UseHoliday int, FixLate int) charset utf8mb4;" +
                "create table Emp_ACTrans(Emp_id int, Trans_date int, Trans_id int, TransTime int, Check_in int, Check_out int, Posted int, OverLap int, ManualEdit int, deviceId int, Permission int, Dur_id int);" +
                "insert into Employees(Emp_id,Badge) values (500,'77'),(20,'3')");

            Assert.Equal("500", OptAttLog.GetEmp_Id(Db.Name, 77));                   // found by badge
            Assert.Equal("88", OptAttLog.GetEmp_Id(Db.Name, 88));                    // new: id = badge
            Assert.Equal("new employee", SqliteHelper.DLookup(Db.Name, "Employees", "Name_e", "Emp_id=88"));
            Assert.Equal("501", OptAttLog.GetEmp_Id(Db.Name, 20));                   // id 20 taken: next id

            Sql("insert into Device(ID,DevSN) values (4,'att4')");
            CC.EnableTimeAcOnlySync = true;
            try
            {
                OptAttLog.Add(Db.Name, Punch("77\t2024-03-05 08:01:02\t0\t1\t0", "att4"));
                OptAttLog.Add(Db.Name, Punch("77\t2024-03-05 17:00:00\t1\t1\t0", "att4"));
                SqliteHelper.Exec_S_Access(Db.Name, OptAttLog.Add_(Db.Name, 9, 9, 4, new Dal.TPush_record(), Punch("77\t2024-03-06 08:00:00\t0\t1\t0", "att4")));
            }
            finally
            {
                CC.EnableTimeAcOnlySync = false;
            }
            var rows = SqliteHelper.OpenRecordSet(Db.Name, "select Emp_id,Trans_date,Trans_id,TransTime,Check_in,Check_out,deviceId from Emp_ACTrans order by Trans_id").Rows;
            Assert.Equal("500,20240305,1,80102,1,0,4|500,20240305,2,170000,0,1,4|500,20240306,9,80000,1,0,4",
                string.Join("|", rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray))));
        }
    }
}
