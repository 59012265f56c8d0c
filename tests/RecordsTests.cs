/*
 * Tests the record helpers for the operation log, users, faces, fingerprints, bio data, short
 * messages and work codes. Some write to the SQLite store, some to the listed database, and some
 * to both. Each test clears its tables, seeds a few rows and checks the results of lookups,
 * updates, deletes and ClearAll. Text read from the listed database comes back lower-cased, while
 * the SQLite reads keep the original case. The expected strings rely on that difference to show
 * which store a call used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelsaVio.DBProcess;
using Xunit;

namespace Tests
{
    /// <summary>J11-J16: operation log, users, faces, fingerprints, short messages, work codes.</summary>
    public class RecordsTests
    {
        public RecordsTests()
        {
            Db.Setup();
        }

        static void Sql(string sql)
        {
            Assert.True(SqliteHelper.Excute_SQL(Db.Name, sql), CommonClass.T11.ErrorException);
        }

        static string Lite(string sql)
        {
            // Convert.ToString turns a null scalar into an empty string.
            return Convert.ToString(SqliteHelper.ExecuteScalar(Db.Name, sql));
        }

        static List<string> L(params string[] v)
        {
            // Builds the id, PIN or code lists that the Get and Delete overloads take.
            return v.ToList();
        }

        static OpLog Op(int hour, int minute, string dev)
        {
            // Every field is set so that the read-back checks can show all nine values survive;
            // only the time and device vary.
            return new OpLog { Operator = "Admin", OpTime = new DateTime(2024, 3, 5, hour, minute, 0), OpType = "4", User = "101", Obj1 = "a", Obj2 = "b", Obj3 = "c", Obj4 = "d", DeviceID = dev };
        }

        [Fact]
        public void OpLogAddWritesBothStoresAndGetReadsSqlite()
        {
            OptOpLog.ClearAll(Db.Name);
            Sql("delete from OpLog");
            OpLog op = Op(8, 0, "Dev1");
            // After the clear, Add returns 1 and fills op.ID with the new key, which is expected
            // to be 1.
            Assert.Equal(1, OptOpLog.Add(Db.Name, op));

            Assert.Equal(1, op.ID);
            // The row on the listed database comes back lower-cased, while Get below keeps the
            // original case.
            Assert.Equal("admin|dev1", SqliteHelper.DLookup(Db.Name, "OpLog", "concat(Operator,'|',DeviceID)", "ID=1"));
            OpLog got = Assert.Single(OptOpLog.Get(Db.Name));
            Assert.Equal("Admin|2024-03-05 08:00|4|101|a|b|c|d|Dev1", string.Join("|", got.Operator, got.OpTime.ToString("yyyy-MM-dd HH:mm"),
                got.OpType, got.User, got.Obj1, got.Obj2, got.Obj3, got.Obj4, got.DeviceID));

            // AddAccess writes only to the listed database: the count there rises to 2, but Get
            // still returns one entry.
            Assert.Equal(1, OptOpLog.AddAccess(Db.Name, Op(9, 0, "x")));
            Assert.Equal(2, SqliteHelper.DCount(Db.Name, "OpLog", ""));      // MariaDB only
            Assert.Single(OptOpLog.Get(Db.Name));
        }

        [Fact]
        public void OpLogByTimeBoundsAndDeviceFilterThenClearAll()
        {
            OptOpLog.ClearAll(Db.Name);
            foreach (OpLog op in new[] { Op(8, 0, "d1"), Op(9, 0, "d1"), Op(9, 10, "d2"), Op(9, 20, "0"), Op(9, 30, ""), Op(9, 40, "-1"), Op(10, 0, "d1") })
                OptOpLog.Add(Db.Name, op);
            // Worked example: of the seven entries, 08:00 and 10:00 sit on the bounds and are
            // dropped, which leaves only 09:00 for d1.
            Func<string, string> at = dev => string.Join(",",
                OptOpLog.GetOplogByTime(Db.Name, "2024-03-05 08:00", "2024-03-05 10:00", dev).Select(o => o.OpTime.ToString("HHmm")));

            Assert.Equal("0900", at("d1"));                  // both bounds exclusive
            // DeviceIDs '0', '' and '-1' all fail the text comparison, because '-' sorts before
            // '0'. That leaves d1 and d2, with the later time listed first.
            Assert.Equal("0910,0900", at(""));               // no device: DeviceID > '0' as text
            // ClearAll returns the number of rows it removed, here all 7.
            Assert.Equal(7, OptOpLog.ClearAll(Db.Name));
            Assert.Empty(OptOpLog.Get(Db.Name));
        }

        [Fact]
        public void UsersAddGetUpdateDelete()
        {
            OptUserInfo.ClearAll(Db.Name);
            Sql("delete from Face; delete from FPVer9; delete from FPVer10");
            // PINs 10, 9 and 100 get IDs 1, 2 and 3 in insertion order, and the later ID checks
            // rely on that.
            foreach (string pin in new[] { "10", "9", "100" })
                Assert.Equal(1, OptUserInfo.Add(Db.Name, new UserInfo { PIN = pin, UserName = "U" + pin, DevSN = "S", Pri = "0", IDCard = "Vice", TZ = "1" }));

            Assert.Equal("9,10,100", string.Join(",", OptUserInfo.Get(Db.Name).Select(u => u.PIN)));   // numeric order
            // '009' finds PIN 9, so PINs are compared as numbers; a PIN that is not stored gives
            // null.
            UserInfo nine = OptUserInfo.Get(Db.Name, "009");
            Assert.Equal("2|u9|0|s|1", string.Join("|", nine.ID, nine.UserName, nine.IDCard, nine.DevSN, nine.TZ));
            Assert.Null(OptUserInfo.Get(Db.Name, "77"));

            nine.UserName = "Nine";
            // Update keeps ID 2 and changes only the name.
            Assert.Equal(1, OptUserInfo.Update(Db.Name, nine));
            Assert.Equal("2|nine", OptUserInfo.Get(Db.Name, "9").ID + "|" + OptUserInfo.Get(Db.Name, "9").UserName);
            // PIN 5 does not exist, so two users come back. Ordering by length makes the check
            // independent of the order they arrive in.
            Assert.Equal("10,100", string.Join(",", OptUserInfo.Get(Db.Name, L("100", "10", "5")).Select(u => u.PIN).OrderBy(p => p.Length)));

            // Delete takes PINs, and '010' removes user 10.
            Assert.Equal(1, OptUserInfo.Delete(Db.Name, L("010")));
            // Deleteids takes the user's faces and fingerprints with it.
            OptFace.AddAccess(Db.Name, new Face { ID = 1, PIN = "100" });
            OptFPVer9.AddAccess(Db.Name, new FPVer9 { ID = 1, PIN = "100" });
            OptFPVer10.AddAccess(Db.Name, new FPVer10 { ID = 1, PIN = "9" });
            // Deleteids takes IDs, and ID 3 is user 100. That user's face and version-9 template
            // go, while the version-10 template for PIN 9 stays.
            Assert.Equal(1, OptUserInfo.Deleteids(Db.Name, L("3")));
            Assert.Equal("9", string.Join(",", OptUserInfo.Get(Db.Name).Select(u => u.PIN)));
            Assert.Empty(OptFace.Get(Db.Name));
            Assert.Empty(OptFPVer9.Get(Db.Name));
            Assert.Single(OptFPVer10.Get(Db.Name));

            // Only PIN 9 is left, so ClearAll reports 1.
            Assert.Equal(1, OptUserInfo.ClearAll(Db.Name));
            Assert.Empty(OptUserInfo.Get(Db.Name));
        }

        [Fact]
        public void FacesAddReplacesSamePinAndFid()
        {
            OptFace.ClearAll(Db.Name);
            OptFace.Add(Db.Name, new Face { ID = 1, PIN = "5", FID = "0", Size = 3, Valid = "1", TmpStr = "Old", Version = "7", Reserved = 2 });
            // Same PIN and FID as ID 1, so this row replaces it. IDs 3 and 4 differ in FID or PIN
            // and are added alongside.
            OptFace.Add(Db.Name, new Face { ID = 2, PIN = "5", FID = "0", Size = 4, Valid = "1", TmpStr = "New", Version = "7", Reserved = 2 });
            OptFace.Add(Db.Name, new Face { ID = 3, PIN = "5", FID = "1" });
            OptFace.Add(Db.Name, new Face { ID = 4, PIN = "6", FID = "0" });

            // The field name 'ID' makes the list a list of IDs.
            Face f = Assert.Single(OptFace.Get(Db.Name, L("2"), "ID"));
            Assert.Equal("2|5|0|4|1|new|7|2", string.Join("|", f.ID, f.PIN, f.FID, f.Size, f.Valid, f.TmpStr, f.Version, f.Reserved));
            Func<List<Face>, string> ids = list => string.Join(",", list.Select(x => x.ID).OrderBy(i => i));
            Assert.Equal("2,3,4", ids(OptFace.Get(Db.Name)));
            Assert.Equal("2,4", ids(OptFace.Get(Db.Name, L("2", "4"), "ID")));
            // '05' matches PIN 5 as a number, giving IDs 2 and 3, which also matches the face
            // count of 2.
            Assert.Equal("2,3", ids(OptFace.Get(Db.Name, L("05"), "PIN")));
            Assert.Equal(2, OptFace.GetUserFaceCountFromDB(Db.Name, "5"));

            // PIN 5 had two faces, and both go although the call returns 1.
            Assert.Equal(1, OptFace.Delete(Db.Name, L("5")));
            Assert.Equal("4", ids(OptFace.Get(Db.Name)));
            Assert.Equal(1, OptFace.ClearAll(Db.Name));
            Assert.Empty(OptFace.Get(Db.Name));
        }

        [Fact]
        public void FingerprintsVer9And10AndBioDataOnMariaDbAndSqlite()
        {
            Sql("delete from FPVer9; delete from FPVer10");
            // Both tables were just emptied, so the single row each Get returns shows that
            // AddAccess wrote to the same store.
            Assert.Equal(1, OptFPVer9.AddAccess(Db.Name, new FPVer9 { ID = 1, PIN = "5", FID = "3", Size = 9, Valid = "1", TmpStr = "Nine", Version = "9" }));
            Assert.Equal(1, OptFPVer10.AddAccess(Db.Name, new FPVer10 { ID = 2, PIN = "6", TmpStr = "Ten" }));
            FPVer9 f9 = Assert.Single(OptFPVer9.Get(Db.Name));
            Assert.Equal("1|5|3|9|nine|9", string.Join("|", f9.ID, f9.PIN, f9.FID, f9.Size, f9.TmpStr, f9.Version));
            Assert.Equal("ten", Assert.Single(OptFPVer10.Get(Db.Name)).TmpStr);

            // Add stores on both sides: a second template for the same PIN and index replaces the first.
            OptBioData.ClearAll(Db.Name);
            OptBioData.Add(Db.Name, new BioData { PIN = "5", Index = 1, Type = "1", TmpStr = "T1", Valid = 1 });
            OptBioData.Add(Db.Name, new BioData { PIN = "5", Index = 1, Type = "1", TmpStr = "T2", Valid = 1 });
            OptBioData.Add(Db.Name, new BioData { PIN = "6", Index = 2, Type = "1", TmpStr = "T3", Valid = 1 });
            // On the SQLite side T2 has replaced T1, and the text keeps its case.
            Assert.Equal("5:1:T2,6:2:T3", Lite("select group_concat(PIN||':'||[Index]||':'||TmpStr) from (select * from BIODATA order by PIN)"));
            Assert.Equal("5:1:t2,6:2:t3", string.Join(",", OptBioData.Get(Db.Name).Select(b => b.PIN + ":" + b.Index + ":" + b.TmpStr)));
            // After the replacement PIN 5 has one template.
            Assert.Equal(1, OptBioData.GetUserBioDataCountFromDB(Db.Name, "5"));

            // '05' removes PIN 5, leaving only 6 on the SQLite side.
            Assert.Equal(1, OptBioData.Delete(Db.Name, L("05")));
            Assert.Equal("6", Lite("select group_concat(PIN) from BIODATA"));
            Assert.Equal(1, OptBioData.ClearAll(Db.Name));
        }

        [Fact]
        public void ShortMessagesOnSqlite()
        {
            OptSMS.ClearAll(Db.Name);
            DateTime begin = new DateTime(2024, 3, 5, 8, 0, 0);
            Assert.Equal(1, OptSMS.Add(Db.Name, new SMS { SMSId = 7, Type = 253, BeginTime = begin, ValidTime = 60, Content = "Hi", UserID = "5" }));
            OptSMS.Add(Db.Name, new SMS { SMSId = 8, Type = 254, BeginTime = begin, ValidTime = 30, Content = "All", UserID = "" });
            OptSMS.Add(Db.Name, new SMS { SMSId = 10, Type = 253, BeginTime = begin, ValidTime = 1 });     // no content, no user

            List<SMS> all = OptSMS.Get(Db.Name);
            Assert.Equal("7,8,10", string.Join(",", all.Select(s => s.SMSId)));
            // Get with a list filters on the row ID, here that of the second entry. Get with an
            // int, as for 10 below, filters on SMSId.
            SMS byId = Assert.Single(OptSMS.Get(Db.Name, L(all[1].ID.ToString())));
            Assert.Equal("8|254|30|All|" + begin, string.Join("|", byId.SMSId, byId.Type, byId.ValidTime, byId.Content, byId.BeginTime));
            SMS empty = Assert.Single(OptSMS.Get(Db.Name, L(all[2].ID.ToString())));
            // Content and UserID left unset read back as null.
            Assert.Equal(new object[] { null, null, 1 }, new object[] { empty.Content, OptSMS.Get(Db.Name, 10).UserID, empty.ValidTime });

            // Update finds the message by SMSId 7 and overwrites its content, user and valid time.
            Assert.Equal(1, OptSMS.Update(Db.Name, new SMS { SMSId = 7, Type = 253, BeginTime = begin, ValidTime = 5, Content = "Bye", UserID = "6" }));
            SMS seven = OptSMS.Get(Db.Name, 7);
            Assert.Equal("Bye|6|5", seven.Content + "|" + seven.UserID + "|" + seven.ValidTime);
            // An unknown SMSId gives an object with ID 0 rather than null.
            Assert.Equal(0, OptSMS.Get(Db.Name, 99).ID);

            // SMSId 9 matches nothing, so the result of 1 is for message 8.
            Assert.Equal(1, OptSMS.Delete(Db.Name, L("8", "9")));       // by SMSId
            // SMSIds 7 and 10 remain, which gives 2.
            Assert.Equal(2, OptSMS.ClearAll(Db.Name));
            Assert.Empty(OptSMS.Get(Db.Name));
        }

        [Fact]
        public void WorkcodesOnSqliteAddAccessOnMariaDb()
        {
            OptWorkcode.ClearAll(Db.Name);
            Assert.Equal(1, OptWorkcode.Add(Db.Name, new Workcode { WorkCode = "A1", WorkName = "Visit" }));
            OptWorkcode.Add(Db.Name, new Workcode { WorkCode = "B2", WorkName = "Lunch" });
            OptWorkcode.Add(Db.Name, new Workcode { WorkCode = "N3" });                   // no name
            // Update finds the row by its WorkCode.
            Assert.Equal(1, OptWorkcode.Update(Db.Name, new Workcode { WorkCode = "A1", WorkName = "Client" }));
            Workcode a1 = OptWorkcode.Get(Db.Name, "A1");
            Assert.Equal("A1|Client", a1.WorkCode + "|" + a1.WorkName);
            // An unknown code gives an object whose WorkCode is null, not a null object.
            Assert.Null(OptWorkcode.Get(Db.Name, "Z9").WorkCode);
            Assert.Null(OptWorkcode.Get(Db.Name, "N3").WorkName);
            Assert.Equal("A1,B2,N3", string.Join(",", OptWorkcode.Get(Db.Name).Select(w => w.WorkCode)));

            // C3 is not stored, so deleting B2 and C3 gives 1.
            Assert.Equal(1, OptWorkcode.Delete(Db.Name, L("B2", "C3")));
            // A1 and N3 remain, which gives 2.
            Assert.Equal(2, OptWorkcode.ClearAll(Db.Name));
            Assert.Empty(OptWorkcode.Get(Db.Name));

            Sql("delete from Workcode");
            // AddAccess writes the given ID 4 to the listed database, where the text reads back
            // lower-cased.
            OptWorkcode.AddAccess(Db.Name, new Workcode { ID = 4, WorkCode = "C3", WorkName = "Trip" });
            Assert.Equal("c3|trip", SqliteHelper.DLookup(Db.Name, "Workcode", "concat(workcode,'|',workname)", "ID=4"));
        }
    }
}
