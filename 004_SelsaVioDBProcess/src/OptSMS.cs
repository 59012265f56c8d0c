/*
 * Stores and reads short messages in the SMS table through System.Data.SQLite, mapping each row
 * into an SMS object. Every statement that takes input binds its values as SQLiteParameter
 * objects, and InParams creates one named parameter per key for IN lists. Readers are opened by
 * SqliteHelper.ExecuteReader and disposed by using blocks once the rows are copied out. The list
 * lookup keys on the ID column, while the single lookup, Update and Delete key on SMSId.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

namespace SelsaVio.DBProcess
{

    /// <summary>
    /// 短消息存取
    /// </summary>
    public class OptSMS
    {

        #region  读取操作
        /// <summary>
        /// 读取所有短消息
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static List<SMS> Get(string dbname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from SMS ");
            List<SMS> list_sms = new List<SMS>();
            // The using block disposes the reader even when reading a column throws partway
            // through.
            using (SQLiteDataReader reader = SqliteHelper.ExecuteReader(dbname, strSql.ToString()))
            {
                while (reader.Read())
                {
                    SMS sms = new SMS();
                    // ID, Type, SMSId and ValidTime are read with GetInt32 and no null check, so
                    // these columns must hold values. Only BeginTime, Content and UserID may be
                    // NULL, and those fields keep their defaults when they are.
                    sms.ID = reader.GetInt32(reader.GetOrdinal("ID"));
                    sms.Type = reader.GetInt32(reader.GetOrdinal("Type"));
                    sms.SMSId = reader.GetInt32(reader.GetOrdinal("SMSId"));
                    sms.ValidTime = reader.GetInt32(reader.GetOrdinal("ValidTime"));
                    if (!reader.IsDBNull(reader.GetOrdinal("BeginTime")))
                    {
                        // BeginTime is read as text and parsed with Convert.ToDateTime, which uses
                        // the current culture's date rules.
                        sms.BeginTime = Convert.ToDateTime(reader.GetString(reader.GetOrdinal("BeginTime")));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Content")))
                    {
                        sms.Content = reader.GetString(reader.GetOrdinal("Content"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("UserID")))
                    {
                        sms.UserID = reader.GetString(reader.GetOrdinal("UserID"));
                    }

                    list_sms.Add(sms);
                }
                return list_sms;
            }
        }


        /// <summary>
        /// 根据多个ID读取短消息
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static List<SMS> Get(string dbname, List<string> keys)
        {
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // InParams fills parameters as a side effect. For example, keys "5" and "9" give
            // "@key0,@key1" plus two parameters bound to those strings.
            string inList = InParams(keys, parameters);

            strSql.Append("select *  ");
            strSql.Append("  from SMS ");
            // This overload filters on the ID column, whereas Delete filters on SMSId, so the same
            // key list selects different rows in the two methods.
            strSql.Append(string.Format("  where ID in ({0}) ", inList));

            List<SMS> list_sms = new List<SMS>();
            using (SQLiteDataReader reader = SqliteHelper.ExecuteReader(dbname, strSql.ToString(), parameters.ToArray()))
            {
                while (reader.Read())
                {
                    SMS sms = new SMS();
                    sms.ID = reader.GetInt32(reader.GetOrdinal("ID"));
                    sms.Type = reader.GetInt32(reader.GetOrdinal("Type"));
                    sms.SMSId = reader.GetInt32(reader.GetOrdinal("SMSId"));
                    sms.ValidTime = reader.GetInt32(reader.GetOrdinal("ValidTime"));
                    if (!reader.IsDBNull(reader.GetOrdinal("BeginTime")))
                    {
                        // Same nullable handling as the unfiltered Get: the text column is parsed
                        // only when it is present.
                        sms.BeginTime = Convert.ToDateTime(reader.GetString(reader.GetOrdinal("BeginTime")));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Content")))
                    {
                        sms.Content = reader.GetString(reader.GetOrdinal("Content"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("UserID")))
                    {
                        sms.UserID = reader.GetString(reader.GetOrdinal("UserID"));
                    }

                    list_sms.Add(sms);
                }
                return list_sms;
            }
        }
        /// <summary>
        /// 读取单个短信息
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="smsid">短信ID</param>
        /// <returns></returns>
        public static SMS Get(string dbname, int smsid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append("  from SMS ");
            // SQLite matches column names without regard to case, so SMSid here refers to the
            // SMSId column that Update and Delete use.
            strSql.Append("  where SMSid=@smsid ");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@smsid",smsid)};

            // The object is created before the query, so a missing message still yields a non-null
            // SMS with default fields. Callers must inspect the fields to detect "not found".
            SMS sms = new SMS();
            using (SQLiteDataReader reader = SqliteHelper.ExecuteReader(dbname, strSql.ToString(), parameters))
            {
                while (reader.Read())
                {
                    sms.ID = reader.GetInt32(reader.GetOrdinal("ID"));
                    sms.Type = reader.GetInt32(reader.GetOrdinal("Type"));
                    sms.SMSId = reader.GetInt32(reader.GetOrdinal("SMSId"));
                    sms.ValidTime = reader.GetInt32(reader.GetOrdinal("ValidTime"));
                    if (!reader.IsDBNull(reader.GetOrdinal("BeginTime")))
                    {
                        sms.BeginTime = Convert.ToDateTime(reader.GetString(reader.GetOrdinal("BeginTime")));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Content")))
                    {
                        sms.Content = reader.GetString(reader.GetOrdinal("Content"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("UserID")))
                    {
                        sms.UserID = reader.GetString(reader.GetOrdinal("UserID"));
                    }
                    // Only the first matching row is used. Any later rows with the same SMSId are
                    // ignored.
                    return sms;
                }
            }
            return sms;

        }
        #endregion

        #region 数据更改操作
        /// <summary>
        /// 插入新的数据
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="sms">短信对象</param>
        /// <returns></returns>
        public static int Add(string dbname, SMS sms)
        {
            // ID is not in the column list, so its value comes from the table's own definition.
            // Only the six listed fields come from the object.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into SMS(");
            strSql.Append("SMSId,Type,BeginTime,ValidTime,Content,UserID");
            strSql.Append(") values (");
            strSql.Append("@SMSId,@Type,@BeginTime,@ValidTime,@Content,@UserID");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@SMSId", sms.SMSId),
					new SQLiteParameter("@Type", sms.Type),
					new SQLiteParameter("@BeginTime", sms.BeginTime),
					new SQLiteParameter("@ValidTime", sms.ValidTime),
					new SQLiteParameter("@Content",  sms.Content),
					new SQLiteParameter("@UserID",sms.UserID)};
            // This overload is given both the database name and its connection string from
            // ConnString. Its reported count is returned unchanged.
            return SqliteHelper.ExecuteNonQuery(dbname, SqliteHelper.ConnString(dbname), strSql.ToString(), parameters);

        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="sms">短信对象</param>
        /// <returns></returns>
        public static int Update(string dbname, SMS sms)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update SMS set Type=@type,BeginTime=@begintime,");
            strSql.Append("ValidTime=@validtime,Content=@content,UserID=@userid ");
            // Rows are matched by SMSId. SMSId is the match key and ID is not in the SET list, so
            // neither changes. An SMSId with no row updates nothing.
            strSql.Append("where SMSId=@smsid");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@type",sms.Type),
					new SQLiteParameter("@begintime", sms.BeginTime),
					new SQLiteParameter("@validtime", sms.ValidTime),
					new SQLiteParameter("@content",  sms.Content),
					new SQLiteParameter("@userid",sms.UserID),
                    new SQLiteParameter("@smsid",sms.SMSId)
                    };
            return SqliteHelper.ExecuteNonQuery(dbname, SqliteHelper.ConnString(dbname), strSql.ToString(), parameters);

        }

        /// <summary>
        /// 删除短信
        /// </summary>
        /// <param name="dbname">数据库名称</param>
        /// <param name="keys">短信ID集合</param>
        /// <returns></returns>
        public static int Delete(string dbname, List<string> keys)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from SMS ");
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Matches SMSId against the bound @keyN parameters, one per key, in key order.
            strSql.Append(string.Format("  where SMSId in ({0}) ", InParams(keys, parameters)));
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
        /// 清除所有短信
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static int ClearAll(string dbname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from SMS ");
            // Uses the ExecuteNonQuery overload without a connection string. With no WHERE clause,
            // every message is removed.
            return SqliteHelper.ExecuteNonQuery(dbname, strSql.ToString());
        }
        #endregion
    }
}
