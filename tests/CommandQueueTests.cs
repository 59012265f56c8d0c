using System;
using System.Collections.Generic;
using System.Linq;
using SelsaVio.Commu;
using SelsaVio.DBProcess;
using Xunit;

namespace Tests
{
    /// <summary>J9: the command queue (Commands.SendCommands, OptDeviceCmds) on MariaDB and the command tables.</summary>
    public class CommandQueueTests
    {
        public CommandQueueTests()
        {
            Db.Setup();
            OptDeviceCmds.ClearAll(Db.Name);
        }

        static int Queue(string sn, string content, DateTime commit)
        {
            return OptDeviceCmds.Add(Db.Name, new DeviceCmds { DevSN = sn, Content = content, CommitTime = commit });
        }

        static DeviceCmds ById(int id)
        {
            return OptDeviceCmds.Get(Db.Name).Single(c => c.ID == id);
        }

        [Fact]
        public void SendCommandsQueuesIntoTheRoutedDatabase()
        {
            try
            {
                Route.Serial("ab12");
                // Checked first: a serial that routes nowhere would be queued in the Access server database.
                Assert.Equal(Db.Name, SqliteHelper.GetCurrentDBName("AB12", "INFO"));
                Assert.Equal(1, Commands.SendCommands("AB12", Commands.Command_INFO));
            }
            finally
            {
                Route.Reset();
            }
            var cmd = OptDeviceCmds.Get(Db.Name).Single();
            Assert.Equal(new[] { "ab12", "info", "" }, new[] { cmd.DevSN, cmd.Content, cmd.ReturnValue });
            Assert.InRange(cmd.CommitTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void PendingBatchesAndReplies()
        {
            var t = new DateTime(2020, 3, 30, 9, 0, 0);
            Assert.Equal(1, Queue("s1", "INFO", t));
            Assert.Equal(1, Queue("s1", "CHECK", t.AddMinutes(1)));
            Assert.Equal(1, Queue("s2", "REBOOT", t.AddMinutes(2)));
            Assert.Equal(0, Queue("0", "INFO", t));
            Assert.Equal(new[] { 3, 2, 1 }, OptDeviceCmds.Get(Db.Name).Select(c => c.ID));
            Assert.Equal(new DateTime(1, 1, 1), ById(1).TransTime);

            string batch = OptDeviceCmds.SendOrder(Db.Name, "S1");
            Assert.EndsWith("\n", batch);
            Assert.Equal(new[] { "C:1:info", "C:2:check" }, batch.TrimEnd('\n').Split('\n').OrderBy(l => l));
            Assert.InRange(ById(2).TransTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal(new DateTime(1, 1, 1), ById(3).TransTime);

            OptDeviceCmds.UpdateOrder(Db.Name, "ID=1&Return=0&CMD=INFO");
            Assert.Equal("id=1&return=0&cmd=info", ById(1).ReturnValue);
            Assert.InRange(ById(1).ResponseTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal("C:2:check\n", OptDeviceCmds.Send(Db.Name, "s1", false));

            OptDeviceCmds.Update(Db.Name, "ID=2&Return=0&CMD=CHECK\nID=x&Return=0\nID=3&Return=-1\n");
            Assert.Equal("id=2&return=0&cmd=check", ById(2).ReturnValue);
            Assert.Equal("id=3&return=-1", ById(3).ReturnValue);
            Assert.Equal("OK", OptDeviceCmds.Send(Db.Name, "s1", true));
            Assert.Equal("OK", OptDeviceCmds.SendOrder(Db.Name, "s2"));
        }

        [Fact]
        public void QueriesByDayAndSerialDeleteAndClear()
        {
            Queue("s1", "A", new DateTime(2020, 3, 29, 23, 59, 59));
            Queue("s1", "B", new DateTime(2020, 3, 30, 0, 0, 0));
            Queue("s2", "C", new DateTime(2020, 3, 31, 23, 59, 59));
            Queue("s1", "D", new DateTime(2020, 4, 1, 0, 0, 0));

            var days = OptDeviceCmds.GetOplogByTime(Db.Name, "2020-03-30 12:00:00", "2020-03-31 08:00:00", "");
            Assert.Equal(new[] { "c", "b" }, days.Select(c => c.Content));
            Assert.Equal(new[] { "b" }, OptDeviceCmds.GetOplogByTime(Db.Name, "2020-03-30", "2020-03-31", "s1").Select(c => c.Content));
            Assert.Equal("c", OptDeviceCmds.GetByTime(Db.Name, "2020-03-30", "2020-03-31", "").Rows[0]["Content"]);
            Assert.Equal(4, OptDeviceCmds.GetAll(Db.Name).Rows.Count);
            Assert.Equal(new[] { "c" }, OptDeviceCmds.Get(Db.Name, "select * from DeviceCmds where DevSN=@DevSN", "S2").Select(c => c.Content));

            Assert.Equal(1, OptDeviceCmds.Delete(Db.Name, new List<string> { "1, 2", "3;delete from DeviceCmds", "abc", "" }));
            Assert.Equal(new[] { 4, 3 }, OptDeviceCmds.Get(Db.Name).Select(c => c.ID));
            Assert.Equal(1, OptDeviceCmds.ClearAll(Db.Name));
            Assert.Empty(OptDeviceCmds.Get(Db.Name));
        }

        [Fact]
        public void CommandTables()
        {
            Assert.Equal("INFO", Commands.GetListCommands()["INFO"]);
            Assert.Equal("UNKNOWN", Commands.GetUpdateListCommands()["Unknown"]);
            Assert.Equal("Device IP address", Commands.GetListDeviceOptions()["IPAddress"]);
            Assert.Contains(144, Commands.GetAttLogVerificationList().Keys);
            Assert.False(Commands.GetAttlogStatusList().ContainsKey(6));
            Assert.Equal(33, Commands.GetOPerlogOpTypeList().Count);
            Assert.Equal("DATA UPDATE JOBCODE Number=3\tName=Weld\tJobCodeGroupId=2", string.Format(Commands.Command_UpdateJOBCODE, 3, "Weld", 2));
            Assert.Equal("DATA UPDATE TIMEZONE TZID=1\tTIME=08:00", string.Format(Commands.Command_UpdateTIMEZONE, 1, "08:00"));
            Assert.EndsWith("LockoutOverride=0\tUser1to1FpThreshold=1", string.Format(Commands.Command_AddorModifyUserExtended, 5, 1, 0, 1));
        }
    }
}
