/*
 * Reads, inserts and deletes rows of the Face table in a database chosen by name, and maps each
 * row to a Face object column by column. Each statement is built as SQL text. Values go through
 * the CommonClass.T11 helpers, PIN comparisons are wrapped by SqliteHelper.GetIntSQLFun, and
 * SqliteHelper runs the result. Add first removes any row with the same PIN and FID and then calls
 * AddAccess, so that pair is replaced rather than added twice. Delete and the filtered Get both
 * use JoinInts to build their IN lists, and both readers pump the Windows Forms message queue once
 * per row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;

namespace SelsaVio.DBProcess
{
    public class OptFace
    {

        #region read data
        /// <summary>
        /// Returns every Face row. When OpenRecordSet yields null, the list comes back empty, so
        /// callers see a failed query and an empty table the same way.
        /// </summary>
        public static List<Face> Get(string dbname )
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from Face ");
            List<Face> list_face = new List<Face>();

            // The result is checked for null below because OpenRecordSet may return no table at
            // all.
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Face face = new Face();
                    face.ID = CommonClass.T11.AsIntegerF(row["ID"]);
                    face.PIN = CommonClass.T11.AsstringF(row["PIN"]);
                    face.FID = CommonClass.T11.AsstringF(row["FID"]);
                    face.Size = CommonClass.T11.AsIntegerF(row["Size"]);
                    face.Valid = CommonClass.T11.AsstringF(row["Valid"]);
                    face.TmpStr = CommonClass.T11.AsstringF(row["TmpStr"]);
                    face.Version =CommonClass.T11.AsstringF( row["Version"]);
                    face.Reserved = CommonClass.T11.AsIntegerF(row["Reserved"]);
                    list_face.Add(face);
                    // DoEvents lets the UI thread handle pending window messages between rows,
                    // which keeps the form responsive on large tables. Other event handlers may
                    // run while this loop is still in progress.
                    System.Windows.Forms.Application.DoEvents();
                }
                return list_face;
            }
            return list_face;
        }

        /// <summary>
        /// 根据多个人员PIN读取所有人脸
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="keys">多个人员PIN</param>
        /// <param name="method">索引方式 ID PIN</param>
        /// <returns></returns>
        public static List<Face> Get(string dbname, List<string> keys,string method)
        {
            StringBuilder strSql = new StringBuilder();
            // The keys are joined before the SQL is built. For example, three keys give three
            // formatted values separated by two commas.
            string inList = JoinInts(keys);

            strSql.Append("select * ");
            strSql.Append("  from Face ");
            // method is compared case-sensitively. Any value other than "ID" or "PIN" adds no
            // WHERE clause, and the whole table is returned.
            if (method == "ID")
            {
                strSql.Append(string.Format("  where ID in ({0}) ", inList));
            }
            else if (method=="PIN")
            {
                // The PIN column is wrapped by GetIntSQLFun for this database, so the IN test runs
                // against that expression rather than the raw column.
                strSql.Append(string.Format("  where "+SqliteHelper.GetIntSQLFun(dbname,"PIN") +"  in ({0}) ", inList));            
            }
            List<Face> list_face = new List<Face>();

            DataTable dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Face face = new Face();
                    face.ID = CommonClass.T11.AsIntegerF(row["ID"]);
                    face.PIN = CommonClass.T11.AsstringF(row["PIN"]);
                    face.FID = CommonClass.T11.AsstringF(row["FID"]);
                    face.Size = CommonClass.T11.AsIntegerF(row["Size"]);
                    face.Valid = CommonClass.T11.AsstringF(row["Valid"]);
                    face.TmpStr = CommonClass.T11.AsstringF(row["TmpStr"]);
                    face.Version =CommonClass.T11.AsstringF( row["Version"]);
                    face.Reserved = CommonClass.T11.AsIntegerF(row["Reserved"]);
                    list_face.Add(face);

                    System.Windows.Forms.Application.DoEvents();
                }
                return list_face;
            }
            return list_face;
        }
        #endregion

        #region 数据更改操作
        /// <summary>
        /// 查询人员人脸个数
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="userid">人员编号</param>
        /// <returns>人员人脸个数</returns>
        public static int GetUserFaceCountFromDB(string dbname, string userid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from Face");
            // The single userid goes through IntAsStrF and is placed unquoted after the equals
            // sign, just like the entries of the IN lists.
            strSql.Append(string.Format("  where " + SqliteHelper.GetIntSQLFun(dbname, "PIN") + "={0}", CommonClass.T11.IntAsStrF(userid)));
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, strSql.ToString());
            if (dt != null)
            {
                // A count query yields one row, so the loop returns on its first pass. The
                // fall-through 0 covers a null table or a result with no rows.
                foreach (DataRow row in dt.Rows)
                {
                    return CommonClass.T11.AsIntegerF(row[0]);
                }

            }
            return 0;
        }

        /// <summary>
        /// 插入新人脸
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="face">人脸对象</param>
        /// <returns></returns>
        public static int Add(string dbname, Face face)
        {
             // The row with the same PIN and FID is deleted before inserting, so this path keeps
             // one face per pair. The method returns only the insert's result.
             int ret = SqliteHelper.Exec_S_Access(dbname, "delete from [Face] where ( [PIN]= " + CommonClass.T11.QuotedStr(CommonClass.T11.AsstringF(face.PIN)) + ") " +
               "and( FID =" + CommonClass.T11.QuotedStr(CommonClass.T11.AsstringF(face.FID)) + ")");
            return OptFace.AddAccess(dbname,face);
        }

        /// <summary>
        /// 插入新人脸
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="face">人脸对象</param>
        /// <returns></returns>
        public static int AddAccess(string dbname, Face face)
        {
             // Any exception while building or running the insert is written through ConsoleWrite,
             // and the method then returns 0.
             try
             {
                  // The @ tokens are text placeholders replaced below with formatted values, not
                  // bound parameters. String.Replace is ordinal and case-sensitive, and none of
                  // these tokens is a prefix of another.
                  string SQL ="insert into Face([ID],[PIN],[FID],[Size],[Valid],[TmpStr],[Version],[Reserved]) values (@ID,@PIN,@FID,@Size,@Valid,@TmpStr,@Version,@Reserved) ";
                  SQL = SQL.Replace("@ID", CommonClass.T11.IntAsStrF(face.ID));
                  SQL = SQL.Replace("@PIN", CommonClass.T11.QuotedStr(face.PIN));
                  SQL = SQL.Replace("@FID", CommonClass.T11.QuotedStr(face.FID));
                  SQL = SQL.Replace("@Size", CommonClass.T11.IntAsStrF(face.Size));
                  SQL = SQL.Replace("@Valid", CommonClass.T11.QuotedStr(face.Valid));
                  SQL = SQL.Replace("@TmpStr", CommonClass.T11.QuotedStr(face.TmpStr));
                  SQL = SQL.Replace("@Version", CommonClass.T11.QuotedStr(face.Version));
                 SQL = SQL.Replace("@Reserved", CommonClass.T11.IntAsStrF(face.Reserved));
                  return SqliteHelper.Exec_S_Access(dbname,SQL);
             }
             catch (Exception e)
             {
                  CommonClass.CommonClass.ConsoleWrite("error:" + e.Message);
             }

      
            return 0;
        }

        /// <summary>
        /// 根据PIN删除人脸
        /// </summary>
        /// <param name="dbname">数据名称</param>
        /// <param name="pins">人脸PIN</param>
        /// <returns></returns>
        public static int Delete(string dbname, List<string> pins)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Face ");
            // Deletes every face whose wrapped PIN matches one of the joined values. The count
            // reported by Exec_S_Access is returned.
            strSql.Append(string.Format("  where " + SqliteHelper.GetIntSQLFun(dbname, "PIN")+" in ({0}) ",JoinInts( pins)));
            return SqliteHelper.Exec_S_Access(dbname, strSql.ToString());
        }

        /// <summary>
        /// Appends each value through IntAsStrF, with a comma before every entry except the first.
        /// An empty list gives an empty string.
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

        /// <summary>
        /// 清除所有人脸
        /// </summary>
        /// <param name="dbname">数据名称</param>
        /// <returns></returns>
        public static int ClearAll(string dbname)
        {
            // There is no WHERE clause, so every row in Face is removed.
            string strSql = "delete from Face";
            return  SqliteHelper.Exec_S_Access(dbname, strSql);
        }
        #endregion
    }
}
