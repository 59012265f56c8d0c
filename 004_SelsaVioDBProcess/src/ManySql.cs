using System.Data.SQLite;

namespace SelsaVio.DBProcess
{
    /// <summary>One statement of a batch run by SqliteHelper.ExecuteManySql, with its parameters.</summary>
    public class ManySql
    {
        public string sSql;
        public SQLiteParameter[] Paras;
    }
}
