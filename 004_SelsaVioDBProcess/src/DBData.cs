/*
 * Describes where a database lives. DBConnType names the server kind, and DBData is one entry that
 * a host adds to SqliteHelper.CashedDBList, as Program does for its MariaDB database.
 */
namespace SelsaVio.DBProcess
{
    public enum DBConnType
    {
        Access,
        SQLServer,
        MySQL
    }

    /// <summary>One entry of the database list (DBList): where a company's database lives.</summary>
    public struct DBData
    {
        public int DBID;
        public string Company;
        public string Remark;
        /// <summary>
        /// Program gives this same name as the dbname of every SqliteHelper and Opt... call it
        /// makes.
        /// </summary>
        public string DBName;
        public string SQL_ServerName;
        public string SQL_DBNAme;
        public bool ISAccess;
        public string Access_DBPath;
        public bool ISWindowsAuthentication;
        public bool ISSQLServerAuthentication;
        public string SQL_UserID;
        public string SQL_Password;
        public string connectionstring;
        public int group_Id;
        public bool ISActive;
        public bool IsStandAloneMode;
        public int PortNo;
        /// <summary>0 and 1: SQL Server, 4: MySQL.</summary>
        public int ConnectionTypei;
        public string ConnectionType;
        public string DriverName;
        /// <summary>
        /// Program sets MySQL here together with ConnectionTypei 4 and the DriverName "MariaDB
        /// Unicode".
        /// </summary>
        public DBConnType dbtype;
    }
}
