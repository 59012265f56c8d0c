/*
 * Reads, writes and clears attendance log rows through SqliteHelper, building every statement as
 * literal SQL text. Get and GetAttlogByTime join AttLog to UserInfo and Device and map each row
 * into an AttLog. Add stores one record: it inserts into AttLog, records a TPush_record in the
 * transaction log and inserts into ZKAttlog. When EnableTimeAcOnlySync is set, it also adds an
 * Emp_ACTrans row through GetEmp_Id. AttLogProcess handles a batch: CreateAttlog parses each
 * tab-separated line, Add_ returns the SQL for it, and the statements gather in a temporary file
 * that is run in a single call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using CommonClass;
using Dal;
using System.Reflection;
using System.Windows.Forms;

namespace SelsaVio.DBProcess
{
    /// <summary>签到对象操作</summary>
    public class OptAttLog 
    {
        /// <summary>获取所有的签到记录</summary>
        /// <param name="dbname">数据库</param>
        /// <returns>签到记录</returns>
        public static List<AttLog> Get(string dbname)
        {
            StringBuilder strSql = new StringBuilder();
            // Left joins keep log rows that have no matching user or device; only UserName and
            // DevName come from the joined tables. Newest records come first.
            strSql.Append("select AttLog.*,UserInfo.UserName ,[Device].DevName from AttLog left join   UserInfo on (AttLog.[PIN]= UserInfo.[PIN]) left join [Device] on AttLog.[DeviceID]=[Device].[DevSN] order by AttLog.AttTime desc");
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
            List<AttLog> v = new List<AttLog>();
            if (dt != null)
            {
                AttLog m = null;
                foreach (DataRow dr in dt.Rows)
                {
                    m = new AttLog();
                    m.ID = dr["ID"].AsIntegerF();
                    m.PIN = dr["PIN"].AsstringF();
                    // A value that Convert.ToDateTime rejects is skipped silently. AttTime then
                    // keeps whatever the new AttLog already holds, and the row is still added.
                    try
                    {
                        m.AttTime = Convert.ToDateTime(dr["AttTime"]);
                    }
                    catch
                    {
                    }
                    m.Status = dr["Status"].AsstringF();
                    m.Verify = dr["Verify"].AsstringF();
                    m.WorkCode = dr["WorkCode"].AsstringF();
                    m.Reserved1 = dr["Reserved1"].AsstringF();
                    m.Reserved2 = dr["Reserved2"].AsstringF();
                    m.DeviceID = dr["DeviceID"].AsstringF();
                    m.Temprature = dr["Temprature"].AsstringF();
                    m.UserName = dr["UserName"].AsstringF();
                    m.DeviceName = dr["DevName"].AsstringF();
                    v.Add(m);
                    // Processes pending window messages after each row so the form stays
                    // responsive while a large table is mapped.
                    Application.DoEvents();
                }
            }
            return v;
        }

        /// <summary>按时间范围查询</summary>
        /// <param name="dbname">数据库</param>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>

        /// <param name="userid">用户</param>
        /// <param name="devicesn">设备</param>
        /// <param name="orderbyDevice">按设备排序</param>
        /// <param name="orderbyuserid">按用户排序</param>
        /// <returns>签到记录</returns>
        public static List<AttLog> GetAttlogByTime(string dbname, string starttime, string endtime, string userid, string devsn, bool orderbyDevice, bool orderbyuserid)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select AttLog.*,UserInfo.UserName ,[Device].DevName from AttLog left join   UserInfo on (AttLog.[PIN]= UserInfo.[PIN]) left join [Device] on AttLog.[DeviceID]=[Device].[DevSN] ");
            // Both sides are compared as whole-day integers, Year*10000 + Month*100 + Day, so day
            // 7 of month 5 becomes Year*10000 + 507. The time of day drops out of the log side.
            // Each bound is converted with T11.DateToInt before being written into the SQL.
            strSql.Append(" where ((Year(AttLog.AttTime) * 10000 + Month(AttLog.AttTime) * 100 + Day(AttLog.AttTime))>=" + T11.DateToInt(Convert.ToDateTime(starttime)) + " )and ((Year(AttLog.AttTime) * 10000 + Month(AttLog.AttTime) * 100 + Day(AttLog.AttTime))<=" + T11.DateToInt(Convert.ToDateTime(endtime)) + ")");

            // A user filter replaces the device filter: when userid is non-blank, devsn is not
            // applied at all.
            if (userid.Trim() != "")
            {
                long useridNumber;
                // If the text does not parse, TryParse leaves 0, so the query then matches PIN 0.
                // The column side is wrapped by SqliteHelper.GetIntSQLFun and compared with the
                // parsed number.
                long.TryParse(userid.Trim(), out useridNumber);
                strSql.Append(" and " + SqliteHelper.GetIntSQLFun(dbname, "AttLog.PIN") + "=" + useridNumber.ToString());
            }
            else
            {
                if (devsn.Trim() != "")
                {
                    strSql.Append("  and AttLog.DeviceID=" + T11.QuotedStr(devsn));
                }
                userid = "0";
            }
            // Device ordering wins when both flags are set. Either ordered choice sorts ascending
            // by time within its group; with neither flag the list is newest first.
            if (orderbyDevice) strSql.Append(" order by  AttLog.DeviceID asc,AttTime asc");
            else if (orderbyuserid) strSql.Append(" order by " + SqliteHelper.GetIntSQLFun(dbname, "AttLog.PIN") + " asc,AttTime asc");
            if (!orderbyDevice && !orderbyuserid) strSql.Append(" order by  AttTime desc");
            DataTable dt = SqliteHelper.OpenRecordSet(dbname,strSql.ToString() );
            List<AttLog> v = new List<AttLog>();
            // A null table only writes the failing SQL to the console; the caller still gets an
            // empty list.
            if (dt == null) CommonClass.CommonClass.ConsoleWrite("Error" + strSql.ToString());
            if (dt != null)
            {
                AttLog m = null;
                foreach (DataRow dr in dt.Rows)
                {
                    m = new AttLog();
                    m.ID = dr["ID"].AsIntegerF();
                    m.PIN = dr["PIN"].AsstringF();
                    try
                    {
                        m.AttTime = Convert.ToDateTime(dr["AttTime"]);
                    }
                    catch
                    {
                    }
                    m.Status = dr["Status"].AsstringF();
                    m.Verify = dr["Verify"].AsstringF();
                    m.WorkCode = dr["WorkCode"].AsstringF();
                    m.Reserved1 = dr["Reserved1"].AsstringF();
                    m.Reserved2 = dr["Reserved2"].AsstringF();
                    m.DeviceID = dr["DeviceID"].AsstringF();
                    m.Temprature = dr["Temprature"].AsstringF();
                    m.UserName = dr["UserName"].AsstringF();
                    m.DeviceName = dr["DevName"].AsstringF();
                    v.Add(m);
                    Application.DoEvents();
                }
            }
            return v;
        }
      
        /// <summary>清空签到记录</summary>
        /// <param name="dbname">数据库</param>
        /// <returns>签到记录数</returns>
        public static int ClearAll(string dbname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from AttLog");
            // Removes every AttLog row in one statement and returns what Exec_S_Access reports.
            return SqliteHelper.Exec_S_Access(dbname, strSql.ToString());

        }


        /// <summary>根据工号查询Emp_id</summary>
        public static string GetEmp_Id(string dbname, int bage)
        {
            // Matches the badge number against Badge cast to an integer, so a stored badge of
            // '007' matches 7. A missing row, or an emp_Id that converts to 0, counts as not found
            // below.
            string Emp_id = CommonClass.T11.AsstringF(SqliteHelper.DLookup(dbname, "Employees", "emp_Id", "CAST(Badge AS INT) = " + bage.ToString()));

            if (CommonClass.T11.AscurrencyF(Emp_id) == 0)
            {
                // The new employee first gets an id equal to the badge. For example, badge 15 that
                // is not found leads to an insert with Emp_id 15, Firm_id and Dur_id 1, and the
                // badge stored as text.
                Emp_id = CommonClass.T11.AscurrencyF(bage).ToString();
                string sqlStr = "  Insert Into\r\n                        [Employees]([Emp_id] , [Firm_id] , [Dur_id] , [Name_a] ,\r\n                        [Name_e] , [Badge] ,UseOverTime,UseHoliday,FixLate ) Values(" + Emp_id + ",1,1,'موظف جديد','New Employee','" + bage + "',0,0,0)";
                // When that insert reports 0 rows, it is repeated with the next id from GetNextID.
                // The second result is not checked, and the chosen id is returned either way.
                if (SqliteHelper.Exec_S_Access(dbname, sqlStr) == 0)
                {
                    Emp_id = CommonClass.T11.AsstringF(SqliteHelper.GetNextID(dbname, "Employees", "emp_Id", ""));
                    sqlStr = "  Insert Into\r\n                        [Employees]([Emp_id] , [Firm_id] , [Dur_id] , [Name_a] ,\r\n                        [Name_e] , [Badge] ,UseOverTime,UseHoliday,FixLate ) Values(" + Emp_id + ",1,1,'موظف جديد','New Employee','" + bage + "',0,0,0)";
                    SqliteHelper.Exec_S_Access(dbname, sqlStr);
                }
                return Emp_id;
                }
            else return Emp_id;
        }
        /// <summary>添加签到记录</summary>
        /// <param name="dbname">数据库</param>
        /// <param name="attlog">签到记录</param>
        /// <returns>插入的记录数，失败返回0</returns>
        public static int Add(string dbname, AttLog attlog)
        {
            CommonClass.T11.AddToLog("dbname" + dbname,INFO_TYPE._information);
            // The ID is taken as the next free AttLog ID before the insert and stored back on
            // attlog, so the caller's object carries the new ID.
            attlog.ID = CommonClass.T11.AsIntegerF(SqliteHelper.GetNextID(dbname, "AttLog", "ID", ""));
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into AttLog(");
            strSql.Append("[PIN] , [AttTime] , [Status] , [Verify] , [WorkCode] , [Reserved1] , [Reserved2] , [DeviceID] , [ID],[Temprature]");
            strSql.Append(") values (");
            strSql.Append("@PIN,@AttTime,@Status,@Verify,@WorkCode,@Reserved1,@Reserved2,@DeviceID,@id,@Temprature");
            strSql.Append(") ");
            string sqlNoparam = strSql.ToString();
            // The @ names are not bound parameters: each is replaced by text. Strings are quoted
            // by QuotedStr, and the time is formatted for the database by SqlAccessSqlDatetime.
            sqlNoparam = sqlNoparam.Replace("@id", attlog.ID.AsstringF());
            sqlNoparam = sqlNoparam.Replace("@PIN", attlog.PIN.QuotedStr());
            sqlNoparam = sqlNoparam.Replace("@AttTime", SqliteHelper.SqlAccessSqlDatetime(dbname, attlog.AttTime));
            sqlNoparam = sqlNoparam.Replace("@Status", attlog.Status.QuotedStr());
            sqlNoparam = sqlNoparam.Replace("@Verify", attlog.Verify.QuotedStr());
            sqlNoparam = sqlNoparam.Replace("@WorkCode", attlog.WorkCode.QuotedStr());
            sqlNoparam = sqlNoparam.Replace("@Reserved1", attlog.Reserved1.QuotedStr());
            sqlNoparam = sqlNoparam.Replace("@Reserved2", attlog.Reserved2.QuotedStr());
            sqlNoparam = sqlNoparam.Replace("@DeviceID", attlog.DeviceID.QuotedStr());
            sqlNoparam = sqlNoparam.Replace("@Temprature", attlog.Temprature.QuotedStr()); 

            try
            {
                // A result of 0 rows stops here with 0. An exception is only logged, and the
                // method carries on with the ZKAttlog and Emp_ACTrans writes.
                if (SqliteHelper.Exec_S_Access(dbname, sqlNoparam) == 0) return 0;
            }catch(Exception ex)
            {
                CommonClass.CommonClass.ConsoleWrite(sqlNoparam);
                CommonClass.CommonClass.ConsoleWrite("error:" + ex.Message);
            }

            TPush_record slog =new TPush_record();
            // Looks up the Device row id by serial number; an unknown serial gives "0" as the
            // pushed record's device id.
            attlog.DEVID = CommonClass.T11.AsIntegerF(SqliteHelper.DLookup(dbname, "Device", "id", "DevSN=" + attlog.DeviceID.QuotedStr()));
            if(attlog.DEVID >0) slog.DeviceID = attlog.DEVID.ToString();
            else slog.DeviceID = "0";
            slog.EnrollNumber = attlog.PIN;
            slog.Status = attlog.Status;
            slog.VerifyMode = attlog.Verify;
            slog.WorkCode = attlog.WorkCode;
            int DbDate=0;
            int DbTime = 0;
            string DbStrDate = "";
            string DbStrTime = "";
            // DecodeDateTimetostri fills DbDate, DbTime, DbStrDate and DbStrTime through ref and
            // returns the string used as the pushed time. The four values feed the inserts below,
            // so this call must come first.
            slog.AttTime = CommonClass.CommonClass.DecodeDateTimetostri(attlog.AttTime, ref  DbDate, ref  DbTime, ref  DbStrDate, ref  DbStrTime);
            // Appends the pushed record to the output file chosen for this device serial.
            CommonClass.CommonClass.AddToTransLog(CommonClass.CommonClass.GetoutputFileName(attlog.DeviceID), slog);
          
            string strSQLInsert;
            try
            {
                // LogDate and logtime record the current clock, when the row is stored, while
                // Log_Date, Log_time and their string forms come from the log's own time.
                // EnrollNumberi and Tempratured hold the PIN and the temperature converted to
                // numbers.
                string[] sql ={"Insert Into   [ZKAttlog]([AttTime] , [DeviceID] , [EnrollNumber] , [LogDate] , [logtime] , [Status] , [VerifyMode] , [WorkCode],[Temprature],Log_Date,Log_time,Log_Datestr,logt_imestr,EnrollNumberi,Tempratured)Values (" ,
                    CommonClass.T11.QuotedStr(CommonClass.CommonClass.DateTimeTostr(attlog.AttTime)) , " , " , 
                    CommonClass.T11.QuotedStr(attlog.DeviceID) ,
                        " ," , CommonClass.T11.QuotedStr(attlog.PIN) , " , " , 
                          CommonClass.T11.DateToInt(DateTime.Now).ToString() , " , " , 
                    CommonClass.T11.TimeToInts(DateTime.Now).ToString(), ", " , CommonClass.T11.QuotedStr(attlog.Status) ,
                        " , " , CommonClass.T11.QuotedStr(attlog.Verify) , " , " ,CommonClass.T11.QuotedStr(attlog.WorkCode),
                    "," ,CommonClass.T11.QuotedStr(attlog.Temprature),",",DbDate.ToString(),",",DbTime.ToString(),
                        " ," , CommonClass.T11.QuotedStr(DbStrDate) , "," , 
                        CommonClass.T11.QuotedStr(DbStrTime) ,
                    ",",CommonClass.T11.AsstringF(CommonClass.T11.AsIntegerF(attlog.PIN)),
                    ",",CommonClass.T11.AsstringF(CommonClass.T11.AscurrencyF(attlog.Temprature)),")"};
                strSQLInsert=string.Concat(sql);

                int RecordCount= SqliteHelper.Exec_S_Access(dbname, strSQLInsert);
                // With time-attendance sync on, the record also becomes an access transaction for
                // the employee matched by badge, who is created by GetEmp_Id if missing.
                if (CommonClass.CommonClass.EnableTimeAcOnlySync)
                {
                    
                    //执行插入判定类型sql语句
                    //0:IN 1:OUT; 2:BreakOut;3:BreakIn 4:OTIN  5:OTOUT;sTimeTrans.Status="0" in and status="4"in;status="2"break out and status="3"break in and 1 "out "and status="5" OUT
                    string InStatus = "0";
                    string OutStatus = "0";
                    string Emp_id = GetEmp_Id(dbname, CommonClass.T11.AsIntegerF(attlog.PIN));
                    // Status 0, 3 or 4 sets Check_in; every other status, including unknown ones,
                    // sets Check_out. For example, status "2" gives Check_in 0 and Check_out 1.
                    if (slog.Status == "0" | slog.Status == "3" | slog.Status == "4") InStatus = "1";
                    else if (slog.Status == "1" | slog.Status == "5" | slog.Status == "2") OutStatus = "1";
                    else  OutStatus = "1";
                    // Counts rows with the same date, time, employee and device, so the same punch
                    // is not added twice.
                    if (SqliteHelper.DCount(dbname, "Emp_ACTrans", "(Trans_date = " + DbDate + " )" + "and " + "(TransTime=" + DbTime + ")" + "and " + "(Emp_ID=" + Emp_id + ")" + "and " + "(DeviceId=" + slog.DeviceID + ")") == 0)
                    {
                        // Trans_id is the next value among rows of that same date only.
                        int LastAcID = CommonClass.T11.AsIntegerF(SqliteHelper.GetNextID(dbname, "Emp_ACTrans", "Trans_id", "trans_date=" + DbDate.ToString()));

                        string strSQLInsert2 = "Insert Into \r\n                        [Emp_ACTrans]([Emp_id] , [Trans_date] , [Trans_id] , [TransTime] , [Check_in] ,\r\n                      [Check_out] , [Posted] , [OverLap] , [ManualEdit] , [deviceId] , \r\n                 [Permission] , [Dur_id] ) Values (" + Emp_id + "," + DbDate + "," + LastAcID + "," + DbTime + "," + InStatus + " ," + OutStatus + " ,0,0 ,0 ," + slog.DeviceID + " ,  0 ,0);";
                        SqliteHelper.Exec_S_Access(dbname, strSQLInsert2);
                    }
                }
                // The returned count comes from the ZKAttlog insert, not from the AttLog insert
                // above.
                return RecordCount;
            }catch(Exception ex)
            {
                CommonClass.CommonClass.ConsoleWrite("error:" + ex.Message);
                return 0;
            }
           
        }

        public static AttLog CreateAttlog(AttLog attLog, string attlog, string machineSN)
        {
            // Resets the fields that mark a parsed record, because callers reuse one AttLog across
            // lines. AttTime and the other fields are not reset here.
            attLog.PIN = "0";
            attLog.Status = "0";
            attLog.Verify = "0";
            attLog.DeviceID = "0";
            try
            {
                // Expects tab-separated fields: PIN, time, status, verify and optionally a work
                // code. Any failure before DeviceID is set, such as fewer than four fields or an
                // unparsable time, leaves DeviceID at "0", which AttLogProcess treats as a
                // rejected line.
                string[] fields = attlog.Split('\t');
                attLog.PIN = fields[0];
                attLog.AttTime = Convert.ToDateTime(fields[1]);
                attLog.Status = fields[2];
                attLog.Verify = fields[3];
                attLog.DeviceID = machineSN;
                try
                {
                    // A line with only four fields throws here and gets work code "0".
                    attLog.WorkCode = fields[4];
                }
                catch
                {
                    attLog.WorkCode = "0";
                }
                if (fields.Length > 8)
                {
                    int temp = 0;
                    bool issuccess = int.TryParse(fields[7], out temp);
                }
            }
            catch
            {
            }
            return attLog;
        }

        /// <summary>
        /// Builds, but does not run, the SQL for one record and returns it as statements separated
        /// by new lines; on an exception it returns an empty string. The caller supplies the AttLog
        /// ID, the Emp_ACTrans id and the device row id, and slog and attlog are overwritten in
        /// place.
        /// </summary>
        public static string Add_(string dbname, int attlogID,int LastAcID, int DEVID, TPush_record slog, AttLog attlog)
        {
            attlog.ID = attlogID;
            string sqlTotal="";
            sqlTotal = " insert into AttLog([PIN] , [AttTime] , [Status] , [Verify] , [WorkCode] , [Reserved1] , [Reserved2] , [DeviceID] , [ID],[Temprature]";
            // The extra columns MaskFlag through DevIndex are written as fixed zeros, with an
            // empty card number.
            sqlTotal += ",MaskFlag,CardNo,EventAddr,[Event],InOutStatus,VerifyType,DevIndex";
            sqlTotal += ") values (";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.PIN);
            sqlTotal += ",";
            sqlTotal += SqliteHelper.SqlAccessSqlDatetime(dbname, attlog.AttTime);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.Status);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.Verify);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.WorkCode);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.Reserved1);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.Reserved2);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.DeviceID);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.AsstringF(attlog.ID);
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr(attlog.Temprature);
            //事件掩码
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.IntAsStrF(0);
            //卡号
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.QuotedStr("");
            //事件地址 
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.IntAsStrF(0);
            //事件类型 
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.IntAsStrF(0);
            //进出原因 
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.IntAsStrF(0);
            //验证方式 
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.IntAsStrF(0);
            //设备号 
            sqlTotal += ",";
            sqlTotal += CommonClass.T11.IntAsStrF(0);
            sqlTotal += ") ;";
            slog.DeviceID =DEVID.ToString();
            slog.EnrollNumber = attlog.PIN;
            slog.Status = attlog.Status;
            slog.VerifyMode = attlog.Verify;
            slog.WorkCode = attlog.WorkCode;

            int DbDate = 0;
            int DbTime = 0;
            string DbStrDate = "";
            string DbStrTime = "";
            slog.AttTime = CommonClass.CommonClass.DecodeDateTimetostri(attlog.AttTime, ref  DbDate, ref  DbTime, ref  DbStrDate, ref  DbStrTime);
            // The pushed record goes to the device's output file now, before the returned SQL has
            // been executed.
            CommonClass.CommonClass.AddToTransLog(CommonClass.CommonClass.GetoutputFileName(attlog.DeviceID), slog);
            try
            {
                // Uses the same column mapping as Add, plus MaskFlag set to 0. The statement ends
                // with a semicolon, like the AttLog statement, since the two are joined into one
                // text.
                string[] sql = {"Insert Into   [ZKAttlog]([AttTime] , [DeviceID] , [EnrollNumber] , [LogDate] , [logtime] , [Status] , [VerifyMode] , [WorkCode],[Temprature],Log_Date,Log_time,Log_Datestr,logt_imestr,EnrollNumberi,Tempratured,MaskFlag)Values (" ,
                    CommonClass.T11.QuotedStr(CommonClass.CommonClass.DateTimeTostr(attlog.AttTime)) , " , " , 
                    CommonClass.T11.QuotedStr(attlog.DeviceID) ,
                        " ," , CommonClass.T11.QuotedStr(attlog.PIN) , " , " , 
                          CommonClass.T11.DateToInt(DateTime.Now).ToString() , " , " , 
                    CommonClass.T11.TimeToInts(DateTime.Now).ToString(), ", " , CommonClass.T11.QuotedStr(attlog.Status) ,
                        " , " , CommonClass.T11.QuotedStr(attlog.Verify) , " , " ,CommonClass.T11.QuotedStr(attlog.WorkCode),
                    "," ,CommonClass.T11.QuotedStr(attlog.Temprature),",",DbDate.ToString(),",",DbTime.ToString(),
                        " ," , CommonClass.T11.QuotedStr(DbStrDate) , "," , 
                        CommonClass.T11.QuotedStr(DbStrTime) ,
                    ",",CommonClass.T11.AsstringF(CommonClass.T11.AsIntegerF(attlog.PIN)),
                    ",",CommonClass.T11.AsstringF(CommonClass.T11.AscurrencyF(attlog.Temprature)),",",CommonClass.T11.AsstringF(CommonClass.T11.IntAsStrF(0)),");"};
                sqlTotal = sqlTotal + Environment.NewLine + string.Concat(sql);
                //执行ＡＣＴｒａｎｓ同步
                if (CommonClass.CommonClass.EnableTimeAcOnlySync)
                {
                    //执行插入判定类型sql语句
                    //0:IN 1:OUT; 2:BreakOut;3:BreakIn 4:OTIN  5:OTOUT;sTimeTrans.Status="0" in and status="4"in;status="2"break out and status="3"break in and 1 "out "and status="5" OUT
                    string InStatus = "0";
                    // Unlike Add, no duplicate check is made and the caller's LastAcID is used as
                    // Trans_id, so ids count up across the batch rather than per date. The in/out
                    // rule is the same: status 0, 3 or 4 is in, all others are out.
                    string OutStatus = "0";
                    string Emp_id = GetEmp_Id(dbname, CommonClass.T11.AsIntegerF(attlog.PIN));
                    if (slog.Status == "0" | slog.Status == "3" | slog.Status == "4") InStatus = "1";
                    else if (slog.Status == "1" | slog.Status == "5" | slog.Status == "2") OutStatus = "1";
                    else OutStatus = "1";
                    String[] sql2 = {"Insert Into  [Emp_ACTrans]([Emp_id] , [Trans_date] , [Trans_id] , [TransTime] , [Check_in] , [Check_out] , [Posted] , [OverLap] , [ManualEdit] , [deviceId] ,  [Permission] , [Dur_id] ) Values (" , Emp_id , "," ,DbDate.ToString(),"," , LastAcID.ToString(),"," ,
                        DbTime.ToString() ,  "," , InStatus ," ," , OutStatus , " ,0,0 ,0 ," ,slog.DeviceID,
                        " ,  0 ,0);"};
                    sqlTotal = sqlTotal + Environment.NewLine + string.Concat(sql2);
                }
                return sqlTotal;
            }
            catch (Exception ex)
            {

                CommonClass.CommonClass.ConsoleWrite("error:" + ex.Message);
                return "";
            }
        }

        public static void AttLogProcess(string dbname,string attstr, string machineSN)
        {
            string sqlTotalProcess="";
            //create File
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\Temp\\"))
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\Temp\\");
            // Each call writes to a new file in a Temp folder beside the program's executable,
            // named from the current time as a long integer. The folder is created first if it
            // does not exist.
            string sqlFile = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\Temp\\" + CommonClass.CommonClass.DateTimeLongInt(System.DateTime.Now).ToString() + ".txt"; 
            // Creates the file empty so the final ReadAllText succeeds even when no line is
            // accepted.
            System.IO.File.AppendAllText(sqlFile, "");

            

            // Records are split on line feeds only, so a carriage return before each line feed
            // stays at the end of its record. Empty records are skipped below.
            string[] datarecords = attstr.Split('\n');
            // One AttLog and one TPush_record are reused for every line; CreateAttlog resets the
            // fields that decide whether a line is accepted.
            AttLog attlog = new AttLog();
            TPush_record slog = new TPush_record();
            
            // The device row id and both next ids are read once, then advanced locally for each
            // accepted line, so the batch assumes nothing else inserts into AttLog or Emp_ACTrans
            // meanwhile. For example, with next ids 100 and 40, the first three accepted lines get
            // AttLog IDs 100 to 102 and Trans_ids 40 to 42.
            int DEVID = CommonClass.T11.AsIntegerF(SqliteHelper.DLookup(dbname, "Device", "ID", "DevSN=" + CommonClass.T11.QuotedStr(machineSN)));
            int LastAcID = CommonClass.T11.AsIntegerF(SqliteHelper.GetNextID(dbname, "Emp_ACTrans", "Trans_id", ""));
            int attlogID = CommonClass.T11.AsIntegerF(SqliteHelper.GetNextID(dbname, "AttLog", "ID", ""));
            StringBuilder strSql = new StringBuilder();
            foreach (string datarecord in datarecords)
            {
                if (string.IsNullOrEmpty(datarecord)) continue;

                attlog = CreateAttlog(attlog, datarecord, machineSN);
                // A DeviceID still at "0" means CreateAttlog failed before finishing, so the line
                // is dropped and uses up no ids.
                if (attlog.DeviceID != "0")
                {

                    sqlTotalProcess = Add_(dbname, attlogID, LastAcID, DEVID, slog, attlog);
                    System.IO.File.AppendAllText(sqlFile, string.Format("{0}{1}", sqlTotalProcess, System.Environment.NewLine));

                    attlogID = attlogID + 1;
                    LastAcID = LastAcID + 1;
                }
            }     
            // All gathered statements run in one Exec_S_Access call; the temporary file is left in
            // place afterwards.
            string sqlall = System.IO.File.ReadAllText(sqlFile);
            SqliteHelper.Exec_S_Access(dbname, sqlall);
            Application.DoEvents();
        }
    }
}
