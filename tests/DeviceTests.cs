using System;
using System.Collections.Generic;
using System.Linq;
using SelsaVio.DBProcess;
using Xunit;

namespace Tests
{
    /// <summary>J7: terminals in the Device table (OptDevice, SqliteHelper.AddNewDevice) on MariaDB.</summary>
    public class DeviceTests
    {
        const string DefaultFlag = "transdata attlog\toplog\tattphoto\tenrolluser\tchguser\tenrollfp\tchgfp\tface";

        public DeviceTests()
        {
            Db.Setup();
            OptDevice.ClearAll(Db.Name);
        }

        static Device New(string sn, string name, string flag = "")
        {
            return new Device { DevSN = sn, DevName = name, TransFlag = flag, LastRequestTime = new DateTime(2020, 3, 30, 8, 5, 0) };
        }

        [Fact]
        public void AddGetListAndUpdate()
        {
            var a = New("sn-a", "front");
            Assert.Equal(1, OptDevice.Add(Db.Name, a));
            Assert.Equal(1, a.ID);
            Assert.Equal(1, OptDevice.AddAccess(Db.Name, New("sn-b", "back", "0")));
            Assert.Equal(0, OptDevice.Add(Db.Name, New("0", "none")));
            Assert.Equal(1, OptDevice.AddAccess(Db.Name, New("sn-c", "side", "TransData AttLog")));

            var all = OptDevice.Get(Db.Name);
            Assert.Equal(new[] { 1, 2, 3 }, all.Select(d => d.ID).OrderBy(i => i));
            Assert.Equal(new[] { "sn-a", "sn-b", "sn-c" }, OptDevice.GetAllDevSN(Db.Name).OrderBy(s => s));
            Assert.Contains("back|sn-b", OptDevice.GetAllDevSNwithNames(Db.Name));

            var b = OptDevice.Get(Db.Name, "SN-B");
            Assert.Equal(2, b.ID);
            Assert.Equal(DefaultFlag, b.TransFlag);
            Assert.Equal(new DateTime(2020, 3, 30, 8, 5, 0), b.LastRequestTime);
            Assert.Equal("transdata attlog", OptDevice.Get(Db.Name, "sn-c").TransFlag);
            Assert.Equal(0, OptDevice.Get(Db.Name, "unknown").ID);

            b.DevName = "Gate";
            Assert.Equal(1, OptDevice.Update(Db.Name, b));
            Assert.Equal(3, OptDevice.Get(Db.Name).Count);
            Assert.Equal("gate", OptDevice.Get(Db.Name, "sn-b").DevName);

            // An update the insert refuses (serial 0) keeps the stored row.
            b.DevSN = "0";
            Assert.Equal(0, OptDevice.Update(Db.Name, b));
            Assert.Equal("gate", OptDevice.Get(Db.Name, "sn-b").DevName);
        }

        [Fact]
        public void StampsTimesAndVendor()
        {
            OptDevice.Add(Db.Name, New("s1", "one"));
            OptDevice.Add(Db.Name, New("s2", "two"));
            foreach (var sn in new[] { "s1", "s2" })
            {
                OptDevice.UpdateATTLOGStamp(Db.Name, "11", sn);
                OptDevice.UpdateOPERLOGStamp(Db.Name, "22", sn);
                OptDevice.UpdateATTPHOTOStamp(Db.Name, "33", sn);
            }
            var d = OptDevice.Get(Db.Name, "s1");
            Assert.Equal(new[] { "11", "22", "33" }, new[] { d.ATTLOGStamp, d.OPERLOGStamp, d.ATTPHOTOStamp });

            OptDevice.SetZeroATTLOGStamp(Db.Name, new List<string> { "s1" });
            d = OptDevice.Get(Db.Name, "s1");
            Assert.Equal(new[] { "0", "22", "33" }, new[] { d.ATTLOGStamp, d.OPERLOGStamp, d.ATTPHOTOStamp });
            Assert.Equal("11", OptDevice.Get(Db.Name, "s2").ATTLOGStamp);

            OptDevice.SetZeroStamp(Db.Name, new List<string> { "s1", "s2" });
            d = OptDevice.Get(Db.Name, "s2");
            Assert.Equal(new[] { "0", "0", "0" }, new[] { d.ATTLOGStamp, d.OPERLOGStamp, d.ATTPHOTOStamp });

            OptDevice.SetLastRequestTime(Db.Name, "s1");
            OptDevice.UpdateVendorName(Db.Name, "s1", "ZK");
            d = OptDevice.Get(Db.Name, "s1");
            Assert.InRange(d.LastRequestTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal("zk", d.VendorName);
            Assert.Equal(new DateTime(2020, 3, 30, 8, 5, 0), OptDevice.Get(Db.Name, "s2").LastRequestTime);
            Assert.Equal("", OptDevice.Get(Db.Name, "s2").VendorName);
        }

        [Fact]
        public void DeleteClearAndZeroOrEmptySerials()
        {
            foreach (var sn in new[] { "d1", "d2", "d3" })
                OptDevice.Add(Db.Name, New(sn, sn));
            Assert.Equal(1, OptDevice.Delete(Db.Name, new List<string> { "d1", "d3" }));
            Assert.Equal(new[] { "d2" }, OptDevice.GetAllDevSN(Db.Name));

            SqliteHelper.Excute_SQL(Db.Name, "insert into Device(ID,DevSN,LastRequestTime) values " +
                "(0,'zero',now()),(7,'',now()),(8,null,now())");
            Assert.Equal(4, OptDevice.Get(Db.Name).Count);
            OptDevice.DeleteZeroOrEmptySerial(Db.Name);
            Assert.Equal(new[] { 2 }, OptDevice.Get(Db.Name).Select(d => d.ID));

            Assert.Equal(1, OptDevice.ClearAll(Db.Name));
            Assert.Empty(OptDevice.Get(Db.Name));
        }

        [Fact]
        public void AddNewDeviceAddsOnlyUnknownSerials()
        {
            // OptDevice.Get returns a Device with ID 0 (never null) for an unknown serial.
            Assert.True(SqliteHelper.AddNewDevice(Db.Name, " new1 "));
            var d = OptDevice.Get(Db.Name, "new1");
            Assert.Equal(1, d.ID);
            Assert.Equal(new[] { "iclock600", "+03:00", DefaultFlag }, new[] { d.DevName, d.TimeZone, d.TransFlag });

            Assert.False(SqliteHelper.AddNewDevice(Db.Name, "NEW1"));
            Assert.False(SqliteHelper.AddNewDevice(Db.Name, ""));
            Assert.Single(OptDevice.Get(Db.Name));
        }
    }
}
