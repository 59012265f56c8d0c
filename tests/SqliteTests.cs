/*
 * Exercises SqliteHelper's SQLite helpers against the Workcode table. The tests cover creating a
 * missing file on first use, one file per name in full mode, parameterized commands and readers,
 * the column check, external transactions, and the all-or-nothing batch in ExecuteManySql.
 * gConnRec.fullmode decides whether ConnString maps every name to one shared file or gives each
 * name its own file.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using SelsaVio.DBProcess;
using Xunit;

namespace Tests
{
    /// <summary>J6: the local SQLite push database (the file SqliteHelper.ConnString names).</summary>
    public class SqliteTests
    {
        public SqliteTests()
        {
            Db.Setup();
        }

        static string FileOf(string dbname)
        {
            // Assumes ConnString begins with "Data Source=" and returns the rest as the file path.
            return SqliteHelper.ConnString(dbname).Substring("Data Source=".Length);
        }

        static long Count(string where)
        {
            // SQLite returns count(*) as a 64-bit integer, hence the cast to long; the where
            // clause is pasted in, for example "workcode='c'".
            return (long)SqliteHelper.ExecuteScalar("j6", "select count(*) from Workcode where " + where);
        }

        [Fact]
        public void MissingFileIsMadeAndUsed()
        {
            // Non-full mode: one file pushdb.db for every name (checkIfDBSQLExist once looked for pushdbj6.db and recursed).
            CommonClass.CommonClass.gConnRec.fullmode = false;
            // Removes the file so the next call has to create it.
            File.Delete(FileOf("j6"));
            // A delete on the new file affects 0 rows without failing, so creating the file also
            // creates the Workcode table.
            Assert.Equal(0, SqliteHelper.ExecuteNonQuery("j6", "delete from Workcode"));
            Assert.True(File.Exists(FileOf("j6")));
            Assert.EndsWith("pushdb.db", FileOf("j6"));

            Assert.Equal(1, SqliteHelper.Exec_S("j6", "insert into Workcode (workcode, workname) values ('1', 'Day')"));
            Assert.Equal(1, SqliteHelper.ExecuteNonQuery("j6", SqliteHelper.ConnString("j6"),
                "insert into Workcode (workcode, workname) values (@c, @n)", new SQLiteParameter("@c", "2"), new SQLiteParameter("@n", "Night")));
            Assert.Equal(2L, Count("1=1"));
            using (var reader = SqliteHelper.ExecuteReader("j6", "select workname from Workcode where workcode=@c", new SQLiteParameter("@c", "2")))
            {
                Assert.True(reader.Read());
                Assert.Equal("Night", reader.GetString(0));
                // Only the row with workcode "2" matches.
                Assert.False(reader.Read());
            }

            using (var conn = new SQLiteConnection(SqliteHelper.ConnString("j6")))
            {
                conn.Open();
                Assert.True(SqliteHelper.CheckIfTableFieldsExist("j6", conn, "Workcode", "workname"));
                Assert.False(SqliteHelper.CheckIfTableFieldsExist("j6", conn, "Workcode", "nosuch"));
                using (var trans = conn.BeginTransaction())
                {
                    // The delete sees both rows inside the transaction and is then rolled back.
                    Assert.Equal(2, SqliteHelper.ExecuteNonQuery("j6", trans, "delete from Workcode"));
                    trans.Rollback();
                }
            }
            // Both rows survive, so the helper ran on the caller's transaction and did not commit
            // on its own.
            Assert.Equal(2L, Count("1=1"));
        }

        [Fact]
        public void FullModeFilePerName()
        {
            // Saved and restored in finally so later tests see the shared value from before full
            // mode.
            string shared = SqliteHelper.connString;
            CommonClass.CommonClass.gConnRec.fullmode = true;
            try
            {
                File.Delete(FileOf("j6full"));
                // The name is trimmed, so " j6full " maps to pushdbj6full.db.
                Assert.EndsWith("pushdbj6full.db", FileOf(" j6full "));
                Assert.Equal(0, SqliteHelper.ExecuteNonQuery("j6full", "delete from Workcode"));
                Assert.True(File.Exists(FileOf("j6full")));
            }
            finally
            {
                CommonClass.CommonClass.gConnRec.fullmode = false;
                SqliteHelper.connString = shared;
            }
        }

        [Fact]
        public void ManySqlCommitsAllOrNothing()
        {
            SqliteHelper.ExecuteNonQuery("j6", "delete from Workcode");
            SqliteHelper.ExecuteManySql(new List<ManySql>
            {
                new ManySql { sSql = "insert into Workcode (workcode) values (@c)", Paras = new[] { new SQLiteParameter("@c", "a") } },
                new ManySql { sSql = "insert into Workcode (workcode) values ('b')" }
            });
            // Both statements were committed, the parameterized one and the literal one.
            Assert.Equal(2L, Count("1=1"));

            // The second statement fails on a missing table, and the SQLiteException reaches the
            // caller.
            Assert.ThrowsAny<SQLiteException>(() => SqliteHelper.ExecuteManySql(new List<ManySql>
            {
                new ManySql { sSql = "insert into Workcode (workcode) values ('c')" },
                new ManySql { sSql = "insert into nosuch values (1)" }
            }));
            // The 'c' row from the first statement is absent, so the failed batch was rolled back
            // as a whole.
            Assert.Equal(0L, Count("workcode='c'"));
        }
    }
}
