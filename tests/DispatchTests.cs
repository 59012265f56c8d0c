/*
 * Checks the database list and the SQL dispatch helpers against the listed database. It covers the
 * list record and its ODBC string, reads and writes through the helpers, what happens when one
 * statement of a batch is refused, the rewriting of Access-style SQL for MySQL, and the date and
 * cast fragments produced for each database type. Tests that write start from Reset, which
 * rebuilds table j4. The one test that adds a list entry removes it again in a finally block.
 */
using System;
using System.Windows.Forms;
using SelsaVio.DBProcess;
using Xunit;

namespace Tests
{
    /// <summary>J4: the database list and the dispatch of SQL to the listed database (MariaDB here).</summary>
    public class DispatchTests
    {
        public DispatchTests()
        {
            // xUnit builds a new instance of the class for every test, so this call runs before
            // each test.
            Db.Setup();
        }

        // Several statements split on ';'; the table is this class's own.
        static void Reset()
        {
            // Dropping first makes every test start from an empty j4, whatever an earlier test
            // left there. A refused batch fails the test here rather than in a later assertion.
            Assert.True(SqliteHelper.Excute_SQL(Db.Name,
                "drop table if exists j4; create table j4 (id integer, parent_id integer, name varchar(20))"));
        }

        [Fact]
        public void ListedRecordAndItsOdbcString()
        {
            // The name is passed upper-cased, and the test still expects the record whose DBName
            // is the original spelling.
            DBData rec = SqliteHelper.GetDBRec(Db.Name.ToUpper());
            Assert.Equal(Db.Name, rec.DBName);
            Assert.Equal(DBConnType.MySQL, rec.dbtype);
            // A leading space on the name is expected to still resolve to MySQL.
            Assert.Equal(DBConnType.MySQL, SqliteHelper.CheckIDBType(" " + Db.Name));
            // The string is rebuilt from the record's own fields, with Db.SqlName as the database.
            // It must equal both the stored connectionstring and the result of
            // GetConnectionString, so all three paths agree.
            string odbc = mySQLHelper.GetConnectionstring(rec.DriverName, rec.SQL_ServerName, rec.PortNo.ToString(),
                rec.SQL_UserID, rec.SQL_Password, Db.SqlName);
            Assert.Equal(odbc, rec.connectionstring);
            Assert.Equal(odbc, SqliteHelper.GetConnectionString(Db.Name));
        }

