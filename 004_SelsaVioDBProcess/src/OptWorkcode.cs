/*
 * Reads and writes work codes in the Workcode table, keyed by the workcode string. Add, Update,
 * Get and Delete bind their values as SQLiteParameter objects. AddAccess instead splices formatted
 * values into the SQL text and also writes the ID column. The single lookup returns a blank
 * Workcode rather than null when nothing matches, and Delete uses InParams to create one @keyN
 * parameter per code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

namespace SelsaVio.DBProcess
{
    /// <summary>
    /// 工作码存取
    /// </summary>
    public class OptWorkcode
    {

        #region 数据更改操作
        /// <summary>
        /// 插入新的工作码
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="workcode">工作码对象</param>
        /// <returns></returns>
        public static int Add(string dbname, Workcode workcode)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is not in the column list, so its value comes from the table definition.
            // AddAccess is the path that writes an explicit ID.
            strSql.Append("insert into Workcode(workcode,workname) values(@workcode,@workname)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@workcode", workcode.WorkCode),
					new SQLiteParameter("@workname", workcode.WorkName)};
            return SqliteHelper.ExecuteNonQuery(dbname, SqliteHelper.ConnString(dbname), strSql.ToString(), parameters);
        
        }
        /// <summary>
        /// Returns void, so the caller gets neither the execution result nor the exception. An
        /// exception is only written through ConsoleWrite.
        /// </summary>
        public static void AddAccess(string dbname, Workcode workcode)
        {
            try
            {
                // The tokens are replaced as text, not bound. "@workcode" and "@workname" differ
                // after "@work", so neither replacement touches the other.
                string SQL ="insert into Workcode([ID],workcode,workname) values(@id,@workcode,@workname)";
                 SQL = SQL.Replace("@id",CommonClass.T11.IntAsStrF(workcode.ID));
                  SQL = SQL.Replace("@workcode", CommonClass.T11.QuotedStr(workcode.WorkCode));
                   SQL = SQL.Replace("@workname", CommonClass.T11.QuotedStr(workcode.WorkName));
                  int ret=0;                 
                  ret = SqliteHelper.Exec_S_Access(dbname,SQL);
              
            }
            catch (Exception e)
            {
                CommonClass.CommonClass.ConsoleWrite("error:" + e.Message);
            }
        }
        /// <summary>
        /// 更新工作码
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="workcode">工作码对象</param>
        /// <returns></returns>
        public static int Update(string dbname, Workcode workcode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Workcode set workname=@workname ");
            // Rows are matched by workcode and only workname changes. A code with no row changes
            // nothing.
            strSql.Append("where workcode=@workcode");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@workname",workcode.WorkName),
					new SQLiteParameter("@workcode",workcode.WorkCode)                    
                    };
            return SqliteHelper.ExecuteNonQuery(dbname, SqliteHelper.ConnString(dbname), strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据工作码字符串读取工作码
        /// </summary>
        /// <param name="dbname">数据名称</param>
        /// <param name="code">工作码</param>
        /// <returns>工作码对象</returns>
        public static Workcode Get(string dbname, string code)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from Workcode ");
            strSql.Append("  where workcode=@workcode ");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@workcode",code)};

            // Created up front, so a code with no row yields a Workcode with default fields rather
            // than null.
            Workcode workcode = new Workcode();
            using (SQLiteDataReader reader = SqliteHelper.ExecuteReader(dbname, strSql.ToString(), parameters))
            {
                while (reader.Read())
                {
                    workcode.ID = reader.GetInt32(reader.GetOrdinal("ID"));
                    // workcode is read without a null check, while workname may be NULL and then
                    // keeps its default.
                    workcode.WorkCode = reader.GetString(reader.GetOrdinal("workcode"));
                    if (!reader.IsDBNull(reader.GetOrdinal("workname")))
                    {
                        workcode.WorkName = reader.GetString(reader.GetOrdinal("workname"));
                    }

                    // Only the first matching row is used.
                    return workcode;
                }
                return workcode;
            }
        }

        /// <summary>
        /// 读取所有工作码
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <returns>工作码集合</returns>
        public static List<Workcode> Get(string dbname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from Workcode ");
            List<Workcode> list_workcode = new List<Workcode>();
            using (SQLiteDataReader reader = SqliteHelper.ExecuteReader(dbname, strSql.ToString()))
            {
                while (reader.Read())
                {
                    Workcode workcode = new Workcode();
                    workcode.ID = reader.GetInt32(reader.GetOrdinal("ID"));
                    // Same column handling as the single lookup: workcode must be present, and
                    // workname is optional.
                    workcode.WorkCode = reader.GetString(reader.GetOrdinal("workcode"));
                    if (!reader.IsDBNull(reader.GetOrdinal("workname")))
                    {
                        workcode.WorkName = reader.GetString(reader.GetOrdinal("workname"));
                    }
                    list_workcode.Add(workcode);
                }
                return list_workcode;
            }
        }

        /// <summary>
        /// 删除工作码
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="codes">工作码字符串集合</param>
        /// <returns>影响的行数</returns>
        public static int Delete(string dbname, List<string> codes)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Workcode ");
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Each code becomes its own bound @keyN parameter inside the IN list.
            strSql.Append(string.Format("  where workcode in ({0}) ", InParams(codes, parameters)));
            return SqliteHelper.ExecuteNonQuery(dbname, SqliteHelper.ConnString(dbname), strSql.ToString(), parameters.ToArray());
        }

        private static string InParams(List<string> keys, List<SQLiteParameter> parameters)
        {
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < keys.Count; i++)
            {
                if (i > 0) names.Append(",");
                string name = "@key" + i;
                names.Append(name);
                parameters.Add(new SQLiteParameter(name, keys[i]));
            }
            return names.ToString();
        }

        /// <summary>
        /// 清除所有工作码
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <returns></returns>
        public static int ClearAll(string dbname)
        {
            string strSql = "delete from Workcode";
            // Uses the ExecuteNonQuery overload without a connection string. With no WHERE clause,
            // every work code is removed.
            return SqliteHelper.ExecuteNonQuery(dbname, strSql);
        }
        #endregion
    }
}
