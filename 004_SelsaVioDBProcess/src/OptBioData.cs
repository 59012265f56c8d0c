/*
 * Reads and writes rows of the BioData table, the per-user biometric records (fingerprint, face
 * and similar), through SqliteHelper. Both Get overloads use the same row-to-BioData mapping, and
 * they differ only in the optional where clause built from a key list. Add first deletes any row
 * with the same PIN, Index and Type through Exec_S_Access and reinserts it through AddAccess. It
 * then runs a parameterized delete-plus-insert batch through ExecuteNonQuery. Delete removes rows
 * by a list of PINs, and ClearAll removes every row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SQLite;
using CommonClass;

namespace SelsaVio.DBProcess
{
    /// <summary>
    /// 指纹、人脸、掌纹、虹膜等生物认证信息操作类
    /// </summary>
    public class OptBioData
    {
        
        /// <summary>
        /// 获取生物认证信息表里的全部数据
        /// </summary>
        /// <param name="dbname">数据库名</param>
        public static List<BioData> Get(string dbname)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("select * ");
            sbIDs.Append("  from BioData ");
            List<BioData> Bios = new List<BioData>();
            // A null table is handled like an empty result, so the caller gets an empty list and
            // never null.
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, sbIDs.ToString());
            if (dt != null)
            {
                BioData bio;
                foreach (DataRow row in dt.Rows)
                {
                    bio = new BioData();
                    bio.ID = T11.AsIntegerF(row["ID"]);
                    bio.PIN = T11.AsstringF(row["PIN"]);
                    // Index and valid go through AsstringF before the integer conversion, while ID
                    // and the version columns are converted straight from the cell.
                    bio.Index = T11.AsIntegerF(T11.AsstringF(row["Index"]));
                    bio.Valid = T11.AsIntegerF(T11.AsstringF(row["valid"]));
                    bio.MajorVer = T11.AsIntegerF(row["MajorVer"]);
                    bio.MinorVer = T11.AsIntegerF(row["MinorVer"]);
                    bio.Duress = T11.AsstringF(row["Duress"]);
                    bio.TmpStr = T11.AsstringF(row["TmpStr"]);
                    bio.Type = T11.AsstringF(row["Type"]);
                    bio.Format = T11.AsstringF(row["Format"]);
                    Bios.Add(bio);
                    // Application.DoEvents pumps the Windows message queue once per row so a UI
                    // thread stays responsive on large tables. Other UI events can therefore run
                    // in the middle of this loop.
                    Application.DoEvents();
                }
                return Bios;
            }
            else
                return Bios;
        }
        /// <summary>
        /// 根据ID或用户编码获取生物认证信息表里的数据
        /// </summary>
        /// <param name="dbname">数据库名</param>
        /// <param name="keys">ID或用户编码</param>
        /// <param name="method">根据哪个字段来查询</param>
        public static List<BioData> Get(string dbname,List<string> keys,string method)
        {
            StringBuilder sbIDs = new StringBuilder();
            // The keys are joined by Tools.UnionString into the text placed inside IN (...), for
            // both the ID and the PIN lookups.
            string pinUnion = Tools.UnionString(keys);
            sbIDs.Append("select * ");
            sbIDs.Append("  from BioData ");
            // The match is exact and case-sensitive. Any method other than "ID" or "PIN" adds no
            // where clause, so the call returns the whole table just as Get(dbname) does.
            if (method == "ID")
            {
                sbIDs.Append(string.Format("  where ID in ({0}) ", pinUnion));
            }
            else if (method == "PIN")
            {
                // For PIN, the column is wrapped by SqliteHelper.GetIntSQLFun for this dbname, so
                // the IN test compares that expression rather than the bare column.
                sbIDs.Append(string.Format("  where " + SqliteHelper.GetIntSQLFun(dbname, "PIN") + "  in ({0}) ", pinUnion));
            }
            List<BioData> Bios = new List<BioData>();
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, sbIDs.ToString());
            if (dt != null)
            {
                BioData bio;
                foreach (DataRow row in dt.Rows)
                {
                    bio = new BioData();
                    bio.ID = T11.AsIntegerF(row["ID"]);
                    bio.PIN = T11.AsstringF(row["PIN"]);
                    bio.Index = T11.AsIntegerF(T11.AsstringF(row["Index"]));
                    bio.Valid = T11.AsIntegerF(T11.AsstringF(row["valid"]));
                    bio.MajorVer = T11.AsIntegerF(row["MajorVer"]);
                    bio.MinorVer = T11.AsIntegerF(row["MinorVer"]);
                    bio.Duress = T11.AsstringF(row["Duress"]);
                    bio.TmpStr = T11.AsstringF(row["TmpStr"]);
                    bio.Type = T11.AsstringF(row["Type"]);
                    bio.Format = T11.AsstringF(row["Format"]);
                    Bios.Add(bio);
                    Application.DoEvents();
                }
                return Bios;
            }
            else
                return Bios;
        }

        /// <summary>
        /// 根据用户ID获取此用户注册情况
        /// </summary>
        /// <param name="dbname">数据库名</param>
        /// <param name="userid">用户编码</param>
        public static int GetUserBioDataCountFromDB(string dbname, string userid)
        {
            StringBuilder sbIDs = new StringBuilder();
            long pin;
            // A userid that is not a plain integer, such as "A12" or "", returns 0 without any
            // query. "007" parses to 7 and is written as "7", so leading zeros do not change the
            // query.
            if (!long.TryParse(userid, NumberStyles.Integer, CultureInfo.InvariantCulture, out pin))
                return 0;
            sbIDs.Append("select count(*) from BioData");
            sbIDs.Append(string.Format("  where " + SqliteHelper.GetIntSQLFun(dbname, "PIN") + "={0}", pin.ToString(CultureInfo.InvariantCulture)));
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, sbIDs.ToString());
            if (dt != null)
            {
                // Only the first row is read, since count(*) yields a single row. A null table
                // falls through to the final return 0.
                foreach (DataRow row in dt.Rows)
                {
                    return T11.AsIntegerF(row[0]);
                }
            }
            return 0;
        }

  /// <summary>
        /// 添加一条记录
        /// </summary>
        public static int Add(string dbname, BioData fp)
        {
            // Any existing row with the same PIN, Index and Type is removed first, so re-adding
            // that combination replaces it instead of duplicating it.
            SqliteHelper.Exec_S_Access(dbname, "delete from [BioData] where ( [PIN]= " + T11.QuotedStr(T11.AsstringF(fp.PIN)) + ") and( [Index] =" + T11.QuotedStr(T11.AsstringF(fp.Index)) + ")and([type]=" + T11.QuotedStr(T11.AsstringF(fp.Type)) + ")");
            // AddAccess assigns fp.ID from GetNextID, so the object passed in is changed by this
            // call.
            AddAccess(dbname, fp);

            // The second statement pair repeats the delete and insert as one parameterized batch
            // separated by ';'. Unlike AddAccess, it lists no ID column.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from BioData ");
            sbSql.Append(" where Pin =@PIN and [Index]=@Index and [Type] =@Type  ");
            sbSql.Append(";");

            sbSql.Append("insert into BioData(");
            sbSql.Append(" [PIN] , [No] , [Index] , [Duress] , [Type] , [MajorVer] , [MinorVer] , [Format] , [TmpStr],[Valid]");
            sbSql.Append(") values (");
            sbSql.Append("@PIN , @No , @Index , @Duress , @Type , @MajorVer , @MinorVer , @Format , @TmpStr ,@Valid ");
            sbSql.Append(") ");

            SQLiteParameter[] par = new SQLiteParameter[10]
            {
            new SQLiteParameter("@PIN",fp.PIN),
            new SQLiteParameter("@No", fp.No),
            new SQLiteParameter("@Index", fp.Index),
            new SQLiteParameter("@Duress", fp.Duress),
            new SQLiteParameter("@Type",fp.Type),
            new SQLiteParameter("@MajorVer", fp.MajorVer),
            new SQLiteParameter("@MinorVer", fp.MinorVer),
            new SQLiteParameter("@Format",fp.Format),
            new SQLiteParameter("@TmpStr",fp.TmpStr),
            new SQLiteParameter("@Valid",fp.Valid)
            };

            // Only the ExecuteNonQuery result is returned. The results of the earlier delete and
            // of AddAccess are not part of it.
            return SqliteHelper.ExecuteNonQuery(dbname, SqliteHelper.ConnString(dbname), sbSql.ToString(), par);
        }
        /// <summary>
        /// 添加一条记录
        /// </summary>
        public static int AddAccess(string dbname, BioData fp)
        {
            string sSql = "";
            int iRet = 0;
            try
            {
                // The next ID comes from SqliteHelper.GetNextID on the ID column and is stored
                // back on fp before the insert text is built.
                fp.ID =T11.AsIntegerF( SqliteHelper.GetNextID(dbname, "BioData", "ID", ""));


                sSql = "insert into BioData([ID] , [PIN] , [No] , [Index] , [Duress] , [Type] , [MajorVer] , [MinorVer] , [Format] , [TmpStr],[Valid]) values (@ID , @PIN , @No , @Index , @Duress , @Type , @MajorVer , @MinorVer , @Format , @TmpStr ,@Valid ) ";
                // Each placeholder except @ID is matched together with the trailing space it has
                // in the template above. Changing the spacing in that template would leave a
                // placeholder unreplaced.
                sSql = sSql.Replace("@ID", T11.IntAsStrF(fp.ID));
                sSql = sSql.Replace("@PIN ", T11.QuotedStr(fp.PIN));
                sSql = sSql.Replace("@No ", T11.QuotedStr(fp.No));
                sSql = sSql.Replace("@Index ", T11.IntAsStrF(fp.Index));
                sSql = sSql.Replace("@Duress ", T11.QuotedStr(fp.Duress));
                sSql = sSql.Replace("@Type ", T11.QuotedStr(fp.Type));
                sSql = sSql.Replace("@MajorVer ", T11.IntAsStrF(fp.MajorVer));
                sSql = sSql.Replace("@MinorVer ", T11.IntAsStrF(fp.MinorVer));
                sSql = sSql.Replace("@Format ", T11.QuotedStr(fp.Format));
                sSql = sSql.Replace("@TmpStr ", T11.QuotedStr(fp.TmpStr));
                // Valid is written as its quoted ToString text, while Index and the version
                // numbers go through IntAsStrF without quotes.
                sSql = sSql.Replace("@Valid ", T11.QuotedStr(fp.Valid.ToString()));
                iRet = 0;

                iRet = SqliteHelper.Exec_S_Access(dbname, sSql);
                return iRet;
            }

            catch (Exception ex)
            {
                // Any exception, including one from GetNextID, is written to the console and the
                // method returns 0. The bare block below only scopes that return.
                CommonClass.CommonClass.ConsoleWrite("error:" + ex.Message);
            }
            {
                return 0;
            }
        }
        /// <summary>
        /// 用PIN删除某个用户的生物认证信息
        /// </summary>
        /// <param name="pins">用户编码列表</param>
        public static int Delete(string dbname, List<string> pins)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from BioData ");
            sbSql.Append(string.Format("  where PIN in ({0}) ", Tools.UnionString(pins)));
            sbSql = new StringBuilder();
            sbSql.Append("delete from BioData ");
            sbSql.Append(string.Format("  where " + SqliteHelper.GetIntSQLFun(dbname, "PIN") + " in ({0}) ", Tools.UnionString(pins)));
            // The same delete text is run through both Exec_S_Access and ExecuteNonQuery, and only
            // the second call's count is returned.
            SqliteHelper.Exec_S_Access(dbname, sbSql.ToString());
            return SqliteHelper.ExecuteNonQuery(dbname, sbSql.ToString());
        }
        
        /// <summary>
        /// 清空生物认证信息数据库
        /// </summary>
        public static int ClearAll(string dbname)
        {
            // This uses only ExecuteNonQuery, while Add and Delete also call Exec_S_Access.
            string sbSql = "delete from BioData ";
            return SqliteHelper.ExecuteNonQuery(dbname, sbSql);
        }
    }
}