        [Fact]
        public void RowsWrittenAndReadThroughTheList()
        {
            Reset();
            // On the empty table GetNextID gives 1 and DCount gives 0.
            Assert.Equal(1, Convert.ToInt32(SqliteHelper.GetNextID(Db.Name, "j4", "id")));
            Assert.Equal(0, SqliteHelper.DCount(Db.Name, "j4"));
            // The batch of four inserts is expected to return 1, not 4. The first insert uses the
            // bracketed name [j4], which this path must accept.
            Assert.Equal(1, SqliteHelper.Exec_S_Access(Db.Name,
                "insert into [j4] values (1, 0, 'Root'); insert into j4 values (2, 1, 'kid');" +
                "insert into j4 values (3, 2, 'leaf'); insert into j4 values (7, 0, 'other')"));

            Assert.Equal(4, SqliteHelper.OpenRecordSet(Db.Name, "select * from [j4]").Rows.Count);
            // 'Root' was stored, and DLookup is expected to return it lower-cased as 'root'.
            Assert.Equal("root", SqliteHelper.DLookup(Db.Name, "j4", "name", "id=1"));
            // When no row matches, the result is the integer 0 rather than null or an empty
            // string.
            Assert.Equal(0, SqliteHelper.DLookup(Db.Name, "j4", "name", "id=99"));
            Assert.Equal(7, Convert.ToInt32(SqliteHelper.DMax(Db.Name, "j4", "id")));
            // The optional criteria filters rows before the aggregate: only row 2 has parent_id=1,
            // so DMax gives 2.
            Assert.Equal(2, Convert.ToInt32(SqliteHelper.DMax(Db.Name, "j4", "id", "parent_id=1")));
            Assert.Equal(1, Convert.ToInt32(SqliteHelper.DMin(Db.Name, "j4", "id")));
            // Rows 1 and 7 have parent_id 0, which gives the count of 2.
            Assert.Equal(2, SqliteHelper.DCount(Db.Name, "j4", "parent_id=0"));
            Assert.Equal(4, SqliteHelper.DCountF(Db.Name, "j4", "name"));
            // With the largest id at 7, GetNextID gives 8, one more than the maximum.
            Assert.Equal(8, Convert.ToInt32(SqliteHelper.GetNextID(Db.Name, "j4", "id")));
            // Row 3 is the only child of row 2.
            Assert.Equal(3, Convert.ToInt32(SqliteHelper.GetData(Db.Name, "select id from j4 where parent_id=2").Rows[0][0]));

            var tree = new TreeView();
            // The top level holds the rows whose parent_id is 0, and each row hangs under the node
            // whose id equals its parent_id. Node text is id:name, giving the chain 1:root, 2:kid,
            // 3:leaf, plus 7:other with no children.
            SqliteHelper.FillTreeView(Db.Name, ref tree, "1=1", "id, name", "j4", "parent_id", 0, "id", "name", "name", false, true);
            Assert.Equal(2, tree.Nodes.Count);
            Assert.Equal("1:root", tree.Nodes[0].Text);
            Assert.Equal("2:kid", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal("3:leaf", tree.Nodes[0].Nodes[0].Nodes[0].Text);
            Assert.Equal("7:other", tree.Nodes[1].Text);
            Assert.Empty(tree.Nodes[1].Nodes);

            // mySQLHelper.Quote makes a MySQL literal of a folder path that ends in a backslash.
            Assert.Equal(1, SqliteHelper.Exec_S_Access(Db.Name, "insert into j4 values (8, 0, " + mySQLHelper.Quote(@"C:\Data\") + ")"));
            // The path is expected back with both backslashes, lower-cased. In MySQL's default
            // string syntax a bare trailing backslash would escape the closing quote, so the
            // literal cannot leave it bare.
            Assert.Equal(@"c:\data\", SqliteHelper.DLookup(Db.Name, "j4", "name", "id=8"));
        }

        [Fact]
        public void RefusedStatementStopsTheBatch()
        {
            Reset();
            // Clearing the error text first lets the NotEqual check below prove that this batch
            // set it.
            CommonClass.T11.ErrorException = "";
            // The batch fails at the second statement. The count of 1 afterwards shows that the
            // first insert stays and the third never runs.
            Assert.False(SqliteHelper.Excute_SQL(Db.Name,
                "insert into j4 values (1, 0, 'a'); insert into nosuch values (1); insert into j4 values (2, 0, 'b')"));
            Assert.NotEqual("", CommonClass.T11.ErrorException);
            Assert.Equal(1, SqliteHelper.DCount(Db.Name, "j4"));
            // A refused statement is reported as 0 by Exec_S_Access and as null by OpenRecordSet,
            // without an exception.
            Assert.Equal(0, SqliteHelper.Exec_S_Access(Db.Name, "insert into nosuch values (1)"));
            Assert.Null(SqliteHelper.OpenRecordSet(Db.Name, "select * from nosuch"));
        }

        [Fact]
        public void FixMySQLStatementQuotesNamesAndTypesOnlyOnMySQL()
        {
            // The expected rewrite turns brackets into backticks, lower-cases everything, drops
            // the dbo. prefix and turns DayName into daynames. It also removes the space between
            // Count or Max and the opening bracket.
            Assert.Equal("select `name`, count(id) from daynames where max(x)=1",
                SqliteHelper.FixMySQLStatement(Db.Name, "Select [Name], Count (ID) From dbo.DayName Where Max (X)=1"));
            // Money becomes decimal(19,4) and bracketed Index and type become backticked. The
            // missing space after `type` and the double space before t are kept as written.
            Assert.Equal("create table t(`index` integer, `type`integer, t  decimal(19,4))",
                SqliteHelper.FixMySQLStatement(Db.Name, "Create table t([Index] Integer, [type]Integer, t  Money)"));
            // An unlisted name is Access: CheckIDBType/GetConnectionString only search the list, nothing is opened.
            Assert.Equal("Select [Name]", SqliteHelper.FixMySQLStatement("j4unlisted", "Select [Name]"));
        }

        [Fact]
        public void SqlFormsPerDatabaseType()
        {
            // These only ask CheckIDBType for the type (a search of the list): nothing is opened.
            SqliteHelper.CashedDBList.Add(new DBData { DBName = "j4sqlserver", ConnectionTypei = 1, dbtype = DBConnType.SQLServer });
            // The list is static, so the temporary SQL Server entry is removed in finally even
            // when an assertion fails; otherwise it would still be in the list for later tests.
            try
            {
                // Worked example for 5 March 2020 07:08:09. MySQL gets '2020-3-5 07:08:09', SQL
                // Server wraps the same text in convert(datetime,...,5), and the unlisted name
                // gets #2020/3/5 07:08:09#. Month and day are not zero-padded, but the time is.
                var t = new DateTime(2020, 3, 5, 7, 8, 9);
                Assert.Equal("'2020-3-5 07:08:09'", SqliteHelper.SqlAccessSqlDatetime(Db.Name, t));
                Assert.Equal("  convert(datetime,'2020-3-5 07:08:09',5)", SqliteHelper.SqlAccessSqlDatetime("j4sqlserver", t));
                Assert.Equal("#2020/3/5 07:08:09#", SqliteHelper.SqlAccessSqlDatetime("j4unlisted", t));
                // This form takes no database name and gives the Access date without a time.
                Assert.Equal("#2020/3/5#", SqliteHelper.SqlAccessSqlDate(t));

                // MySQL casts all three kinds to DECIMAL, SQL Server uses INT or numeric(9,2), and
                // an unlisted name gets CLng, CDbl or CCur. Each fragment ends with a space.
                Assert.Equal("CAST(f AS DECIMAL) ", SqliteHelper.GetIntSQLFun(Db.Name, "f"));
                Assert.Equal("CAST(f AS DECIMAL) ", SqliteHelper.GetDoubleSQLFun(Db.Name, "f"));
                Assert.Equal("CAST(f AS DECIMAL) ", SqliteHelper.GetCurrencySQLFun(Db.Name, "f"));
                Assert.Equal("CAST(f AS INT) ", SqliteHelper.GetIntSQLFun("j4sqlserver", "f"));
                Assert.Equal("CAST(f AS numeric(9,2)) ", SqliteHelper.GetDoubleSQLFun("j4sqlserver", "f"));
                Assert.Equal("CAST(f AS numeric(9,2)) ", SqliteHelper.GetCurrencySQLFun("j4sqlserver", "f"));
                Assert.Equal("CLng(f) ", SqliteHelper.GetIntSQLFun("j4unlisted", "f"));
                Assert.Equal("CDbl(f) ", SqliteHelper.GetDoubleSQLFun("j4unlisted", "f"));
                Assert.Equal("CCur(f) ", SqliteHelper.GetCurrencySQLFun("j4unlisted", "f"));
            }
            finally
            {
                SqliteHelper.CashedDBList.RemoveAll(d => d.DBName == "j4sqlserver");
            }
        }
    }
}
