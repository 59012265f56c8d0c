/*
 * Maintains the UserInfo table: it inserts, replaces, reads and deletes people by PIN or ID.
 * Inserts go through AddAccess, which fills a missing ID from SqliteHelper.GetNextID and splices
 * formatted values into the SQL text. Update is a delete by ID followed by that same insert. Reads
 * map each DataRow to a UserInfo and turn an IDCard of "Vice" into "0", a rule AddAccess also
 * applies before writing. The single lookup retries a plainer query when the first finds no row,
 * and the full list drops its per-database numeric ORDER BY when the first query returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;

namespace SelsaVio.DBProcess
{
    public class OptUserInfo
    {

        #region 数据更改操作
        /// <summary>
        /// 插入新数据
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="user">人员对象</param>
        /// <returns></returns>
        public static int Add(string dbname, UserInfo user)
        {
          

            // Add has no logic of its own. ID allocation and value formatting all happen in
            // AddAccess.
            return OptUserInfo.AddAccess(dbname,user);

        }


        public static int AddAccess(string dbname, UserInfo user)
        {
            string SQL = "";
            try
            {
                // An ID of 0 means unassigned. The next ID is fetched and written back into the
                // caller's object, so after the call user.ID holds the value that was inserted.
                if (user.ID==0) user.ID = CommonClass.T11.AsIntegerF( SqliteHelper.GetNextID(dbname, "UserInfo", "Id", ""));
                SQL = "insert into UserInfo([Id],DevSN,PIN,UserName,Passwd,IDCard,Grp,TZ,Pri) values (@id,@DevSN,@PIN,@UserName,@Passwd,@IDCard,@Grp,@TZ,@Pri) ";

                // This also changes the caller's object, not just the stored row.
                if (user.IDCard == "Vice") user.IDCard = "0";

                // The lowercase @id token is replaced first. Replace is case-sensitive, so it
                // leaves @IDCard untouched for its own replacement below.
                SQL = SQL.Replace("@id", user.ID.ToString());
                SQL = SQL.Replace("@DevSN", CommonClass.T11.QuotedStr(user.DevSN));
                SQL = SQL.Replace("@PIN", CommonClass.T11.QuotedStr(user.PIN));
                SQL = SQL.Replace("@UserName", CommonClass.T11.QuotedStr(user.UserName));
                SQL = SQL.Replace("@Pri", CommonClass.T11.QuotedStr(user.Pri));
                SQL = SQL.Replace("@Passwd", CommonClass.T11.QuotedStr(user.Passwd));
                SQL = SQL.Replace("@IDCard", CommonClass.T11.QuotedStr(user.IDCard));
                SQL = SQL.Replace("@Grp", CommonClass.T11.QuotedStr(user.Grp));
                SQL = SQL.Replace("@TZ", CommonClass.T11.QuotedStr(user.TZ));

                return SqliteHelper.Exec_S_Access(dbname, SQL);
            }
            catch (Exception e)
            {
                // Any exception, including one from GetNextID, is written through ConsoleWrite,
                // and the method returns 0.
                CommonClass.CommonClass.ConsoleWrite("error:" + e.Message);
            }

            
            return 0;
        }
        /// <summary>
        /// 更新人员
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="user">人员对象</param>
        /// <returns></returns>
        public static int Update(string dbname, UserInfo user)
        {
            // The delete and the insert are separate calls, so if the insert fails, the old row is
            // already gone. With user.ID of 0, the delete targets ID 0 and AddAccess then
            // allocates a new ID, which makes the call an insert.
            int ret = SqliteHelper.Exec_S_Access(dbname,"delete from UserInfo where [ID]= " + CommonClass.T11.AsstringF(user.ID));
            return OptUserInfo.AddAccess(dbname,user);
        }

        /// <summary>
        ///  根据pin获取UserInfo对象
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="pin">用户pin</param>
        /// <returns></returns>
        public static UserInfo Get(string dbname, string pin)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from UserInfo ");
            // The first attempt compares the GetIntSQLFun wrapping of PIN with the quoted pin.
            strSql.Append("  where " + SqliteHelper.GetIntSQLFun(dbname, "PIN") + " =  " + CommonClass.T11.QuotedStr(pin));
          
            // One object is shared by both attempts and is returned only after a row has filled
            // it.
            UserInfo user = new UserInfo();
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    user.ID = CommonClass.T11.AsIntegerF(row["ID"]);
                    user.PIN = CommonClass.T11.AsstringF(row["PIN"]);
                    user.UserName = CommonClass.T11.AsstringF(row["UserName"]);
                    user.Passwd = CommonClass.T11.AsstringF(row["Passwd"]);
                    user.IDCard = CommonClass.T11.AsstringF(row["IDCard"]);
                    user.IDCard = CommonClass.T11.AsstringF(row["IDCard"]);
                    user.Grp = CommonClass.T11.AsstringF(row["Grp"]);
                    user.TZ = CommonClass.T11.AsstringF(row["TZ"]);
                    user.Pri = CommonClass.T11.AsstringF(row["Pri"]);
                    user.DevSN = CommonClass.T11.AsstringF(row["DevSN"]);
                    // Read-side copy of the rule applied in AddAccess, so callers never see "Vice"
                    // in IDCard.
                    if (user.IDCard == "Vice") user.IDCard = "0";
                    // Only the first matching row is used.
                    return user;
                }
            }
           
             // This fallback runs when the first query gives a null table or no row. It compares
             // the raw [PIN] column with the same quoted pin.
             strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from UserInfo ");
            strSql.Append("  where [PIN] =  " + CommonClass.T11.QuotedStr(pin));
             dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    user.ID = CommonClass.T11.AsIntegerF(row["ID"]);
                    user.PIN = CommonClass.T11.AsstringF(row["PIN"]);
                    user.UserName = CommonClass.T11.AsstringF(row["UserName"]);
                    user.Passwd = CommonClass.T11.AsstringF(row["Passwd"]);
                    user.IDCard = CommonClass.T11.AsstringF(row["IDCard"]);
                    user.IDCard = CommonClass.T11.AsstringF(row["IDCard"]);
                    user.Grp = CommonClass.T11.AsstringF(row["Grp"]);
                    user.TZ = CommonClass.T11.AsstringF(row["TZ"]);
                    user.Pri = CommonClass.T11.AsstringF(row["Pri"]);
                    user.DevSN = CommonClass.T11.AsstringF(row["DevSN"]);
                    if (user.IDCard == "Vice") user.IDCard = "0";
                    return user;
                }
            }
            // Null is returned only when neither query found a row, unlike the list readers, which
            // return an empty list.
            return null;
        }
        /// <summary>
        /// 根据多个人员PIN读取所有人员
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="pins">多个人员PIN</param>
        /// <returns></returns>
        public static List<UserInfo> Get(string dbname, List<string> pins)
        {
            StringBuilder strSql = new StringBuilder();
            // Each PIN goes through IntAsStrF. The IN list is compared against the GetIntSQLFun
            // wrapping of PIN, like the single lookup's first attempt.
            string inList = JoinInts(pins);

            strSql.Append("select * ");
            strSql.Append("  from UserInfo ");
            strSql.Append(string.Format("  where " + SqliteHelper.GetIntSQLFun(dbname, "PIN") + " in ({0}) ", inList));

            List<UserInfo> list_user = new List<UserInfo>();


            DataTable dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    UserInfo user = new UserInfo();
                    user.ID = CommonClass.T11.AsIntegerF(row["ID"]);
                    user.PIN = CommonClass.T11.AsstringF(row["PIN"]);
                    user.UserName = CommonClass.T11.AsstringF(row["UserName"]);
                    user.Passwd = CommonClass.T11.AsstringF(row["Passwd"]);
                    user.IDCard = CommonClass.T11.AsstringF(row["IDCard"]);
                    user.IDCard = CommonClass.T11.AsstringF(row["IDCard"]);
                    user.Grp = CommonClass.T11.AsstringF(row["Grp"]);
                    user.TZ = CommonClass.T11.AsstringF(row["TZ"]);
                    user.Pri = CommonClass.T11.AsstringF(row["Pri"]);
                    user.DevSN = CommonClass.T11.AsstringF(row["DevSN"]);
                    if (user.IDCard == "Vice") user.IDCard = "0";
                    list_user.Add(user);
                    // Lets the UI thread handle window messages between rows while a large list
                    // loads.
                    System.Windows.Forms.Application.DoEvents();
                }

                return list_user;
           }
             return list_user ;
           
        }
        /// <summary>
        /// 读取所有人员
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <returns></returns>
        public static List<UserInfo> Get(string dbname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from UserInfo ");
          
           
                // Access, MySQL and SQL Server get a database-specific ORDER BY. Any other type,
                // SQLite included, gets none, so rows come back in the engine's own order.
                DBConnType DBType = SqliteHelper.CheckIDBType(dbname);
                // Each clause sorts PIN as a number. For example, PINs "10" and "9" come out as 9
                // then 10, whereas text order would put "10" first.
                if (DBType == DBConnType.Access)
                         strSql.Append(" order by CCur( PIN) ");
                else  if (DBType == DBConnType.MySQL)
                         strSql.Append(" order by cast( PIN  AS DECIMAL(18,0))");
                else if (DBType == DBConnType.SQLServer)
                       strSql.Append(" order by cast( PIN  AS DECIMAL)");
            
            List<UserInfo> list_user = new List<UserInfo>();
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
    
         
                // A null table is treated as a failed query, for example when a backend rejects
                // the cast. The same select is retried without any ordering.
                if (dt == null)
                {
                    strSql = new StringBuilder();
                    strSql.Append("select * ");
                    strSql.Append("  from UserInfo ");
                   dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
                }

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                         UserInfo user = new UserInfo();
                    user.ID = CommonClass.T11.AsIntegerF(row["ID"]);
                    user.PIN = CommonClass.T11.AsstringF(row["PIN"]);
                    user.UserName = CommonClass.T11.AsstringF(row["UserName"]);
                    user.Passwd = CommonClass.T11.AsstringF(row["Passwd"]);
                    user.IDCard = CommonClass.T11.AsstringF(row["IDCard"]);
                    user.Grp = CommonClass.T11.AsstringF(row["Grp"]);
                    user.TZ = CommonClass.T11.AsstringF(row["TZ"]);
                    user.Pri = CommonClass.T11.AsstringF(row["Pri"]);
                    user.DevSN = CommonClass.T11.AsstringF(row["DevSN"]);
                    if (user.IDCard == "Vice") user.IDCard = "0";
                        list_user.Add(user);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    return list_user;
                }
              return list_user ;
        }

        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="pins">人PIN字符串</param>
        /// <returns></returns>
        public static int Delete(string dbname, List<string> pins)
        {
            string strSql = "";
            // Builds one delete per PIN, separated by semicolons, and sends them in a single
            // Exec_S_Access call. An empty list sends an empty string.
            for (int i = 0; i < pins.Count; i++)
            {
                strSql += "delete from UserInfo where " + SqliteHelper.GetIntSQLFun(dbname, "PIN") + "  = " + CommonClass.T11.QuotedStr(pins[i]) + ";";
            }


            return SqliteHelper.Exec_S_Access(dbname, strSql);
        }

        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="ids">人员ID集合</param>
        /// <returns></returns>
        public static int Deleteids(string dbname, List<string> ids)
        {
            string strSql = "";
            for (int i = 0; i < ids.Count; i++)
            {
                // For each ID, the FPVer10, FPVer9 and Face rows are removed by the user's Pin
                // before the UserInfo row. The subqueries read the Pin from UserInfo, so deleting
                // the user first would leave them matching nothing.
                strSql += "delete from  FPVer10 where [Pin] in " + " (select [Pin] from UserInfo " + " where [ID]  = " + CommonClass.T11.IntAsStrF(ids[i]) + ");";
                strSql += "delete from  FPVer9 where [Pin] in " + " (select [Pin] from UserInfo " + " where [ID]  = " + CommonClass.T11.IntAsStrF(ids[i]) + ");";
                strSql += "delete from  [Face] where [Pin] in " + " (select [Pin] from UserInfo " + " where [ID]  = " + CommonClass.T11.IntAsStrF(ids[i]) + ");";
                strSql += "delete from UserInfo where [ID]  = " + CommonClass.T11.IntAsStrF(ids[i]) +";";
            }


            return SqliteHelper.Exec_S_Access(dbname, strSql);
        }


        /// <summary>
        /// 清除所有人员
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <returns></returns>
        public static int ClearAll(string dbname)
        {
            // Only UserInfo is cleared. Rows in FPVer9, FPVer10 and Face stay, unlike in
            // Deleteids.
            string strSql = "delete from UserInfo";
            return SqliteHelper.Exec_S_Access(dbname, strSql);
        }

        /// <summary>
        /// Same joining as the Face reader: comma-separated IntAsStrF values, with an empty string
        /// for an empty list.
        /// </summary>
        private static string JoinInts(List<string> values)
        {
            StringBuilder list = new StringBuilder();
            for (int i = 0; i < values.Count; i++)
            {
                if (i > 0) list.Append(",");
                list.Append(CommonClass.T11.IntAsStrF(values[i]));
            }
            return list.ToString();
        }
        #endregion


        }
}
