/*
 * Reads, filters, deletes and inserts rows of the OpLog table through SqliteHelper, copying each
 * row column by column into an OpLog object. Get and GetOplogByTime use the same row-mapping loop;
 * GetOplogByTime adds a time window and a device condition. Add writes the entry twice. First
 * AddAccess assigns the next ID and runs a literal SQL string through Exec_S_Access, then Add runs
 * a parameterized insert that leaves ID out. AddAccess catches its own exceptions and returns 0,
 * so the second insert still runs when the first fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;

namespace SelsaVio.DBProcess
{
    public class OptOpLog
    {
        /// <summary>
        ///返回列表
        /// </summary>

        public static List<OpLog> Get(string dbname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            // Newest entries come first.
            strSql.Append("  from OpLog order by OpTime desc");

            List<OpLog> Oplogs = new List<OpLog>();
            using (SQLiteDataReader sdr = SqliteHelper.ExecuteReader(dbname, strSql.ToString()))
            {
                while (sdr.Read())
                {
                    OpLog log = new OpLog();
                    // Every text column is read with GetString, so a NULL in any of them stops the
                    // read.
                    log.ID = sdr.GetInt32(sdr.GetOrdinal("ID"));
                    log.User = sdr.GetString(sdr.GetOrdinal("User"));
                    log.Operator = sdr.GetString(sdr.GetOrdinal("Operator"));
                    log.DeviceID = sdr.GetString(sdr.GetOrdinal("DeviceID"));
                    // OpTime is read as text and parsed here, so it must be stored in a format
                    // Convert.ToDateTime accepts.
                    log.OpTime = Convert.ToDateTime(sdr.GetString(sdr.GetOrdinal("OpTime")));
                    log.OpType = sdr.GetString(sdr.GetOrdinal("OpType"));
                    log.Obj1 = sdr.GetString(sdr.GetOrdinal("Obj1"));
                    log.Obj2 = sdr.GetString(sdr.GetOrdinal("Obj2"));
                    log.Obj3 = sdr.GetString(sdr.GetOrdinal("Obj3"));
                    log.Obj4 = sdr.GetString(sdr.GetOrdinal("Obj4"));
                    Oplogs.Add(log);
                }

                // The list is returned from inside the using block, so the reader is disposed once
                // the list is complete.
                return Oplogs;
            }

        }

        //Get Oplog data by time(OpTime)
        public static List<OpLog> GetOplogByTime(string dbname, string starttime, string endtime, string devsn)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from OpLog");
            // Both bounds are exclusive: a row whose OpTime equals either bound is left out.
            strSql.Append(" where OpTime>@OpTime1 and OpTime<@OpTime2");
            if (devsn != "")//取出和设备有关的操作
            {
                strSql.Append(" and DeviceID=@devsn");
            }
            else//取出和设备无关的操作
            {
                // With no device given, this keeps only rows whose DeviceID compares greater than
                // "0". A DeviceID of exactly "0" is excluded.
                strSql.Append(" and DeviceID>@devsn");
                // This must happen before the parameter array below is built, because @devsn takes
                // the value of devsn at that point.
                devsn = "0";
            }
            strSql.Append(" order by OpTime desc");

            // A start or end string that Convert.ToDateTime cannot parse throws here, before any
            // query runs.
            SQLiteParameter[] parameters = {
	    					new SQLiteParameter("@OpTime1",Convert.ToDateTime(starttime)),
                            new SQLiteParameter("@OpTime2",Convert.ToDateTime(endtime)),
			    			new SQLiteParameter("@devsn",devsn)		
					};
            List<OpLog> Oplogs = new List<OpLog>();
            using (SQLiteDataReader sdr = SqliteHelper.ExecuteReader(dbname, strSql.ToString(), parameters))
            {
                while (sdr.Read())
                {
                    OpLog log = new OpLog();
                    log.ID = sdr.GetInt32(sdr.GetOrdinal("ID"));
                    log.User = sdr.GetString(sdr.GetOrdinal("User"));
                    log.Operator = sdr.GetString(sdr.GetOrdinal("Operator"));
                    log.DeviceID = sdr.GetString(sdr.GetOrdinal("DeviceID"));
                    log.OpTime = Convert.ToDateTime(sdr.GetString(sdr.GetOrdinal("OpTime")));
                    log.OpType = sdr.GetString(sdr.GetOrdinal("OpType"));
                    log.Obj1 = sdr.GetString(sdr.GetOrdinal("Obj1"));
                    log.Obj2 = sdr.GetString(sdr.GetOrdinal("Obj2"));
                    log.Obj3 = sdr.GetString(sdr.GetOrdinal("Obj3"));
                    log.Obj4 = sdr.GetString(sdr.GetOrdinal("Obj4"));
                    Oplogs.Add(log);
                }

                return Oplogs;
            }

        }

        //清空
        public static int ClearAll(string dbname)
        {
            // Removes every row with no condition and returns whatever
            // SqliteHelper.ExecuteNonQuery reports.
            string strSql = "delete from OpLog";
            return SqliteHelper.ExecuteNonQuery(dbname, strSql);
        }
        public static int Add(string dbname, OpLog oplog)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OpLog(");
            strSql.Append("Operator,OpTime,OpType,User,Obj1,Obj2,Obj3,Obj4,DeviceID");
            strSql.Append(") values (");
            strSql.Append("@Operator,@OpTime,@OpType,@User,@Obj1,@Obj2,@Obj3,@Obj4,@DeviceID");
            strSql.Append(") ");

            // ID is not part of this insert, and the value Add returns comes only from this
            // statement.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Operator",oplog.Operator),
					new SQLiteParameter("@OpTime",oplog.OpTime),					
					new SQLiteParameter("@OpType",oplog.OpType),					
					new SQLiteParameter("@User",oplog.User),
                    new SQLiteParameter("@Obj1",oplog.Obj1),
					new SQLiteParameter("@Obj2",oplog.Obj2),
                    new SQLiteParameter("@Obj3",oplog.Obj3),
				    new SQLiteParameter("@Obj4",oplog.Obj4),
				    new SQLiteParameter("@DeviceID",oplog.DeviceID)			
					};
            // Runs first so that oplog.ID is set before this method returns. Its own result is
            // discarded.
            AddAccess(dbname, oplog);
            return SqliteHelper.ExecuteNonQuery(dbname, SqliteHelper.ConnString(dbname), strSql.ToString(), parameters);
        }

        public static int AddAccess(string dbname, OpLog oplog)
        {

            try
            {
                // The ID is written back into the caller's oplog object.
                oplog.ID = CommonClass.T11.AsIntegerF(SqliteHelper.GetNextID(dbname, "OpLog", "ID", ""));

                // Values are inlined into the SQL text: strings through QuotedStr, the time
                // through SqlAccessSqlDatetime. Placeholders {0} to {9} must stay in the same
                // order as the column list.
                string strSql = string.Format("insert into OpLog([ID],[Operator],[OpTime],[OpType],[User],[Obj1],[Obj2],[Obj3],[Obj4],[DeviceID]) values ({0},{1},{2},{3},{4},{5},{6},{7},{8},{9} ) ",
                    CommonClass.T11.IntAsStrF(oplog.ID),
                    CommonClass.T11.QuotedStr(oplog.Operator),
                    SqliteHelper.SqlAccessSqlDatetime(dbname, oplog.OpTime),
                    CommonClass.T11.QuotedStr(oplog.OpType),
                    CommonClass.T11.QuotedStr(oplog.User),
                    CommonClass.T11.QuotedStr(oplog.Obj1),
                    CommonClass.T11.QuotedStr(oplog.Obj2),
                    CommonClass.T11.QuotedStr(oplog.Obj3),
                    CommonClass.T11.QuotedStr(oplog.Obj4),
                    CommonClass.T11.QuotedStr(oplog.DeviceID));

                return SqliteHelper.Exec_S_Access(dbname, strSql);
            }
            catch (System.Exception ex)
            {
                // The error is only written to the console, and the method falls through to return
                // 0.
                CommonClass.CommonClass.ConsoleWrite("error:" + ex.Message);
            }
            return 0;
        }

    }
}
