/*
 * Routes data access for named databases to one of three back ends and also manages per-name
 * SQLite files. A name is resolved through the DBList table of a Jet file under ServerDBPath:
 * fillServerDBlistData reads DBList once into the shared CashedDBList, and GetDBRec and
 * GetConnectionString turn a name into a record with its type and connection string.
 * OpenRecordSet, DLookup, GetData and Excute_SQL then use OLE DB for Access-type records, ODBC for
 * MySQL, and SqlClient for anything else. At startup, checkServerDBExist creates the Jet file and
 * its tables, FixstanaloneDBINServerDB seeds the fixed DBList rows, and fixallAccessControlDevices
 * rebuilds the server Device rows for every database. The SQLite helpers at the end build their
 * file path through ConnString, which in full mode also rewrites the shared connString field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Data.OleDb;
using System.Reflection;
using System.Data.Common;
using System.Data.SQLite;
using System.Threading;
using ADOX;
using Microsoft.VisualBasic;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Imaging;
using CommonClass;
namespace SelsaVio.DBProcess
{
    /// <summary>
    /// SQLiteHelper for .NET (C#)
    /// </summary>
    public sealed class SqliteHelper
    {
        /// <summary>
        /// Get RecordSet according to SQL,  return to the DataTable.
        /// </summary>
        /// /// <param name="SQL">query SQL</param>
        /// <returns>DataTable</returns>
        public static DataTable OpenRecordSet(string dbName, string SQL)
        {
            // GetDBRec rebuilds the record and its connection string on every call, so an edit to
            // DBList reaches this method only through the cache. Only Access and MySQL have their
            // own branch. Any other dbtype, SQLServer included, goes to the SqlClient path.
            DBData Rec = GetDBRec(dbName);
            if (Rec.dbtype == DBConnType.Access)
                return OpenRecordSetOLE(dbName, SQL);
            else if (Rec.dbtype == DBConnType.MySQL)
                return OpenRecordSetMySQL(dbName, SQL);
            else
                return OpenRecordSetSQL(dbName, SQL);
        }

        public static char[] delimcomma = new char[] { ',' };
        /// <summary>
        /// Exec_S_Access uses this to split a batch at every semicolon.
        /// </summary>
        public static char[] delimsemi = new char[] { ';' };
        public static char[] delim14 = new char[] { '|' };
        public static char[] delimrbr = new char[] { '[' };
        public static char[] delimlBr = new char[] { ']' };
        public static char[] delimlneline = new char[] { '\n' };
   
        /// <summary>
        /// Filled once by fillServerDBlistData, which returns it unchanged whenever it already
        /// holds rows, so DBList rows added later are not seen while the list stays non-empty. If
        /// DBList has no usable rows, the list stays empty and every lookup queries the server file
        /// again.
        /// </summary>
        public static List<DBData> CashedDBList = new List<DBData>();

        /// <summary>
        /// Taken from the working directory when the type is first initialised. Changing the
        /// directory later does not move the server database.
        /// </summary>
        public static string ServerDBPath = Directory.GetCurrentDirectory() + "\\PushDB\\";
        public static string serverDBname = "Server.mdb";
        /// <summary>
        /// Default SQLite file used outside full mode. ConnString overwrites it in full mode, and
        /// ExecuteManySql and MigrateDBFromIntime read it directly, so those two use whatever path
        /// the last ConnString call left here.
        /// </summary>
        public static string connString = "Data Source=" + Environment.CurrentDirectory + "\\pushdb.db";
        /// <summary>
        /// Reads every non-group DBList row from the server file into DBData records and derives
        /// each record's dbtype. On the first call it fills both the returned list and the shared
        /// cache. Later calls return the cache itself, and GetDBRec, CheckIDBType and
        /// GetConnectionString all search that list.
        /// </summary>
        public static List<DBData> fillServerDBlistData()
        {
            // A non-empty cache short-circuits the query, so this method costs one server read per
            // process as long as DBList has rows.
            if (CashedDBList.Count > 0)
             return  CashedDBList;
            CashedDBList = new List<DBData>();
            List<DBData> listOfRecords = new List<DBData>();
            // getServerDBConnection returns an opened connection, and OpenRecordSetOLE closes it
            // after filling. A failed query gives null, and the empty list is returned without
            // touching the cache.
            DataTable dt = OpenRecordSetOLE(getServerDBConnection(), "Select * from DBList where ISGroup=0");
            if (dt == null)
                return listOfRecords;

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow rd in dt.Rows)
                {
                    DBData aDBData = new DBData();
                    aDBData.DBID = CommonClass.T11.AsIntegerF(rd["DBID"]);
                    aDBData.Company = CommonClass.T11.AsstringF(rd["Company"]);
                    aDBData.Remark = CommonClass.T11.AsstringF(rd["Remark"]);
                    aDBData.DBName = CommonClass.T11.AsstringF(rd["DBName"]);
                    aDBData.SQL_ServerName = CommonClass.T11.AsstringF(rd["SQL_ServerName"]);
                    aDBData.SQL_DBNAme = CommonClass.T11.AsstringF(rd["SQL_DBNAme"]);
                    aDBData.ISAccess = CommonClass.T11.AsBooleanF(rd["ISAccess"]);
                    aDBData.Access_DBPath = CommonClass.T11.AsstringF(rd["Access_DBPath"]);
                    aDBData.ISWindowsAuthentication = CommonClass.T11.AsBooleanF(rd["ISWindowsAuthentication"]);
                    aDBData.ISSQLServerAuthentication = CommonClass.T11.AsBooleanF(rd["ISSQLServerAuthentication"]);
                    aDBData.SQL_UserID = CommonClass.T11.AsstringF(rd["SQL_UserID"]);
                    aDBData.SQL_Password = CommonClass.T11.AsstringF(rd["SQL_Password"]);
                    aDBData.connectionstring = CommonClass.T11.AsstringF(rd["connectionstring"]);
                    aDBData.group_Id = CommonClass.T11.AsIntegerF(rd["group_Id"]);
                    aDBData.ISActive = CommonClass.T11.AsBooleanF(rd["ISActive"]);
                    aDBData.IsStandAloneMode = CommonClass.T11.AsBooleanF(rd["IsStandAloneMode"]);
                    // These four columns are added later by createserverDBTables. A missing column
                    // makes the indexer throw, and the catch keeps the defaults for that column
                    // and for every column read after it in this block.
                    try
                    {
                        aDBData.PortNo = CommonClass.T11.AsIntegerF(rd["PortNo"]);
                        aDBData.ConnectionTypei = CommonClass.T11.AsIntegerF(rd["ConnectionTypei"]);
                        aDBData.ConnectionType = CommonClass.T11.AsstringF(rd["ConnectionType"]);
                        aDBData.DriverName = CommonClass.T11.AsstringF(rd["DriverName"]);
                    }
                    catch
                    {
                    }

                    // An empty name or "Server" always means the server Jet file, whatever the row
                    // says, which matches the special case in GetConnectionString.
                    if (aDBData.DBName == ""|| aDBData.DBName =="Server")
                    {
                        aDBData.ISAccess = true;
                    }
                    // A stored "0" is taken to mean no user name or password. This matters for
                    // GetConnectionString's fallback, which requires both values to be non-empty.
                    if (aDBData.SQL_UserID == "0")
                        aDBData.SQL_UserID = "";

                    if (aDBData.SQL_Password == "0")
                        aDBData.SQL_Password = "";

                    // Maps ConnectionTypei to a back end: 0 or 1 gives SQLServer, 4 gives MySQL,
                    // and ISAccess true gives Access regardless of the number. For example,
                    // ISAccess false with ConnectionTypei 2 leaves dbtype as DBData initialises
                    // it, and OpenRecordSet then picks SqlClient unless that value is Access or
                    // MySQL.
                    if (aDBData.ISAccess == false)
                    {
                        if ((aDBData.ConnectionTypei == 0) || (aDBData.ConnectionTypei == 1))
                        {
                            aDBData.dbtype = DBConnType.SQLServer;
                        }
                        else
                           if (aDBData.ConnectionTypei == 4)
                        {
                            aDBData.dbtype = DBConnType.MySQL;
                        }
                    }
                    else
                        aDBData.dbtype = DBConnType.Access;
                    // The same record goes into the cache and into the returned list. The first
                    // caller gets a separate list holding those records, and later callers get the
                    // cache list.
                    CashedDBList.Add(aDBData);
                    listOfRecords.Add(aDBData);
                    // Keeps the UI pumping during a long load. A handler that runs here and calls
                    // into this class will see a cache that is non-empty but not yet complete.
                    Application.DoEvents();
                }

              
            }
            return listOfRecords;
        }




        /// <summary>
        /// An empty or "Server" name is Access without any lookup. Any other name is matched
        /// trimmed and case-insensitively against DBName, and the first match wins.
        /// </summary>
        public static  DBConnType CheckIDBType(string DBName)
        {
            if ((DBName.Trim() != "") && (DBName != "Server"))
            {
                DBData dbRec = fillServerDBlistData().Find(item => item.DBName.Trim().ToUpper() == DBName.Trim().ToUpper());
                return dbRec.dbtype;
            }
            return DBConnType.Access;
            }

        /// <summary>
        /// Builds a provider-specific connection string for a DBList name. Order of precedence: a
        /// decrypted stored string for the DBID -3 row, a Jet string for Access records, an
        /// SqlClient string for SQL Server, and a string built by mySQLHelper for MySQL. An empty
        /// name or "Server" gives the server Jet file.
        /// </summary>
        public static string GetConnectionString(string DBName)
        {
            string SQL_ConnectionString="";

            if ((DBName.Trim()!="")&&( DBName!= "Server"))
            { 
            DBData aDBData = fillServerDBlistData().Find(item => item.DBName.Trim().ToUpper() == DBName.Trim().ToUpper());
            // The DBID -3 row is written by FixstanaloneDBINServerDB with ISAccess -1 and an
            // encrypted copy of the ini connection string, so its stored value is returned after
            // decryption instead of being rebuilt.
            if ((aDBData.ISAccess == true) && (aDBData.DBID==-3) )
                {
                    return CommonClass.T11.DecryptStr(aDBData.connectionstring);
                }
                // Every Access-type database, like the server file, opens with the single shared
                // AccessPassword.
                if (aDBData.dbtype== DBConnType.Access )
            {
                    return @"Provider=Microsoft.Jet.OLEDB.4.0;data source=" + aDBData.Access_DBPath +
                           ";Jet OLEDB:Database Password=" + CommonClass.CommonClass.AccessPassword + ";";
            }
            else if(aDBData.dbtype== DBConnType.SQLServer )
            {
                // Windows authentication comes first, but if ISSQLServerAuthentication is also
                // set, the next block overwrites the string with user and password credentials.
                if (aDBData.ISWindowsAuthentication)
                {
                    SQL_ConnectionString = "Persist Security Info=true;Integrated Security=SSPI;Data Source=" +
                                              aDBData.SQL_ServerName + ";initial catalog=" + aDBData.SQL_DBNAme + ";";

                }
                    if(aDBData.ISSQLServerAuthentication)
                {
                    SQL_ConnectionString =  "Persist Security Info=False;User ID=" + aDBData.SQL_UserID + ";pwd=" + aDBData.SQL_Password + ";Data Source="+
                                             aDBData.SQL_ServerName + ";initial catalog=" + aDBData.SQL_DBNAme + ";";

                }
                    // Used when neither flag is set. For example, user "u", password "p", server
                    // "s" and catalog "d" give a credentialed string. If any of the four is empty,
                    // the result stays "".
                    if ((SQL_ConnectionString == "") && ((aDBData.SQL_UserID != "")) && ((aDBData.SQL_Password != "")) && ((aDBData.SQL_DBNAme != "")) && ((aDBData.SQL_ServerName != "")))
                    {
                        SQL_ConnectionString = "Persist Security Info=False;User ID=" + aDBData.SQL_UserID + ";pwd=" + aDBData.SQL_Password + ";Data Source=" +
                                                 aDBData.SQL_ServerName + ";initial catalog=" + aDBData.SQL_DBNAme + ";";
                    }
                    return SQL_ConnectionString;
                }
            else if(aDBData.dbtype== DBConnType.MySQL)
                {
                    // The port goes over as text, so a PortNo of 0 (which is what the reader in
                    // fillServerDBlistData leaves if the column is missing) is passed as "0".
                    SQL_ConnectionString = mySQLHelper.GetConnectionstring(aDBData.DriverName, aDBData.SQL_ServerName,
                                                aDBData.PortNo.ToString(), aDBData.SQL_UserID, aDBData.SQL_Password, aDBData.SQL_DBNAme);
                    return SQL_ConnectionString;

                }
    }
    else
            { 
            // Only an exact "Server" takes this branch. " Server" with a space is not empty after
            // trimming and is not equal to "Server", so it goes through the lookup above.
            return @"Provider=Microsoft.Jet.OLEDB.4.0;data source=" + ServerDBPath + serverDBname +
                   ";Jet OLEDB:Database Password=" + CommonClass.CommonClass.AccessPassword + ";";
            }
            // Reached when the matched record's dbtype is none of the three handled types, giving
            // an empty connection string.
            return SQL_ConnectionString;
        }






        /// <summary>
        /// Returns the cached DBList record for a name, trimmed and case-insensitive. Its
        /// connectionstring is replaced by whatever GetConnectionString builds, so callers get a
        /// usable provider string rather than the raw column value.
        /// </summary>
        public static DBData GetDBRec(string  DBName)
        {

            List<DBData> listOfRecords = fillServerDBlistData();
         
            // A null name is treated like an empty one, which then selects the server Jet file.
            if (DBName == null) DBName = "";


            DBData DtDBData = listOfRecords.Find(item => item.DBName.Trim().ToUpper() == DBName.Trim().ToUpper());
            // An empty name is always marked Access, so OpenRecordSet, Excute_SQL and DLookup with
            // "" all go to the server file over OLE DB.
            if (DBName == "") { DtDBData.ISAccess = true; DtDBData.dbtype = DBConnType.Access; }

            DtDBData.connectionstring = GetConnectionString(DBName);
            return DtDBData;
        }



        /// <summary>
        /// Wraps a field in an integer conversion for the name's dialect. For Fieldtxt "Qty": SQL
        /// Server gives "CAST(Qty AS INT) ", MySQL gives "CAST(Qty AS DECIMAL) ", and Jet gives
        /// "CLng(Qty) ". The trailing space lets callers append directly.
        /// </summary>
        public static string GetIntSQLFun(string dbname,string Fieldtxt)
        {
            DBConnType CurDBConnType = CheckIDBType(dbname);
            if (CurDBConnType == DBConnType.SQLServer)
                return "CAST(" + Fieldtxt + " AS INT) ";
            else
             if(CurDBConnType == DBConnType.MySQL)
                return "CAST(" + Fieldtxt + " AS DECIMAL) ";
             else
             return "CLng(" + Fieldtxt + ") ";

        }
        /// <summary>
        /// SQL Server gets numeric(9,2): two decimals and at most seven integer digits, so 1234.567
        /// becomes 1234.57. MySQL gets a plain DECIMAL cast, and Jet gets CDbl.
        /// </summary>
        public static string GetDoubleSQLFun(string dbname, string Fieldtxt)
        {
            DBConnType CurDBConnType = CheckIDBType(dbname);
            if (CurDBConnType == DBConnType.SQLServer)
                return "CAST(" + Fieldtxt + " AS numeric(9,2)) ";
            else
                if (CurDBConnType == DBConnType.MySQL)
                return "CAST(" + Fieldtxt + " AS DECIMAL) ";
            else
            return "CDbl(" + Fieldtxt + ") ";
        }
        /// <summary>
        /// On both servers this produces the same expression as GetDoubleSQLFun. Only the Jet form
        /// differs, using CCur.
        /// </summary>
        public static string GetCurrencySQLFun(string dbname, string Fieldtxt)
        {
            DBConnType CurDBConnType = CheckIDBType(dbname);
            if (CurDBConnType == DBConnType.SQLServer)
                return "CAST(" + Fieldtxt + " AS numeric(9,2)) ";
            else
                if (CurDBConnType == DBConnType.MySQL)
                return "CAST(" + Fieldtxt + " AS DECIMAL) ";
            else
            return "CCur(" + Fieldtxt + ") ";
        }


        /// <summary>
        /// Returns the first column of the first row of "Select FieldName From TableName [Where
        /// (Criteria)]", run on the name's back end. No rows, or any exception, gives the integer
        /// 0. A NULL cell comes back as DBNull, which DMax turns into 0 and DMin does not.
        /// </summary>
        public static object DLookup(string dbname,string TableName, string FieldName , string Criteria)
        {
            String Sql ="";
            DataTable tempTable;
            DataSet tempDataset;
            DBData curDBdata = GetDBRec(dbname);

            try
            {
                Sql = "Select " + FieldName + " From " + TableName;
                // Criteria is wrapped in parentheses, so callers can pass compound conditions. A
                // null Criteria throws inside the try and ends as 0.
                if (Criteria.Trim() != "")
                    Sql = Sql + " Where (" + Criteria + ")";
                if (curDBdata.dbtype == DBConnType.Access)
                {
                    OleDbConnection DBconnection = new OleDbConnection(curDBdata.connectionstring);
                    tempDataset = FillDatasetOneTableOLE(DBconnection, Sql, "tab0");
                }
                else
                if (curDBdata.dbtype == DBConnType.MySQL)
                {
                    // MySQL text is rewritten first: brackets become backticks and the whole
                    // statement is lowercased, literals in Criteria included.
                    Sql = FixMySQLStatement(dbname, Sql);
                    OdbcConnection DBconnection = new OdbcConnection(curDBdata.connectionstring);
                    tempDataset = FillDatasetOneTableMySQL(DBconnection, Sql, "tab0");
                }
                else
                {
                    SqlConnection DBconnection = new SqlConnection(curDBdata.connectionstring);
                    tempDataset = FillDatasetOneTableSQL(DBconnection, Sql, "tab0");
                }
                // When the query fails, the Fill helpers return null, so this line throws and the
                // catch turns the failure into 0.
                tempTable = tempDataset.Tables[0];
                if (tempTable.Rows.Count > 0)
                {
                    object returned= tempDataset.Tables[0].Rows[0][0];
                    return returned;
                }
                return 0;
            }
             catch (Exception)
            {
            }
            return 0;
        
        }
        /// <summary>
        /// An aggregate over no matching rows returns one NULL row, which comes back as DBNull and
        /// is mapped to 0 here. GetNextID relies on this to start an empty table at 1.
        /// </summary>
        public static object DMax(string dbname,string TableName , string FieldName, string Criteria = "")
        {
            object returned = DLookup(dbname, TableName, " Max(" + FieldName + ") As The_Max_Value", Criteria);
            if (Information.IsDBNull(returned))
                return 0;
            else
                return returned;
        }
        /// <summary>
        /// Uses the same alias as DMax. An empty match set returns DBNull, because there is no
        /// mapping to 0 here.
        /// </summary>
        public static object DMin(string dbname,string TableName , string FieldName, string Criteria="")
        {
            return   DLookup(dbname, TableName, " Min(" + FieldName + ") As The_Max_Value", Criteria);
        }
        /// <summary>
        /// Counts rows through DLookup. A failed query also gives 0, so 0 does not prove the table
        /// is empty.
        /// </summary>
        public static int DCount(string dbname, string TableName, string Criteria = "")
        {
            return CommonClass.T11.AsIntegerF(DLookup(dbname, TableName, "Count(*) As The_Total_Count", Criteria));
        }
        /// <summary>
        /// Counts non-null values of FieldName rather than rows.
        /// </summary>
        public static int DCountF(string dbname, string TableName, string FieldName, string Criteria = "")
        {
            return CommonClass.T11.AsIntegerF(DLookup(dbname,TableName, "Count("+   FieldName + ") As The_Total_Count" , Criteria));
        }
        /// <summary>
        /// Returns one more than DMax of the field, as a double. Max 41 gives 42, an empty table
        /// gives 0 + 1 = 1, and a maximum of -1 gives 1 instead of 0. If the maximum is not
        /// numeric, the result stays at the integer 0. Callers turn it into text with AsstringF.
        /// </summary>
        public static object  GetNextID(string dbname,string TableName, string  FieldName , string Criteria = "")
        {
            
            // Fixed to "FtInteger", so the numeric branch below is the one that runs.
            string FieldType = "FtInteger";

            string Result = CommonClass.T11.AsstringF(DMax(dbname, TableName, FieldName, Criteria));
            if (Result == "") Result = "0";
            object Retvalue = 0;
            if (FieldType=="FtString")
            {
                int lastCharIndex = Result.Length - 1;
                int newval=0;
                if (int.TryParse(Result[lastCharIndex].ToString(),out newval))
                {
                    if (Result[lastCharIndex].ToString() == "9")
                    {
                        Result = Result.Replace("9", "1");
                        Result += "0";
                    }
                    else
                    {
                        string newch = Strings.Chr(Asc_(Result[lastCharIndex]) + 1).ToString();
                        Result = Result.Replace(Result[lastCharIndex].ToString(), newch);
                    }

                }
                else
                    Result += "1";
                Retvalue = Result;
            }
            else
            {
                 // The maximum is parsed as a double, so a maximum of 7 becomes 7.0 before the
                 // increment.
                 double result = 0;
                        
                if (double.TryParse(Result, out result))
                {

                    Retvalue = result + 1;
                    // Skips zero. When the maximum is -1, the result jumps straight to 1.
                    if ((result + 1) == 0)
                        Retvalue = result + 2;
                }

            }
            return Retvalue;
        }


        /// <summary>
        /// Copies rows from the OLE DB source named by T11.GetConnectionString into the SQLite file
        /// in connString. It uses one SELECT text for both sides, so the SQLite table must have the
        /// same name and the listed columns. Errors are only written to the console.
        /// </summary>
        public static void MigrateDBFromIntime( SQLiteConnection connection, string TableName ,string FieldsNames)
        {
            try
            {
                string SQLtxt = "Select " + FieldsNames + " From  " + TableName;
                DataTable dt = new DataTable();
                using (OleDbDataAdapter daFoxProDB =
                         new OleDbDataAdapter(SQLtxt, CommonClass.T11.GetConnectionString()))
                {
                    // Leaving fetched rows in the Added state is what makes Update below insert
                    // them. With the default, the rows would count as unchanged and nothing would
                    // be written.
                    daFoxProDB.AcceptChangesDuringFill = false;
                    daFoxProDB.Fill(dt);
                }
                using (SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(SQLtxt, connString))
                {
                    // The builder derives the INSERT from the SELECT text of the SQLite adapter,
                    // so only the listed columns are inserted.
                    SQLiteCommandBuilder commandBuilder = new SQLiteCommandBuilder(dataAdapter);
                    dataAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                    int rows = dataAdapter.Update(dt);
                }
            }
            catch (Exception ex)
            {
                CommonClass.CommonClass.ConsoleWrite("error:" + ex.Message);
            }

        }


        /// <summary>
        /// Jet date literal with no time and no zero padding, for example year, month 3 and day 5
        /// become "#&lt;year&gt;/3/5#".
        /// </summary>
        public static string SqlAccessSqlDate(DateTime dateDate)
        {
            return "#" + dateDate.Year.ToString() + "/" + dateDate.Month.ToString() + "/" + dateDate.Day.ToString() + "#";
        }
        /// <summary>
        /// Formats a date-time for the name's dialect: quoted "Y-M-D hh:mm:ss" for MySQL, #...# for
        /// Jet, and convert(datetime, ..., 5) for SQL Server. Hours, minutes and seconds go through
        /// Int2Str with width 2, while year, month and day are not padded.
        /// </summary>
        public static string SqlAccessSqlDatetime(string dbName, DateTime dateDate)
        {
            DBConnType CurDBType = CheckIDBType(dbName);
            if (CurDBType == DBConnType.MySQL)
                return "'" + dateDate.Year.ToString() + "-" + dateDate.Month.ToString() + "-"
                + dateDate.Day.ToString() + " " + CommonClass.T11.Int2Str(dateDate.Hour,2) + ":" +
                CommonClass.T11.Int2Str(dateDate.Minute, 2) + ":" + CommonClass.T11.Int2Str(dateDate.Second, 2) + "'";
            else
             if (CurDBType == DBConnType.Access)
                return "#" + dateDate.Year.ToString() + "/" + dateDate.Month.ToString() + "/"
                    + dateDate.Day.ToString() + " " + CommonClass.T11.Int2Str(dateDate.Hour, 2) + ":" +
                     CommonClass.T11.Int2Str(dateDate.Minute, 2) + ":" + CommonClass.T11.Int2Str(dateDate.Second, 2) + "#";
            else
             if (CurDBType == DBConnType.SQLServer)
            return "  convert(datetime,'" + dateDate.Year.ToString() + "-" + dateDate.Month.ToString() + "-"
                    + dateDate.Day.ToString() + " " + CommonClass.T11.Int2Str(dateDate.Hour, 2) + ":" +
                     CommonClass.T11.Int2Str(dateDate.Minute, 2) + ":" + CommonClass.T11.Int2Str(dateDate.Second, 2) + "',5)";

            // Reached when CheckIDBType returns a value outside the three handled types, so the
            // Jet form is the fallback.
            return "#" + dateDate.Year.ToString() + "/" + dateDate.Month.ToString() + "/"
                    + dateDate.Day.ToString() + " " + CommonClass.T11.Int2Str(dateDate.Hour, 2) + ":" +
                     CommonClass.T11.Int2Str(dateDate.Minute, 2) + ":" + CommonClass.T11.Int2Str(dateDate.Second, 2) + "#";
        }


  

     
        /// <summary>
        /// Despite the dbname parameter, this always queries the server Jet file, because
        /// OpenRecordSet("") resolves to Access. A non-null result means the SELECT ran.
        /// createserverDBTables passes "*" to test for a table, or a column name to test for a
        /// column.
        /// </summary>
        public static bool CheckIfTableFieldsExist(string dbname,string tableName,string FieldName, string fieldAddst = "")
        {
            StringBuilder sSQLstr = new StringBuilder();
   
            sSQLstr.Append("select  " + FieldName);
            sSQLstr.Append("  from  " + tableName);
            try
            {

     
           DataTable tableRecord = SqliteHelper.OpenRecordSet("", sSQLstr.ToString());

           if (tableRecord == null)
            return false;
            else
                return true;
            }
         catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checks a table or column in the SQLite file of dbname. The probe SELECT must compile, so
        /// a missing table or column throws and gives false. Disposing the reader also closes its
        /// connection, because ExecuteReader opens it with CloseConnection.
        /// </summary>
        public static bool CheckIfTableFieldsExist(string dbname, SQLiteConnection connection,string tableName, string FieldName, string fieldAddst = "")
        {
            StringBuilder sSQLstr = new StringBuilder();

            sSQLstr.Append("select  " + FieldName);
            sSQLstr.Append("  from  " + tableName);
            try
            {
                using (SqliteHelper.ExecuteReader(dbname, sSQLstr.ToString()))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rewrites SQL Server style text for MySQL records and returns other text unchanged. For
        /// example, "SELECT Max ([X]) FROM dbo.T" becomes "select max(`x`) from t". Lowercasing
        /// applies to the whole statement, literals included.
        /// </summary>
        public static string FixMySQLStatement(string DBname, string SQL)
        {
            if (GetDBRec(DBname).dbtype == DBConnType.MySQL)
            {
                SQL = SQL.Replace("[", "`");
                SQL = SQL.Replace("]", "`");
                SQL = SQL.ToLower();
                // Matches " money" with its leading space, so "tempratured  money" in the ZKAttlog
                // DDL becomes "tempratured  decimal(19,4)".
                SQL = SQL.Replace(" money", " decimal(19,4)");


                // This has to run before "dbo." is stripped, or "dbo.dayname" would already be
                // plain "dayname" and the rename would never match.
                SQL = SQL.Replace("dbo.dayname", "dbo.daynames");
                SQL = SQL.Replace("dbo.", "");


            
                SQL = SQL.Replace("dbo.", "");
                // Removes the space before the parenthesis of these aggregates, for example "count
                // (*)" becomes "count(*)".
                SQL = SQL.Replace("count (", "count(");
                SQL = SQL.Replace("min (", "min(");
                SQL = SQL.Replace("max (", "max(");
            }
            return SQL;
        }


        /// <summary>
        /// Runs a semicolon-separated batch over OLE DB, one command per statement, with no
        /// transaction. The first failing statement is logged, stored in ErrorException, closes the
        /// connection and returns false, and the statements before it stay applied. The connection
        /// is closed afterwards even when the caller passed it in, which is why
        /// createserverDBTables can reuse one closed connection on each call.
        /// </summary>
        public static bool Excute_SQLOLE(string dbname, OleDbConnection conn, string SQL)
        {
            if (conn == null)
            {
                conn = new OleDbConnection(GetDBRec(dbname).connectionstring);
       
            }

           
            // Opened before the empty check, so an empty batch returns true with the connection
            // left open.
            if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
            if (SQL.Trim() == "") return true;

            OleDbCommand cmd = null;


            string tmpsql;
            while (true)
            {
                // GetToken removes the leading statement from SQL by reference, so SQL shrinks
                // each pass. The loop ends at the first token that is blank after trimming.
                tmpsql = CommonClass.T11.GetToken(ref SQL, ";");
                if (tmpsql.Trim() == "")
                {
                    break;
                }
                 cmd = conn.CreateCommand();

           
                cmd.CommandText = tmpsql;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {

                    // The log line holds the failing statement and whatever text of the batch had
                    // not yet run.
                    CommonClass.T11.AddToLog("Excute_SQL ole:" + e.Message + ":" + tmpsql + ":" + SQL, INFO_TYPE._information);

                    CommonClass.T11.ErrorException = e.Message;
                    cmd.Dispose();
                    conn.Close();

                    return false;
                }
            }
            // Any exception during final disposal or close still returns true, so the result
            // reflects only whether a statement failed.
            try
            {
                cmd.Dispose();
                conn.Close();
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }



        /// <summary>
        /// SqlClient counterpart of Excute_SQLOLE with the same splitting and closing rules. The
        /// log message keeps the "ole" prefix and holds only the text not yet run, not the failing
        /// statement.
        /// </summary>
        public static bool ExcuteSQL(string DBname, SqlConnection conn, string SQL)
        {
            if (conn == null)
            {
                conn = new SqlConnection(GetDBRec(DBname).connectionstring);
          
            }

            if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
            if (SQL.Trim() == "") return true;

            SqlCommand cmd = null;

            string tmpsql;
            while (true)
            {
                tmpsql = CommonClass.T11.GetToken(ref SQL, ";");
                if (tmpsql.Trim() == "")
                {
                    break;
                }
                cmd = conn.CreateCommand();

    
                cmd.CommandText = tmpsql;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    CommonClass.T11.AddToLog("Excute_SQL ole:" + e.Message + ":" + SQL, INFO_TYPE._information);
                    CommonClass.T11.ErrorException = e.Message;
                    cmd.Dispose();
                    conn.Close();
                    return false;
                }
            }
            try
            {
                cmd.Dispose();
                conn.Close();
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }





        /// <summary>
        /// ODBC counterpart used for MySQL records, with the same splitting, early stop on the
        /// first failure and closing of the connection.
        /// </summary>
        public static bool ExcuteMySQL(string DBname, OdbcConnection conn, string SQL)
        {
            if (conn == null)
            {
                conn = new OdbcConnection(GetDBRec(DBname).connectionstring);

            }

            if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
            if (SQL.Trim() == "") return true;

            OdbcCommand cmd = null;

            string tmpsql;
            while (true)
            {
                tmpsql = CommonClass.T11.GetToken(ref SQL, ";");
                if (tmpsql.Trim() == "")
                {
                    break;
                }
                cmd = conn.CreateCommand();


                cmd.CommandText = tmpsql;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    CommonClass.T11.AddToLog("Excute_SQL ole:" + e.Message + ":" + SQL, INFO_TYPE._information);
                    CommonClass.T11.ErrorException = e.Message;
                    cmd.Dispose();
                    conn.Close();
                    return false;
                }
            }
            try
            {
                cmd.Dispose();
                conn.Close();
                return true;
            }
            catch (Exception)
            {
                return true;
            }

        }






        /// <summary>
        /// Main write entry point. It applies the MySQL rewrite, picks the back end from the
        /// record, and builds a fresh connection from a second GetConnectionString call. An empty
        /// name writes to the server Jet file over OLE DB.
        /// </summary>
        public static bool Excute_SQL(string DBname, string SQL)
        {
            SQL = FixMySQLStatement(DBname, SQL);
            DBData CurDBRec = GetDBRec(DBname);
            if (CurDBRec.dbtype == DBConnType.Access)
            {
                OleDbConnection conn = new OleDbConnection(GetConnectionString(DBname));
                return Excute_SQLOLE(DBname, conn, SQL);
            }
            else
            if (CurDBRec.dbtype == DBConnType.MySQL)
            {
                OdbcConnection conn = new OdbcConnection(GetConnectionString(DBname));
                return ExcuteMySQL(DBname, conn, SQL);
            }
            else
            {
                SqlConnection conn = new SqlConnection(GetConnectionString(DBname));
                return ExcuteSQL(DBname, conn, SQL);
            }


    }



        /// <summary>
        /// Returns 1 or 0 rather than a bool. In server mode, or for "Server", it goes through
        /// Excute_SQL. Otherwise it ignores dbName, opens the connection from
        /// T11.GetConnectionString, and runs each semicolon-separated piece through
        /// T11.Excute_SQLOLE.
        /// </summary>
        public static int Exec_S_Access(string dbName, string SQLstr)
        {
            int functionReturnValue;
            if (CommonClass.CommonClass.gConnRec.Iservermode)
            {
                functionReturnValue = 0;
                if (Excute_SQL(dbName,SQLstr ))
                    functionReturnValue = 1;
                return functionReturnValue;
            }
            if (dbName == "Server")
            {
                functionReturnValue = 0;
                if (Excute_SQL(dbName, SQLstr))
                    functionReturnValue = 1;
                return functionReturnValue;
            }
            string strConn = CommonClass.T11.GetConnectionString();
            OleDbConnection dbConn = new OleDbConnection(strConn);
            dbConn.Open();
            // Open throws when it cannot connect, so this check only catches a connection that
            // reports Closed after Open returns.
            if (dbConn.State == System.Data.ConnectionState.Closed) return 0;
            if (SQLstr.Trim() == "") return 0;
            functionReturnValue = 0;
            // String.Split keeps empty pieces: "A;B;" gives "A", "B" and "", and the last is
            // skipped by the length check. The result is 1 if any piece succeeded, so a failing
            // "A" followed by a working "B" still returns 1.
            var SQLs = SQLstr.Split(delimsemi);
            foreach (string strSQL in SQLs)
            {
                if (strSQL.Length > 0)
                {
                    if (CommonClass.T11.Excute_SQLOLE(dbConn, strSQL)) functionReturnValue = 1;
                }
            }
        
            if (dbConn.State != System.Data.ConnectionState.Closed)
                dbConn.Close();

            return functionReturnValue;
        }

        /// <summary>
        /// Makes sure the SQLite file for dbname exists before running the text against it.
        /// </summary>
        public static int Exec_S(string dbname, string SQLstr)
        {
            checkIfDBSQLExist(dbname);
            return SqliteHelper.ExecuteNonQuery(dbname, ConnString(dbname), SQLstr);

        }
        /// <summary>
        /// Fills a DataTable from the name's back end, choosing by ISAccess first and then by
        /// dbtype. Each adapter opens and closes its own connection. A non-Access record whose type
        /// is neither SQL Server nor MySQL gets the empty table, and exceptions are not caught
        /// here.
        /// </summary>
        public static DataTable GetData(string dbname,string query)
        {
            string connectionString = GetConnectionString(dbname);
            DBData CurDBRec = GetDBRec(dbname);
            DataTable dt = new DataTable();
            if (!CurDBRec.ISAccess)
            {
                if (CurDBRec.dbtype == DBConnType.SQLServer)
                {
                    using (SqlConnection con = new SqlConnection(connectionString))
                    {
                        using (SqlCommand cmd = new SqlCommand(query))
                        {
                            using (SqlDataAdapter sda = new SqlDataAdapter())
                            {
                                cmd.CommandType = CommandType.Text;
                                cmd.Connection = con;
                                sda.SelectCommand = cmd;
                                sda.Fill(dt);
                                return dt;
                            }
                        }
                    }
                }
                else
                    if (CurDBRec.dbtype == DBConnType.MySQL)
                {
                    using (OdbcConnection con = new OdbcConnection(connectionString))
                    {
                        using (OdbcCommand cmd = new OdbcCommand(query))
                        {
                            using (OdbcDataAdapter sda = new OdbcDataAdapter())
                            {
                                cmd.CommandType = CommandType.Text;
                                cmd.Connection = con;
                                sda.SelectCommand = cmd;
                                sda.Fill(dt);
                                return dt;
                            }
                        }
                    }

                }
            }
            else
            {
                using (OleDbConnection con = new OleDbConnection(connectionString))
                {
                    using (OleDbCommand cmd = new OleDbCommand(query))
                    {
                        using (OleDbDataAdapter sda = new OleDbDataAdapter())
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Connection = con;
                            sda.SelectCommand = cmd;
                            sda.Fill(dt);
                            return dt;
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Adds one node per row and then recurses into the children of that row. Node text is the
        /// integer value of v_Field, optionally followed by ":" and the En_Field text, decrypted
        /// when Dcrpt is set. The id before the first ':' drives the child query "(Cri) and Parent_
        /// = id". Recursion depth equals tree depth, and parent ids that form a cycle recurse
        /// without end.
        /// </summary>
        public static void PopulateTreeView(string dbname,  ref TreeView TreeView1, string Cri, DataTable dtParent, int parentId, TreeNode treeNode, string SelectedFields, string tableName, string Parent_,string v_Field ,string ar_Field, string En_Field,Boolean Dcrpt = false,bool Showv_FieldinText =false)
        {
            foreach (DataRow row in dtParent.Rows)
            {
                TreeNode Node;
                if (Dcrpt)
                {
                    if (Showv_FieldinText)
                        Node = new TreeNode(CommonClass.T11.AsstringF(CommonClass.T11.AsIntegerF(row[CommonClass.T11.GetFiedName(v_Field)])) + ":" + CommonClass.T11.DecryptStr(row[CommonClass.T11.GetFiedName(En_Field)].ToString()));
                    else
                        Node = new TreeNode(CommonClass.T11.AsstringF(CommonClass.T11.AsIntegerF(row[CommonClass.T11.GetFiedName(v_Field)])));
                }
                else
                    {
                    if (Showv_FieldinText)
                        Node = new TreeNode(CommonClass.T11.AsstringF(CommonClass.T11.AsIntegerF(row[CommonClass.T11.GetFiedName(v_Field)])) + ":" + row[CommonClass.T11.GetFiedName(En_Field)].ToString());
                    else
                        Node = new TreeNode(CommonClass.T11.AsstringF(CommonClass.T11.AsIntegerF(row[CommonClass.T11.GetFiedName(v_Field)])) );
                }
                 char[] charseparators = new char[] { ':' };
                // Recovers the row's id from the node text. With "12:Sales" the value is "12", and
                // with "12" alone it is the whole text.
                string value = Node.Text.Split(charseparators)[0];
                // parentId only decides where the node goes: 0 adds it to the TreeView root, and
                // anything else adds it under treeNode.
                if (parentId == 0)
                {
                    TreeView1.Nodes.Add(Node);

                    // Rows whose id is 0 get no children, which stops a row with id 0 from
                    // querying rows with Parent_ 0 and looping back on itself.
                    if (CommonClass.T11.AsIntegerF(value) == 0)
                    {
                    }
                    else
                    {
                        DataTable dtTreeChildren = GetData(dbname, "select " + SelectedFields + "  from " + tableName +
                            " WHERE  (" + Cri + ") and " + Parent_ + "= " + CommonClass.T11.AsstringF(value));
                        if (dtTreeChildren.Rows.Count > 0)
                            PopulateTreeView(dbname, ref TreeView1, Cri, dtTreeChildren, CommonClass.T11.AsIntegerF(value), Node,
                                 SelectedFields, tableName, Parent_, v_Field, ar_Field, En_Field, Dcrpt, Showv_FieldinText);
                    }
                }
                else
                {
                    treeNode.Nodes.Add(Node);
                    if (CommonClass.T11.AsIntegerF(value) == 0)
                    {
                    }
                    else
                    {
                        DataTable dtTreeChildren = GetData(dbname, "select " + SelectedFields + "    from " + tableName +
                            " WHERE   (" + Cri + ") and " + Parent_ + " = " + CommonClass.T11.AsstringF(value));

                        if (dtTreeChildren.Rows.Count > 0)
                            PopulateTreeView(dbname, ref TreeView1, Cri, dtTreeChildren, CommonClass.T11.AsIntegerF(value), Node,
                                SelectedFields, tableName, Parent_, v_Field, ar_Field, En_Field, Dcrpt, Showv_FieldinText);
                    }
                }
                // Keeps the form responsive while a large tree loads. Events handled here see a
                // partly filled TreeView.
                Application.DoEvents();

            }
        }
        /// <summary>
        /// Clears the TreeView, loads the rows whose Parent_ equals parentId, and passes 0 to
        /// PopulateTreeView so those rows become root nodes. Any exception is logged and leaves the
        /// tree as far as it was built.
        /// </summary>
        public static void FillTreeView(string dbname, ref TreeView TreeView1, string Cri, string SelectedFields, string tableName, string Parent_, int parentId, string v_Field, string ar_Field, string En_Field,bool Dcrpt = false, bool Showv_FieldinText=false)
        {
            try
            {
                TreeView1.Nodes.Clear();
                String tmpstr = "select " + SelectedFields + " from " + tableName + " where (" + Cri + ") and(  " + Parent_ + "= " + CommonClass.T11.IntToStr(parentId) + ")";
                DataTable dt1 = SqliteHelper.GetData(dbname, tmpstr);

                PopulateTreeView(dbname, ref TreeView1, Cri, dt1, 0, null, SelectedFields, tableName, Parent_, v_Field, ar_Field, En_Field,Dcrpt, Showv_FieldinText);
            }
            catch (Exception ex)
            {
                CommonClass.T11.AddToLog(ex.Message, INFO_TYPE._information);
            }
        }


        /// <summary>
        /// Returns the Latin-1 byte of a character. For example 'A' gives 65. Characters above
        /// U+00FF are replaced by '?' (63) under the encoding's default fallback.
        /// </summary>
        public static byte Asc_(char src)
        {
            return System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(src.ToString())[0];

        }
        /// <summary>
        /// Reverse of Asc_. In Latin-1 every byte 0 to 255 maps to the character with the same
        /// code.
        /// </summary>
        public static char Chr_(byte src)
        {
            return System.Text.Encoding.GetEncoding("iso-8859-1").GetChars(new byte[] { src })[0];

        }
        /// <summary>
        /// Builds a 10-character code from a 62-symbol alphabet, in the order A-Z, 0-9, a-z, using
        /// the cryptographic generator. Each symbol is a random 32-bit value modulo 62. Since 2^32
        /// mod 62 is 4, indexes 0 to 3 ('A' to 'D') get one extra chance in 2^32. registryStr
        /// starts as null, and the first += treats null as empty.
        /// </summary>
        public static String GetRegistryCode()
        {
            String registryStr = null;
            List<String> dictList = new List<string>();
            char c;
            for (int i = 65; i <= 90; ++i)
            {
                c = (char)i;
                dictList.Add(c.ToString());
            }
            for (int i = 48; i <= 57; ++i)
            {
                c = (char)i;
                dictList.Add(c.ToString());
            }
            for (int i = 97; i <= 122; ++i)
            {
                c = (char)i;
                dictList.Add(c.ToString());
            }

            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < 10; ++i)
                {
                    random.GetBytes(buffer);
                    int index = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)dictList.Count);
                    registryStr += dictList[index];
                }
            }
            return registryStr;
        }
        /// <summary>
        /// Creates a device record in dbname through OptDevice with fixed defaults, but only when
        /// no device with that serial exists there. Returns false for empty arguments, for an
        /// existing device, for an update that reports no rows, or for an exception.
        /// </summary>
        public static bool AddNewDevice(string dbname, string DevSerial)
        {
            if (string.IsNullOrEmpty(DevSerial) || string.IsNullOrEmpty(dbname))
            {
                return false;
            }
            Device Dev = new Device();
            Dev = OptDevice.Get(dbname, DevSerial.Trim());
            // A null result or an ID of 0 both count as "not found".
            if (null == Dev || Dev.ID == 0)
            {
                Dev = new Device();
                Dev.DevSN = DevSerial.Trim();
                Dev.DeviceSN = DevSerial.Trim();
                Dev.TimeZone = "+03:00";
                Dev.DevName = "Iclock600";
                // Tab-separated list of data kinds. Trim only strips the ends, so the tabs remain.
                Dev.TransFlag = "TransData AttLog\tOpLog\tAttPhoto\tEnrollUser\tChgUser\tEnrollFP\tChgFP\tFACE".Trim();
                Dev.DevIP = "192.168.1.201";

                try
                {
    
                    if (OptDevice.Update(dbname, Dev) > 0)
                    {
                            return true;
                    }
                    else
                        return false;
 
                }
                catch
                {

                }
                return false;


            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// For every cached DBList record except DBName "0", this rebuilds the server Device rows
        /// for the record through checkclockSerials and then makes sure its SQLite file exists. A
        /// failure for one database is logged and the loop continues with the next.
        /// </summary>
        public static void fixallAccessControlDevices()
        {

            List<DBData> listOfDBs = SqliteHelper.fillServerDBlistData();
            for (int j = 0; j < listOfDBs.Count; j++)
            {
                try
                {
                    if (listOfDBs[j].DBName != "0")
                    {
                        try
                        {
                            String dbname = listOfDBs[j].DBName;
                            int dbId = listOfDBs[j].DBID;
                            checkclockSerials(dbname, dbId.ToString()); 
                        }
                        catch (Exception E)
                        {

                            CommonClass.T11.AddToLog("fixallAccessControlDevices:" + listOfDBs[j].DBName + ":" + E.Message, INFO_TYPE._information);
                        }
                        // Runs even when checkclockSerials failed, and any exception from it is
                        // swallowed by the outer catch.
                        checkIfDBSQLExist(listOfDBs[j].DBName);
                    }
                }
                catch
                {
                }

            }

        }

        /// <summary>
        /// Returns false for any input. FixstanaloneDBINServerDB calls it and ignores the result.
        /// </summary>
        public static bool AddAccessControlDevices(String dbName)
        {
            return false;
        }

        /// <summary>
        /// Registers an unknown serial in the default database named in the ini file. It creates
        /// the device there through AddNewDevice, then inserts a server Device row linked to that
        /// database's DBID. Returns true once the insert has been issued, whatever its outcome, and
        /// false otherwise.
        /// </summary>
        public static bool AddUnkonowSerialToDefaultDB(string DevSerial, string rem)
        {
            try
            {
                string dbname = GetDefaultDBSelectedName();
                if (dbname != "")
                {
                    DBData curRec = GetDBRec(dbname);
                    if (AddNewDevice(dbname, DevSerial))
                    {
                        // The empty name makes this the next ID of the server Device table.
                        string Device_ID = CommonClass.T11.AsstringF(SqliteHelper.GetNextID("", "Device", "ID", ""));
                        String sql1 = "Insert Into [Device](  [ID] ,[DBID],[DevName] ,[GroupName] , [Is_Active] , [Is_Group] , [Parent_ID],DevIP,[TimeZone],[TransFlag],[DevSN])  Values (" +
                                   Device_ID + " , " + curRec.DBID.ToString() + ", " + CommonClass.T11.QuotedStr("") + ", " + CommonClass.T11.QuotedStr("") + " ,0,0,0,"

                                  + CommonClass.T11.QuotedStr("")
                                  + "," + CommonClass.T11.QuotedStr("")
                                  + ","
                                  + CommonClass.T11.QuotedStr("")
                                  + "," + CommonClass.T11.QuotedStr(DevSerial)

                                  + ")";

                        // The empty name sends the insert to the server Jet file, and its result
                        // is not checked.
                        SqliteHelper.Excute_SQL("", sql1);
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Records a serial that no database claims in UnkownDevices with DBID 0. The DCount check
        /// means a serial already listed there is not inserted again.
        /// </summary>
        static public void AddUnkonowSerial(string DevSerial, string rem)

        {
            if (SqliteHelper.DCount("", "UnkownDevices", "[DevSN]=" + CommonClass.T11.QuotedStr(DevSerial)) > 0)
                return;

            string Device_ID = CommonClass.T11.AsstringF(SqliteHelper.GetNextID("", "UnkownDevices", "ID", ""));
            String sql1 = "Insert Into [UnkownDevices](  [ID] ,[DBID],[DevName] ,[GroupName] , [Is_Active] , [Is_Group] , [Parent_ID],DevIP,[TimeZone],[TransFlag],[DevSN])  Values (" +
                       Device_ID + " , 0, " + CommonClass.T11.QuotedStr("") + ", " + CommonClass.T11.QuotedStr("") + " ,0,0,0,"
                     
                      + CommonClass.T11.QuotedStr("")
                      + "," + CommonClass.T11.QuotedStr("") 
                      + "," 
                      + CommonClass.T11.QuotedStr("")
                      + "," + CommonClass.T11.QuotedStr(DevSerial)
                      
                      + ")";

            SqliteHelper.Excute_SQL("", sql1);
          
        }


        /// <summary>
        /// Reads active rows (Active&lt;&gt;0) of ZKDeviceSerials in dbname into clock records
        /// tagged with the trimmed name. Any failure returns what was collected so far. A null
        /// table from OpenRecordSet throws on Rows and gives an empty list.
        /// </summary>
        static public List<TClock_record>  GetSerialLimited(String dbname)
        {
            List<TClock_record> clocklist = new List<TClock_record>();
          
            try
            {
                    DataTable dtClocks = SqliteHelper.OpenRecordSet(dbname, "Select * from ZKDeviceSerials where [Active]<>0");
                    if (dtClocks.Rows.Count > 0)
                    {
                    
                        TClock_record currc;
                        foreach (DataRow row in dtClocks.Rows)
                        {

                        currc = new TClock_record();
                        currc.DeviceID = CommonClass.T11.AsstringF(row["DeviceId"]);
                        currc.ClockName = CommonClass.T11.AsstringF(row["DeviceName"]);
                        currc.ClockSerial = CommonClass.T11.AsstringF(row["Clock_Serial"]);
                        currc.DBName = dbname.Trim();
                        clocklist.Add(currc);
                        // Pumps UI messages per row, and any handler that runs here sees the list
                        // still being built.
                        Application.DoEvents();
                    }
                    }

            
            }
            catch
            {

            }
            return clocklist;
        }



        /// <summary>
        /// Finds a serial's database through two lookups in the server file: Device.DBID by DevSN,
        /// then DBList.DBName by that DBID. For an unknown serial the first lookup gives 0, so the
        /// second asks for DBID 0. GetDevSerialDBRec treats a result of "" or "0" as not found.
        /// </summary>
        public static void GetdDirectSerialDBNameLimited(String DevSerial, ref String dbname)
        {
            dbname = "";
            try
            {
                int dbid = CommonClass.T11.AsIntegerF( SqliteHelper.DLookup("", "Device", "DBID", "[DevSN]=" + CommonClass.T11.QuotedStr(DevSerial.Trim())));

                dbname = CommonClass.T11.AsstringF(SqliteHelper.DLookup("", "DBList", "DBName", "[DBID]=" + dbid.ToString()));
                CommonClass.T11.AddToLog("GetdDirectSerialDBNameLimited:dbname "+dbname, INFO_TYPE._information);
            }
            catch
            {
                

            }
         

        }

        
        /// <summary>
        /// Like GetSerialLimited but reads the Clocks table of dbname, skipping rows whose
        /// Clock_Serial is "" or "0".
        /// </summary>
        static public List<TClock_record> GetClockLimited(String dbname)
        {
            List<TClock_record> clocklist = new List<TClock_record>();
         
            try
            {
                        DataTable dtClocks = SqliteHelper.OpenRecordSet(dbname, "Select * from Clocks");
                        if (dtClocks.Rows.Count > 0)
                        {
                     
                            TClock_record currc;
                            foreach (DataRow row in dtClocks.Rows)
                            {
                            if (CommonClass.T11.AsstringF(row["Clock_Serial"]) != "" && CommonClass.T11.AsstringF(row["Clock_Serial"]) != "0")
                            {
                                currc = new TClock_record();
                                currc.DeviceID = CommonClass.T11.AsstringF(row["Clock_ID"]);
                                currc.ClockName = CommonClass.T11.AsstringF(row["Clock_Name"]);
                                currc.ClockSerial = CommonClass.T11.AsstringF(row["Clock_Serial"]);
                                currc.DBName = dbname.Trim();
                                clocklist.Add(currc);
                            }
                                Application.DoEvents();
                        }
                        }
            }
            catch
            {

            }
            return clocklist;
        }






        /// <summary>
        /// Rebuilds the server Device rows for one DBID from the serial list of that database. In
        /// serial, key and clock modes the old rows are always deleted first, even if the new list
        /// is empty. In the default mode they are deleted only when a source has rows, trying
        /// ZKDeviceSerials, then Clocks, then the OptDevice devices. New IDs run 1, 2, ... within
        /// each DBID, so they repeat across databases.
        /// </summary>
        static public void checkclockSerials(String dbname,String dbId)
        {
            String sql1 = "delete from [Device]   where  [DBID] = " + CommonClass.T11.IntAsStrF(dbId) + ";";
           String LocationIdentifiers="";
            String tmpConn;
            String strConn;

            if (CommonClass.CommonClass.serverRec.ISSerialLimited || CommonClass.CommonClass.serverRec.ISKeyAccess)
            {

                SqliteHelper.Excute_SQL("", sql1);
                tmpConn = "";

                strConn = GetConnectionStringFromDefaultINI(ref tmpConn);
                List<TClock_record> clocklist = GetSerialLimited(dbname);
                for (int j = 0; j < clocklist.Count; ++j)
                {
                    // From the clock lists, the DevName column gets the database name and not the
                    // clock name. Is_Active is -1 (true in Jet), Is_Group is 0, and Parent_ID is
                    // 1.
                    sql1 = "Insert Into [Device](  [ID] ,[DBID],[DevName] ,[GroupName] , [Is_Active] ,[Is_Group] , [Parent_ID],DevIP,[TimeZone],[TransFlag],DevSN)  Values ("+
                           (j+1).ToString()+" , " + dbId+", " + CommonClass.T11.QuotedStr(clocklist[j].DBName) + ", " + CommonClass.T11.QuotedStr("") + " ,"
                         + CommonClass.T11.IIf(true, "-1", "0") + ","
                           + CommonClass.T11.IIf(false, "-1", "0") + ", 1,"

                          + CommonClass.T11.QuotedStr("")
                          + ","+CommonClass.T11.QuotedStr("")
                          + ","
                          + CommonClass.T11.QuotedStr("")
                          + "," + CommonClass.T11.QuotedStr(clocklist[j].ClockSerial)

                          + ")";

                    SqliteHelper.Excute_SQL("", sql1);
                }
                LocationIdentifiers = "ISSerialLimited";
            }
            else if (CommonClass.CommonClass.serverRec.ISClockLimited)
            {
                SqliteHelper.Excute_SQL("", sql1);
                tmpConn = "";

                strConn = GetConnectionStringFromDefaultINI(ref tmpConn);
                List<TClock_record> clocklist = GetClockLimited(dbname);
                for (int j = 0; j < clocklist.Count; ++j)
                {
                    sql1 = "Insert Into [Device](  [ID] ,[DBID],[DevName] ,[GroupName] , [Is_Active] ,[Is_Group] , [Parent_ID],DevIP,[TimeZone],[TransFlag],DevSN)  Values (" +
                          (j + 1).ToString() + " , " + dbId + ", " + CommonClass.T11.QuotedStr(clocklist[j].DBName) + ", " + CommonClass.T11.QuotedStr("") + " ,"
                           + CommonClass.T11.IIf(true, "-1", "0") + ","
                           + CommonClass.T11.IIf(false, "-1", "0") + ", 1,"

                          + CommonClass.T11.QuotedStr("")
                          + "," + CommonClass.T11.QuotedStr("")
                          + ","
                          + CommonClass.T11.QuotedStr("")
                          + "," + CommonClass.T11.QuotedStr(clocklist[j].ClockSerial)

                          + ")";

                    SqliteHelper.Excute_SQL("", sql1);
                }

                LocationIdentifiers = "ISClockLimited";

            }

            else
            {
                List<TClock_record> clocklist = GetSerialLimited(dbname);

                if (clocklist.Count > 0)
                {
                    SqliteHelper.Excute_SQL("", sql1);
                    for (int j = 0; j < clocklist.Count; ++j)
                    {
                        sql1 = "Insert Into [Device](  [ID] ,[DBID],[DevName] ,[GroupName] , [Is_Active] ,[Is_Group] , [Parent_ID],DevIP,[TimeZone],[TransFlag],DevSN)  Values (" +
                              (j + 1).ToString() + " , " + dbId + ", " + CommonClass.T11.QuotedStr(clocklist[j].DBName) + ", " + CommonClass.T11.QuotedStr("") + " ,"
                               + CommonClass.T11.IIf(true, "-1", "0") + ","
                               + CommonClass.T11.IIf(false, "-1", "0") + ", 1,"

                              + CommonClass.T11.QuotedStr("")
                              + "," + CommonClass.T11.QuotedStr("")
                              + ","
                              + CommonClass.T11.QuotedStr("")
                              + "," + CommonClass.T11.QuotedStr(clocklist[j].ClockSerial)

                              + ")";

                        SqliteHelper.Excute_SQL("", sql1);
                    }

                    // The Clocks fallback below also records "ISSerialLimited", and the OptDevice
                    // fallback leaves the label empty.
                    LocationIdentifiers = "ISSerialLimited";
                }
                else
                {
                    clocklist = GetClockLimited(dbname);

                    if (clocklist.Count > 0)
                    {
                        SqliteHelper.Excute_SQL("", sql1);
                        for (int j = 0; j < clocklist.Count; ++j)
                        {
                            sql1 = "Insert Into [Device](  [ID] ,[DBID],[DevName] ,[GroupName] , [Is_Active] ,[Is_Group] , [Parent_ID],DevIP,[TimeZone],[TransFlag],DevSN)  Values (" +
                                  (j + 1).ToString() + " , " + dbId + ", " + CommonClass.T11.QuotedStr(clocklist[j].DBName) + ", " + CommonClass.T11.QuotedStr("") + " ,"
                                   + CommonClass.T11.IIf(true, "-1", "0") + ","
                                   + CommonClass.T11.IIf(false, "-1", "0") + ", 1,"

                                  + CommonClass.T11.QuotedStr("")
                                  + "," + CommonClass.T11.QuotedStr("")
                                  + ","
                                  + CommonClass.T11.QuotedStr("")
                                  + "," + CommonClass.T11.QuotedStr(clocklist[j].ClockSerial)

                                  + ")";

                            SqliteHelper.Excute_SQL("", sql1);
                        }

                        LocationIdentifiers = "ISSerialLimited";
                    }
                    else
                    {
                        List<Device> DList = OptDevice.Get(dbname);
                        if (DList.Count > 0)
                        {
                            SqliteHelper.Excute_SQL("", sql1);
                            for (int j = 0; j < DList.Count; ++j)
                            {
                                // Here the device's own DevName and DevSN are used, because these
                                // rows come from the device table of the database rather than from
                                // a clock list.
                                sql1 = "Insert Into [Device](  [ID] ,[DBID],[DevName] ,[GroupName] , [Is_Active] ,[Is_Group] , [Parent_ID],DevIP,[TimeZone],[TransFlag],DevSN)  Values (" +
                                      (j + 1).ToString() + " , " + dbId + ", " + CommonClass.T11.QuotedStr(DList[j].DevName) + ", " + CommonClass.T11.QuotedStr("") + " ,"
                                       + CommonClass.T11.IIf(true, "-1", "0") + ","
                                       + CommonClass.T11.IIf(false, "-1", "0") + ", 1,"

                                      + CommonClass.T11.QuotedStr("")
                                      + "," + CommonClass.T11.QuotedStr("")
                                      + ","
                                      + CommonClass.T11.QuotedStr("")
                                      + "," + CommonClass.T11.QuotedStr(DList[j].DevSN)

                                      + ")";

                                SqliteHelper.Excute_SQL("", sql1);
                            }
                        }
                    }
                }
            }
            // The mode that produced the rows is stored in DBList.Remark. It stays "" when no
            // source had rows in the default mode.
            String sql = "Update [DBList]  Set    [Remark]=" + CommonClass.T11.QuotedStr(LocationIdentifiers) + " where  DBID=" + CommonClass.T11.currAsStrF(dbId);
            SqliteHelper.Excute_SQL("", sql);




        }


        /// <summary>
        /// Maps a device serial to a DBList record. In serial, key and clock modes it finds the
        /// serial in the clock list of the ini database or the looked-up database. In non-server
        /// mode it returns that database without checking the serial. In server mode it searches
        /// the server Device and DBList tables, and failing that registers the serial as unknown
        /// and returns a record with an empty name and DBID 0.
        /// </summary>
        static public DBData GetDevSerialDBRec(string DevSerial, string commands)
        {
            CommonClass.T11.AddToLog("GetDevSerialDBRec:" + DevSerial, INFO_TYPE._information);
            DBData ret = new DBData();
            ret.DBName = "";
            ret.DBID = 0;
            if (DevSerial == null  ) DevSerial = "";
  
            if (CommonClass.CommonClass.serverRec.ISSerialLimited||CommonClass.CommonClass.serverRec.ISKeyAccess)
            {
                CommonClass.T11.AddToLog("GetDevSerialDBRec:ISSerialLimited", INFO_TYPE._information);
                String dbname = "";

                String   strConn = GetConnectionStringFromDefaultINI(ref dbname);
                // The ini DBName takes precedence. The server Device table is consulted only when
                // the ini gives no name.
                if (dbname == "")
                    GetdDirectSerialDBNameLimited(DevSerial, ref dbname);
                   List<TClock_record> clocklist = GetSerialLimited(dbname);
                return GetDBRec(clocklist.Find(t => t.ClockSerial.ToUpper().Trim() == DevSerial.ToUpper().Trim()).DBName);
            }
            else if (CommonClass.CommonClass.serverRec.ISClockLimited)
            {
                CommonClass.T11.AddToLog("GetDevSerialDBRec:ISClockLimited", INFO_TYPE._information);
                String dbname = "";

                String strConn = GetConnectionStringFromDefaultINI(ref dbname);
                if (dbname == "")
                    GetdDirectSerialDBNameLimited(DevSerial, ref dbname);
                List<TClock_record> clocklist = GetClockLimited(dbname);
                return GetDBRec(clocklist.Find(t => t.ClockSerial.ToUpper().Trim() == DevSerial.ToUpper().Trim()).DBName);
            }

            else if (!CommonClass.CommonClass.gConnRec.Iservermode)
            {
                CommonClass.T11.AddToLog("GetDevSerialDBRec:Iservermode1", INFO_TYPE._information);
                String dbname = "";

                String strConn = GetConnectionStringFromDefaultINI(ref dbname);
                if (dbname == "")
                    GetdDirectSerialDBNameLimited(DevSerial, ref dbname);
                return GetDBRec(dbname);
            }
            else
            {
                CommonClass.T11.AddToLog("GetDevSerialDBRec:Iservermode2", INFO_TYPE._information);
       

                try
                {
                   // Queries the server file directly and not through the cache, so a device added
                   // since the cache was filled is still found.
                   DataTable rec = SqliteHelper.OpenRecordSetOLE(SqliteHelper.getServerDBConnection(), "Select * from Device where DevSN= " + CommonClass.T11.QuotedStr(DevSerial.Trim()));

                    if (rec.Rows.Count>0)
                    {
                        foreach (DataRow row in rec.Rows)
                        {
                            int DBID = CommonClass.T11.AsIntegerF(row["DBID"]);

                            DataTable dt = SqliteHelper.OpenRecordSetOLE(SqliteHelper.getServerDBConnection(), "Select * from DBList where DBID=" + CommonClass.T11.IntAsStrF(DBID.ToString()));
                            if (dt.Rows.Count >0 )
                            {
                                foreach (DataRow dtrow in dt.Rows)
                                {
                                    // Built straight from the row, so unlike GetDBRec the result
                                    // has no dbtype, PortNo or driver settings, and its
                                    // connectionstring is the raw column value.
                                    DBData aDBData = new DBData();
                                    aDBData.DBID = CommonClass.T11.AsIntegerF(dtrow["DBID"]);
                                    aDBData.Company = CommonClass.T11.AsstringF(dtrow["Company"]);
                                    aDBData.Remark = CommonClass.T11.AsstringF(dtrow["Remark"]);
                                    aDBData.DBName = CommonClass.T11.AsstringF(dtrow["DBName"]);
                                    aDBData.SQL_ServerName = CommonClass.T11.AsstringF(dtrow["SQL_ServerName"]);
                                    aDBData.SQL_DBNAme = CommonClass.T11.AsstringF(dtrow["SQL_DBNAme"]);
                                    aDBData.ISAccess = CommonClass.T11.AsBooleanF(dtrow["ISAccess"]);
                                    aDBData.Access_DBPath = CommonClass.T11.AsstringF(dtrow["Access_DBPath"]);
                                    aDBData.ISWindowsAuthentication = CommonClass.T11.AsBooleanF(dtrow["ISWindowsAuthentication"]);
                                    aDBData.ISSQLServerAuthentication = CommonClass.T11.AsBooleanF(dtrow["ISSQLServerAuthentication"]);
                                    aDBData.SQL_UserID = CommonClass.T11.AsstringF(dtrow["SQL_UserID"]);
                                    aDBData.SQL_Password = CommonClass.T11.AsstringF(dtrow["SQL_Password"]);
                                    aDBData.connectionstring = CommonClass.T11.AsstringF(dtrow["connectionstring"]);
                                    aDBData.group_Id = CommonClass.T11.AsIntegerF(dtrow["group_Id"]);
                                    aDBData.ISActive = CommonClass.T11.AsBooleanF(dtrow["ISActive"]);
                                    aDBData.IsStandAloneMode = CommonClass.T11.AsBooleanF(dtrow["IsStandAloneMode"]);

                                    return aDBData;
                                }
                            }
                            // Only reached when DBList has no row for that DBID, before trying the
                            // next Device row with the same serial.
                            Application.DoEvents();
                        }
                    }


                }

                catch
                {

                }
                CommonClass.T11.AddToLog("GetDevSerialDBRec:Iservermode5", INFO_TYPE._information);
                String dbname1 = "";
                GetdDirectSerialDBNameLimited(DevSerial, ref dbname1);
                if (dbname1 == null) dbname1 = "";
               
                // "" and "0" both mean not found. Either one falls through to registering the
                // serial in the default database.
                if ((dbname1 != "") && (dbname1 != "0"))
                    return GetDBRec(dbname1);

                else
                if (AddUnkonowSerialToDefaultDB(DevSerial, commands))
                
                {
                    CommonClass.T11.AddToLog("GetDevSerialDBRec:Iservermode3", INFO_TYPE._information);
                 
                    return GetDBRec(GetDefaultDBSelectedName());

                }
                else
                {
                    // Last resort: the serial goes into UnkownDevices, and the caller receives a
                    // record with DBName "" and DBID 0.
                    AddUnkonowSerial(DevSerial, commands);
                    CommonClass.T11.AddToLog("GetDevSerialDBRec:Iservermode4", INFO_TYPE._information);
                    return ret;


                }
                 
            }
        }

        /// <summary>
        /// Derives the SQLite file path by stripping the 12-character "Data Source=" prefix from
        /// ConnString. If that file is missing, it calls openDataBase, which creates the file with
        /// its schema, and disposes the connection. In full mode, dbname "A" checks pushdbA.db in
        /// the working directory. Failures are only logged.
        /// </summary>
        public static  void checkIfDBSQLExist(String dbname)
        {
            if (!File.Exists(ConnString(dbname).Substring("Data Source=".Length)))
            {
                try
                {
                    openDataBase(dbname).Dispose();
                }
                catch(Exception E)
                {
                    CommonClass.T11.AddToLog(E.Message, INFO_TYPE._information);
                }
            }
        }

        /// <summary>
        /// Returns an open connection to the server Jet file, or a closed one if Open failed. The
        /// failure is only logged, so callers see it only when a later query fails.
        /// </summary>
        public static OleDbConnection getServerDBConnection()
        {
            string strConn = @"Provider=Microsoft.Jet.OLEDB.4.0;data source=" + ServerDBPath +serverDBname+
         ";Jet OLEDB:Database Password=" + CommonClass.CommonClass.AccessPassword + ";";
            OleDbConnection dbConn;
           dbConn = new OleDbConnection(strConn);
            try
            { dbConn.Open(); }
            catch (Exception E)
            { CommonClass.T11.AddToLog(E.Message, INFO_TYPE._information); }
            return dbConn;
        }
        /// <summary>
        /// Issues the CREATE TABLE and CREATE INDEX statements for dbname's back end, one
        /// Excute_SQL call each. Results are discarded, so a table that already exists or a failing
        /// statement is logged and skipped, and the method returns true regardless. For MySQL
        /// records, brackets become backticks and "Money" becomes decimal(19,4) through
        /// FixMySQLStatement.
        /// </summary>
        public static bool createserverDBOnlyADMSTables(string dbname)
        {
            String sql1 = "";
          
            sql1 = "Create table AccessLevel( \r\nID Integer  NOT NULL \r\n,TimeZoneID Integer \r\n,Name  varchar   (50)\r\n,DoorID Integer \r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table AccType( \r\nID Integer  NOT NULL \r\n,EventCode Integer \r\n,Event  Text \r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ACess_GRoup( \r\nACSGRUID Integer  NOT NULL \r\n,Access_group_Name  varchar   (48)\r\n,DSCR  Text \r\n,DEL  bit    NOT NULL \r\n,Access_Level_List  Text \r\n,User_groups_List  Text \r\n,Users_List  Text \r\n, PRIMARY KEY (ACSGRUID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ACess_GRoup_LevelList( \r\nACSGRUID Integer  NOT NULL \r\n,User_groups_Id Integer \r\n, PRIMARY KEY (ACSGRUID,User_groups_Id)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ACess_GRoup_UserGroupList( \r\nACSGRUID Integer  NOT NULL \r\n,Access_Level_ID Integer \r\n, PRIMARY KEY (ACSGRUID,Access_Level_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ACess_GRoup_UsersList( \r\nACSGRUID Integer  NOT NULL \r\n,User_Group__Id Integer \r\n, PRIMARY KEY (ACSGRUID,User_Group__Id)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ACess_Level( \r\nAccess_Level_ID Integer  NOT NULL \r\n,Access_Level_Name  varchar   (48)\r\n,DSCR  Text \r\n,DEL  bit    NOT NULL \r\n,Door_IDs  Text \r\n,Schedule_IDs  Text \r\n, PRIMARY KEY (Access_Level_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ACess_Level_Details( \r\nAccess_Level_ID Integer  NOT NULL \r\n,Door_ID Integer \r\n,Schedule_ID Integer \r\n, PRIMARY KEY (Access_Level_ID,Door_ID,Schedule_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ACess_UsersList( \r\nACSGRUID Integer  NOT NULL \r\n,User_Id Integer \r\n, PRIMARY KEY (ACSGRUID,User_Id)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table AttLog( \r\nID Integer \r\n,PIN  varchar   (50)\r\n,AttTime datetime \r\n,Status  varchar   (10)\r\n,Verify  varchar   (10)\r\n,WorkCode  varchar   (50)\r\n,Reserved1  varchar   (50)\r\n,Reserved2  varchar   (50)\r\n,DeviceID  varchar   (50)\r\n,Temprature  varchar   (10)\r\n,MaskFlag Integer \r\n,CardNo  varchar   (50)\r\n,EventAddr Integer \r\n,Event Integer \r\n,InOutStatus Integer \r\n,DevIndex Integer \r\n,VerifyType Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Clock_Config( \r\nConfig_ID SmallInt  NOT NULL \r\n,Config_Name  varchar   (50)\r\n,Settings  Text \r\n, PRIMARY KEY (Config_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Clock_Types( \r\nType_ID SmallInt  NOT NULL \r\n,Type_Name  varchar   (50)\r\n, PRIMARY KEY (Type_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Clocks( \r\nClock_ID SmallInt \r\n,Terminal_ID  varchar   (10)\r\n,Clock_Name  varchar   (50)\r\n,Clock_Type SmallInt \r\n,Connection_Type SmallInt \r\n,Config_ID SmallInt \r\n,Settings  Text \r\n,Autopoll  bit    NOT NULL  Default  0\r\n,Terminal_Type SmallInt \r\n,Parent_ID SmallInt \r\n,parent_device_id SmallInt \r\n,Clock_Serial  varchar   (200)\r\n, PRIMARY KEY (Clock_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Device( \r\nID Integer \r\n,DevSN  varchar   (50)\r\n,DevName  varchar   (50)\r\n,ATTLOGStamp  varchar   (50)\r\n,OPERLOGStamp  varchar   (50)\r\n,ATTPHOTOStamp  varchar   (50)\r\n,ErrorDelay  varchar   (50)\r\n,Delay  varchar   (50)\r\n,TransFlag  varchar   (100)\r\n,Realtime  varchar   (1)\r\n,TransInterval  varchar   (10)\r\n,TransTimes  varchar   (60)\r\n,[Encrypt]  varchar   (1)\r\n,LastRequestTime datetime \r\n,DevIP  varchar   (50)\r\n,DevMac  varchar   (50)\r\n,DevFPVersion  varchar   (50)\r\n,DevFirmwareVersion  varchar   (50)\r\n,UserCount Integer \r\n,AttCount Integer \r\n,FpCount Integer \r\n,TimeZone  varchar   (50)\r\n,Timeout Integer \r\n,SyncTime Integer \r\n,VendorName  varchar   (50)\r\n,MaxPackageSize Integer \r\n,PushVersion  Text \r\n,SessionID  Text \r\n,DeviceType  Text \r\n,AccSupportFunList  Text \r\n,MachineType  Text \r\n,RegistryCode  Text \r\n,Stamp  Text \r\n,FirmVer  varchar   (50)\r\n,AccCount Integer \r\n,DateFmtFunOn Integer \r\n,IRTempDetectionFunOn  varchar   (1)\r\n,MaskDetectionFunOn  varchar   (1)\r\n,UserPicURLFunOn  varchar   (1) Default  '0'\r\n,MultiBioDataSupport  varchar   (50)\r\n,MultiBioPhotoSupport  varchar   (50)\r\n,MultiBioVersion  varchar   (100)\r\n,MultiBioCount  varchar   (100)\r\n,MaxMultiBioDataCount  varchar   (100)\r\n,MaxMultiBioPhotoCount  varchar   (100)\r\n,TransTables  varchar   (100)\r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table DeviceCmds( \r\nID Integer \r\n,DevSN  varchar   (50)\r\n,Content  Text \r\n,CommitTime datetime \r\n,TransTime datetime \r\n,ResponseTime datetime \r\n,ReturnValue  Text \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Door( \r\nDoor_id Integer  NOT NULL \r\n,Door_name  varchar   (255)\r\n,status_code  varchar   (10)\r\n,createdAt datetime \r\n,updatedAt datetime \r\n,Parent_Id Integer \r\n,entry_device_id  varchar   (255)\r\n,exit_device_id  varchar   (255)\r\n,relay_device_id  varchar   (255)\r\n,relay_port  varchar   (255)\r\n,sensor_device_id  varchar   (255)\r\n,sensor_port  varchar   (255)\r\n,sensor_Switch_type  varchar   (255)\r\n,Exit_button_device_id  varchar   (255)\r\n,exit_button_port  varchar   (255)\r\n,exit_button_Switch_type  varchar   (255)\r\n,Act_on_Lock_Door SmallInt \r\n,Act_on_UnLock_Door SmallInt \r\n,Door_be_locked_After_auto_Locktimeout  bit    NOT NULL \r\n,Dual_Auth_Device_Mode SmallInt  Default  0\r\n,scheduleid_for_dualauthentication SmallInt \r\n,timeout_dualauthentication SmallInt \r\n,Approver_dualauthentication Integer \r\n,accessgroups_approval_dualauthentication  varchar   (255)\r\n,door_AlarmFlag SmallInt \r\n,valid_DoorFlag SmallInt \r\n,door_autoLock_Timeout SmallInt \r\n,door_heldOpen_Timeout SmallInt \r\n,locked  bit    NOT NULL \r\n, PRIMARY KEY (Door_id)  \r\n);";
            Excute_SQL(dbname, sql1);
            // The indexes on Door come after its CREATE TABLE, which they need in order to
            // succeed.
            sql1 = "Create   index Doordoordoor_ibfk_1  on Door(Parent_Id)  ;";
            Excute_SQL(dbname, sql1);
            sql1 = "Create index Doordoordoor_ibfk_2 on Door(entry_device_id);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create   index Doordoordoor_ibfk_3  on Door(exit_device_id)  ;";
            Excute_SQL(dbname, sql1);
            sql1 = "Create index Doordoordoor_ibfk_4 on Door(relay_device_id);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create   index Doordoordoor_ibfk_5  on Door(sensor_device_id)  ;";
            Excute_SQL(dbname, sql1);
            sql1 = "Create index Doordoordoor_ibfk_6 on Door(Exit_button_device_id);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table doorgroup( \r\nDoor_Group_id Integer  NOT NULL \r\n,Group_name  varchar   (255) NOT NULL \r\n,Group_depth Integer \r\n,createdAt datetime \r\n,updatedAt datetime \r\n,Parent_Id Integer \r\n, PRIMARY KEY (Door_Group_id)  \r\n); ";
            Excute_SQL(dbname, sql1);
            sql1 = "Create   index doorgroupdoorgroupdoorgroup_idx_1  on doorgroup(Parent_Id)  ;";
            Excute_SQL(dbname, sql1);
            sql1 = "Create index doorgroupdoorgroupdoorgroup_idx_2 on doorgroup(Group_name);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ErrorLog(\r\nID Integer  NOT NULL\r\n, ErrCode  varchar(100) NOT NULL\r\n, ErrMsg  Text\r\n, DataOrigin  varchar(50)\r\n, CmdId  varchar(100)\r\n, Additional  Text\r\n, DeviceID  varchar(50)\r\n, PRIMARY KEY(ID)\r\n); ";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Face( \r\nID Integer \r\n,[PIN]  varchar   (50)\r\n,[FID]  varchar   (2)\r\n,[size] Integer \r\n,[Valid]  varchar   (1)\r\n,TmpStr  Text \r\n,[Version]  varchar   (10)\r\n,Reserved Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table FPVer10(\r\nID Integer\r\n, PIN  varchar(50)\r\n, FID  varchar(2)\r\n,[size] Integer\r\n, Valid  varchar(1)\r\n, TmpStr  Text\r\n, Version  varchar(10)\r\n, Reserved Integer\r\n); ";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table FPVer9( \r\nID Integer \r\n,PIN  varchar   (50)\r\n,FID  varchar   (2)\r\n,[size] Integer \r\n,Valid  varchar   (1)\r\n,TmpStr  Text \r\n,Version  varchar   (10)\r\n,Reserved Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table HolidayPush(\r\nID Integer  NOT NULL\r\n, Name  varchar(50)\r\n, StartDay  varchar(50)\r\n, EndDay  varchar(50)\r\n,[type]Integer\r\n, Loop Integer\r\n, PRIMARY KEY(ID)\r\n); ";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table [log]( \r\n[id] Integer \r\n,[dateTime] Integer \r\n,deviceID Integer \r\n,[code] Integer \r\n,[msg]  Text \r\n, PRIMARY KEY ([id])  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table MUserBackup( \r\nF_Emp_Id  varchar   (20)\r\n,Prog_Emp_Id Integer \r\n,EmpName  varchar   (100)\r\n,EmpPassword  varchar   (50)\r\n,EmpEnabled  bit    NOT NULL  Default  0\r\n,EmpPrivilege Integer \r\n,idwFingerIndex Integer \r\n,iflag Integer \r\n,sTmpData  Text \r\n,sFaceeData  Text \r\n,dwFaceIndex Integer \r\n,CardNumber  varchar   (30)\r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table OpLog( \r\nID Integer \r\n,[Operator]  varchar   (50)\r\n,OpTime datetime \r\n,OpType  varchar   (10)\r\n,[User]  varchar   (50)\r\n,Obj1  varchar   (50)\r\n,Obj2  varchar   (50)\r\n,Obj3  varchar   (50)\r\n,Obj4  varchar   (50)\r\n,DeviceID  varchar   (50)\r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table RealtimeLog( \r\nID Integer  NOT NULL \r\n,DevSN  varchar   (50)\r\n,[Time] datetime \r\n,Pin  varchar   (50)\r\n,CardNo  varchar   (50)\r\n,EventAddr Integer \r\n,Event Integer \r\n,InOutStatus Integer \r\n,VerifyType Integer \r\n,DevIndex Integer \r\n,MaskFlag Integer \r\n,Temperature  varchar   (50)\r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Schedules( \r\nSchedule_ID Integer  NOT NULL \r\n,NM  varchar   (48)\r\n,DSCR  Text \r\n,ISDaily  bit    NOT NULL  Default  0\r\n,DYSOFITER Integer \r\n,ISweekly  bit    NOT NULL  Default  1\r\n,STartDate Integer \r\n,EndDate Integer \r\n,DEL  bit    NOT NULL  Default  0\r\n,UseHoliday_id  bit    NOT NULL \r\n,HolidaySchedules  Text \r\n, PRIMARY KEY (Schedule_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Schedules_details( \r\nSchedule_ID Integer  NOT NULL \r\n,Day_Id Integer \r\n,Start_Time1 Integer \r\n,Start_Time2 Integer \r\n,Start_Time3 Integer \r\n,Start_Time4 Integer \r\n,Start_Time5 Integer \r\n,End_Time1 Integer \r\n,End_Time2 Integer \r\n,End_Time3 Integer \r\n,End_Time4 Integer \r\n,End_Time5 Integer \r\n,IsHoliday  bit    NOT NULL  Default  0\r\n,UseHoliday  bit    NOT NULL  Default  0\r\n,holidayList  varchar   (250)\r\n, PRIMARY KEY (Schedule_ID,Day_Id)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Schedules_Holidays_details( \r\nSchedule_ID Integer  NOT NULL \r\n,Day_Id Integer \r\n,Start_Time1 Integer \r\n,Start_Time2 Integer \r\n,Start_Time3 Integer \r\n,Start_Time4 Integer \r\n,Start_Time5 Integer \r\n,End_Time1 Integer \r\n,End_Time2 Integer \r\n,End_Time3 Integer \r\n,End_Time4 Integer \r\n,End_Time5 Integer \r\n,Holiday_Id Integer \r\n, PRIMARY KEY (Schedule_ID,Day_Id,Holiday_Id)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table SMS( \r\nID Integer \r\n,SMSId Integer \r\n,[type]Integer \r\n,ValidTime Integer \r\n,BeginTime datetime \r\n,UserID  varchar   (50)\r\n,Content  Text \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table States( \r\nstate_ID Integer \r\n,State_name  varchar   (255)\r\n, PRIMARY KEY (state_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Status( \r\nstatus_ID Integer \r\n,Status_name  varchar   (255)\r\n, PRIMARY KEY (status_ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table TimeZone( \r\nID Integer  NOT NULL \r\n,Name  varchar   (50)\r\n,day1s1  varchar   (5) Default  NULL\r\n,day1e1  varchar   (5) Default  NULL\r\n,day1s2  varchar   (5) Default  NULL\r\n,day1e2  varchar   (5) Default  NULL\r\n,day1s3  varchar   (5) Default  NULL\r\n,day1e3  varchar   (5) Default  NULL\r\n,day2s1  varchar   (5) Default  NULL\r\n,day2e1  varchar   (5) Default  NULL\r\n,day2s2  varchar   (5) Default  NULL\r\n,day2e2  varchar   (5) Default  NULL\r\n,day2s3  varchar   (5) Default  NULL\r\n,day2e3  varchar   (5) Default  NULL\r\n,day3s1  varchar   (5) Default  NULL\r\n,day3e1  varchar   (5) Default  NULL\r\n,day3s2  varchar   (5) Default  NULL\r\n,day3e2  varchar   (5) Default  NULL\r\n,day3s3  varchar   (5) Default  NULL\r\n,day3e3  varchar   (5) Default  NULL\r\n,day4s1  varchar   (5) Default  NULL\r\n,day4e1  varchar   (5) Default  NULL\r\n,day4s2  varchar   (5) Default  NULL\r\n,day4e2  varchar   (5) Default  NULL\r\n,day4s3  varchar   (5) Default  NULL\r\n,day4e3  varchar   (5) Default  NULL\r\n,day5s1  varchar   (5) Default  NULL\r\n,day5e1  varchar   (5) Default  NULL\r\n,day5s2  varchar   (5) Default  NULL\r\n,day5e2  varchar   (5) Default  NULL\r\n,day5s3  varchar   (5) Default  NULL\r\n,day5e3  varchar   (5) Default  NULL\r\n,day6s1  varchar   (5) Default  NULL\r\n,day6e1  varchar   (5) Default  NULL\r\n,day6s2  varchar   (5) Default  NULL\r\n,day6e2  varchar   (5) Default  NULL\r\n,day6s3  varchar   (5) Default  NULL\r\n,day6e3  varchar   (5) Default  NULL\r\n,day7s1  varchar   (5) Default  NULL\r\n,day7e1  varchar   (5) Default  NULL\r\n,day7s2  varchar   (5) Default  NULL\r\n,day7e2  varchar   (5) Default  NULL\r\n,day7s3  varchar   (5) Default  NULL\r\n,day7e3  varchar   (5) Default  NULL\r\n,holiday1s1  varchar   (5) Default  NULL\r\n,holiday1e1  varchar   (5) Default  NULL\r\n,holiday1s2  varchar   (5) Default  NULL\r\n,holiday1e2  varchar   (5) Default  NULL\r\n,holiday1s3  varchar   (5) Default  NULL\r\n,holiday1e3  varchar   (5) Default  NULL\r\n,holiday2s1  varchar   (5) Default  NULL\r\n,holiday2e1  varchar   (5) Default  NULL\r\n,holiday2s2  varchar   (5) Default  NULL\r\n,holiday2e2  varchar   (5) Default  NULL\r\n,holiday2s3  varchar   (5) Default  NULL\r\n,holiday2e3  varchar   (5) Default  NULL\r\n,holiday3s1  varchar   (5) Default  NULL\r\n,holiday3e1  varchar   (5) Default  NULL\r\n,holiday3s2  varchar   (5) Default  NULL\r\n,holiday3e2  varchar   (5) Default  NULL\r\n,holiday3s3  varchar   (5) Default  NULL\r\n,holiday3e3  varchar   (5) Default  NULL\r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table TmpBioData( \r\nID Integer  NOT NULL \r\n,Pin  varchar   (50)\r\n,[No]  varchar   (2) Default  '0'\r\n,[Index]  varchar   (2)\r\n,Valid  varchar   (1) Default  '1'\r\n,Duress  varchar   (1) Default  '0'\r\n,[type] varchar   (2)\r\n,MajorVer  varchar   (20)\r\n,MinorVer  varchar   (20)\r\n,[Format]  varchar   (20)\r\n,Tmp  Text \r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table TmpBioPhoto( \r\nID Integer  NOT NULL \r\n,Pin  varchar   (50)\r\n,FileName  varchar   (100)\r\n,[type] varchar   (20)\r\n,[size] Integer  Default  0\r\n,Content  Text \r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table TmpFace( \r\nID Integer  NOT NULL \r\n,Pin  varchar   (50)\r\n,Fid  varchar   (2) Default  '0'\r\n,[size] Integer  Default  0\r\n,Valid  varchar   (1) Default  '1'\r\n,Tmp  Text \r\n,Ver  varchar   (20)\r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table TmpFP( \r\nID Integer  NOT NULL \r\n,Pin  varchar   (50)\r\n,Fid  varchar   (2) Default  '0'\r\n,[size] Integer  Default  0\r\n,Valid  varchar   (1) Default  '1'\r\n,Tmp  Text \r\n,MajorVer  varchar   (20)\r\n,MinorVer  varchar   (20)\r\n,Duress  varchar   (1) Default  '0'\r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table TmpFvein( \r\nID Integer  NOT NULL \r\n,Pin  varchar   (50)\r\n,Fid  varchar   (2) Default  '0'\r\n,[Index]  varchar   (2) Default  '0'\r\n,[size] Integer  Default  0\r\n,Valid  varchar   (1) Default  '1'\r\n,Tmp  Text \r\n,Ver  varchar   (20)\r\n,Duress  varchar   (1) Default  '0'\r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table TmpUserPic( \r\nID Integer  NOT NULL \r\n,Pin   varchar   (50)\r\n,FileName  varchar   (100)\r\n,[size] Integer  Default  0\r\n,Content  Text \r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table [User]( \r\nid  varchar   (32) NOT NULL \r\n,formatVersion Integer \r\n,flag Integer \r\n,version Integer \r\n,fingerChecksum Integer \r\n,faceChecksum Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table UserAccessGroup( \r\nuserID  varchar   (32)\r\n,accessGroupId Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table UserInfo( \r\nID Integer \r\n,DevSN  varchar   (50)\r\n,PIN  varchar   (50)\r\n,UserName  varchar   (50)\r\n,Passwd  varchar   (20)\r\n,IDCard  varchar   (50)\r\n,Grp  varchar   (50)\r\n,TZ  varchar   (50)\r\n,Pri  varchar   (2)\r\n,StartTime  varchar   (50)\r\n,EndTime  varchar   (50)\r\n,Disable Integer \r\n,Verify Integer \r\n,AccessLevelID Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table VerifyType( \r\nID Integer  NOT NULL \r\n,TypeCode Integer \r\n,[type] Text \r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table Workcode( \r\nID Integer \r\n,workcode  varchar   (4) NOT NULL \r\n,workname  varchar   (50)\r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKAttlog( \r\nLogDate Integer \r\n,logtime Integer \r\n,DeviceID  varchar   (254)\r\n,EnrollNumber  varchar   (254)\r\n,Status  varchar   (254)\r\n,VerifyMode  varchar   (254)\r\n,WorkCode  varchar   (254)\r\n,AttTime  varchar   (254)\r\n,Temprature  varchar   (10)\r\n,Log_Date Integer \r\n,Log_time Integer \r\n,Log_Datestr  varchar   (254)\r\n,logt_imestr  varchar   (254)\r\n,EnrollNumberi Integer \r\n,Tempratured  Money  \r\n,MaskFlag Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKAttPhoto( \r\nLogDate Integer \r\n,logtime Integer \r\n,PhotoPinTemp_Photo_NAme  varchar   (254)\r\n,PhotoSizeTemp  varchar   (254)\r\n,PhotoCmdTemp_Photo_Type  Text \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKDeviceSerials( \r\nDeviceId  varchar   (50)\r\n,DeviceName  varchar   (200)\r\n,DeviceSerial  varchar   (200)\r\n,CheckValue  Text \r\n,Active SmallInt \r\n,AppKey  varchar   (200)\r\n,AppSerial  varchar   (200)\r\n,Clock_Serial  varchar   (200)\r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKDeviceSerialsLogs( \r\nDeviceSerial  varchar   (200)\r\n,DeviceId  varchar   (50)\r\n,DeviceIP  varchar   (200)\r\n,DevicePort  varchar   (200)\r\n,ConnectionDate Integer \r\n,ConnectionTime Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKEnrollFP( \r\nLogDate Integer \r\n,logtime Integer \r\n,User_IDEnrollFingerPrintID  varchar   (254)\r\n,EnrollFingerPrintNum1_FP_ID  varchar   (254)\r\n,EnrollFingerPrintNum2_FP_Size  varchar   (254)\r\n,EnrollFingerPrintNum3_FP_Valid  varchar   (254)\r\n,EnrollFingerPrintNum4_FP_Template  Text \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKLastActive( \r\nLogDate Integer \r\n,logtime Integer \r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKOperationLog( \r\nLogDate Integer \r\n,logtime Integer \r\n,OpType  varchar   (254)\r\n,AdminID  varchar   (254)\r\n,OpTime  varchar   (254)\r\n,Option1  varchar   (254)\r\n,Option2  varchar   (254)\r\n,Option3  varchar   (254)\r\n,Option4  varchar   (254)\r\n);";
            Excute_SQL(dbname, sql1);
            sql1 = "Create table ZKUsInfolog( \r\nLogDate Integer \r\n,logtime Integer \r\n,User_IDUserInfoID  varchar   (254)\r\n,UserInfoNum1_Name  varchar   (254)\r\n,UserInfoNum2_Privilege  varchar   (254)\r\n,UserInfoNum3_Password  varchar   (254)\r\n,UserInfoNum4_Card  varchar   (254)\r\n,UserInfoNum5_Group  varchar   (254)\r\n,UserInfoNum6_TimeZone  Text \r\n);";
            Excute_SQL(dbname, sql1);


            sql1 = "Create table BIODATA( \r\n[ID] Integer \r\n,[PIN]  varchar   (50)\r\n,[No]  varchar   (2)\r\n,[Index]  varchar   (2)\r\n,[Valid]  varchar   (2)\r\n,[Duress]  varchar   (2)\r\n,[Type]  varchar   (1)\r\n,[MajorVer] SmallInt \r\n,[MinorVer] SmallInt \r\n,[Format]  varchar   (2)\r\n,[TmpStr]  Text\r\n, PRIMARY KEY (ID)  \r\n);";
            Excute_SQL(dbname, sql1);
            return true;


        }

        /// <summary>
        /// Creates DBList, Device and UnkownDevices in the server Jet file when a probe SELECT on
        /// them fails. It then adds any missing later columns and backfills them from ISAccess.
        /// Excute_SQLOLE closes dbConn after each call and reopens it on the next, so one
        /// connection serves every step.
        /// </summary>
        public static bool createserverDBTables(bool AlterOnly=false)
        {
            OleDbConnection dbConn = getServerDBConnection();
            string sql1 = "";
            if (!SqliteHelper.CheckIfTableFieldsExist("", "DBList", "*", ""))
            { 
            sql1 = " CREATE TABLE  [DBList] (  \r\n      [DBID] integer ,  \r\n      [Company] text,  \r\n      [Remark] text,     \r\n      [DBName] varchar(50),  \r\n      [ISAccess] bit default 0, \r\n      [Access_DBPath] text, \r\n     [SQL_ServerName] text, \r\n      [SQL_DBNAme] text,     \r\n      [ISWindowsAuthentication] bit default 0, \r\n      [ISSQLServerAuthentication] bit default 0, \r\n      [SQL_UserID] text, \r\n      [SQL_Password] text,       \r\n      connectionstring text, \r\n       [group_Id] integer , \r\n      [ISGroup] bit default 0, \r\n       [ISActive] bit default 0, \r\n       [IsStandAloneMode] bit default 0, \r\n       PortNo varchar(10),\r\n       DriverName varchar(254),\r\n       ConnectionType varchar(254),\r\n        ConnectionTypei integer,\r\n      primary key(DBID)) ;";

            Excute_SQLOLE("", dbConn, sql1);
            }


            if (!SqliteHelper.CheckIfTableFieldsExist("", "Device", "*", ""))
            {

                sql1 = " CREATE TABLE  [Device] ([DBID] integer,  [ID] integer , [GroupName] varchar(50),   [DevSN] varchar(50), [DevName] varchar(50),  [ATTLOGStamp] varchar(50),   [OPERLOGStamp] varchar(50), [ATTPHOTOStamp] varchar(50),   [ErrorDelay] varchar(50),  [Delay] varchar(50),    [TransFlag] varchar(100),    [Realtime] varchar(1),  [TransInterval] varchar(10),    [TransTimes] varchar(60),    [Encrypt] varchar(1),  [LastRequestTime] datetime,    [DevIP] varchar(50),    [DevMac] varchar(50),  [DevFPVersion] varchar(50),    [DevFirmwareVersion] varchar(50),    [UserCount] integer,  [AttCount] integer,    [FpCount] integer,    [TimeZone] varchar(50),    [Timeout] integer,  [SyncTime] integer,    [VendorName] varchar(50),   [Parent_ID] integer,   [Is_Group] bit default 0 , [Is_Active] bit default 0    );";
                Excute_SQLOLE("", dbConn, sql1);
            }

            if (!SqliteHelper.CheckIfTableFieldsExist("", "UnkownDevices", "*", ""))
            {

                sql1 = " CREATE TABLE  [UnkownDevices] ([DBID] integer,  [ID] integer , [GroupName] varchar(50),   [DevSN] varchar(50), [DevName] varchar(50),  [ATTLOGStamp] varchar(50),   [OPERLOGStamp] varchar(50), [ATTPHOTOStamp] varchar(50),   [ErrorDelay] varchar(50),  [Delay] varchar(50),    [TransFlag] varchar(100),    [Realtime] varchar(1),  [TransInterval] varchar(10),    [TransTimes] varchar(60),    [Encrypt] varchar(1),  [LastRequestTime] datetime,    [DevIP] varchar(50),    [DevMac] varchar(50),  [DevFPVersion] varchar(50),    [DevFirmwareVersion] varchar(50),    [UserCount] integer,  [AttCount] integer,    [FpCount] integer,    [TimeZone] varchar(50),    [Timeout] integer,  [SyncTime] integer,    [VendorName] varchar(50),   [Parent_ID] integer,   [Is_Group] bit default 0 , [Is_Active] bit default 0    );";
                Excute_SQLOLE("", dbConn, sql1);
            }

            if (!SqliteHelper.CheckIfTableFieldsExist("", "DBList", "PortNo", ""))
            {
                Excute_SQLOLE("", dbConn, "Alter table DBList  add PortNo varchar(10);");


            }




            if (!SqliteHelper.CheckIfTableFieldsExist("", "DBList", "DriverName", ""))
            {
                Excute_SQLOLE("", dbConn, "Alter table DBList  add DriverName varchar(254); ");

            }

            if (!SqliteHelper.CheckIfTableFieldsExist("", "DBList", "ConnectionType", ""))
            {
                Excute_SQLOLE("", dbConn, "Alter table DBList  add ConnectionType varchar(254); ");
                // Jet stores true as -1, so existing rows become 'Access' or 'SQLServer' according
                // to their ISAccess value.
                Excute_SQLOLE("", dbConn, "update  DBList  set ConnectionType='Access' where ISAccess=-1; ");
                Excute_SQLOLE("", dbConn, "update  DBList  set ConnectionType='SQLServer' where (ISAccess=0); ");
            }
            if (!SqliteHelper.CheckIfTableFieldsExist("", "DBList", "ConnectionTypei", ""))
            {
                Excute_SQLOLE("", dbConn, "Alter table DBList  add ConnectionTypei integer; ");
                // The backfilled 0 and 1 fit fillServerDBlistData, where 0 and 1 both mean SQL
                // Server unless ISAccess is true, in which case the record is Access anyway.
                Excute_SQLOLE("", dbConn, "update  DBList  set ConnectionTypei=0 where ISAccess=-1; ");
                Excute_SQLOLE("", dbConn, "update  DBList  set ConnectionTypei=1 where ISAccess=0; ");




            }
            dbConn.Close();
            return true;
        }




        /// <summary>
        /// Reads the [DBconnection] section of the default ini. dbName receives the DBName value
        /// reduced to a file name without extension, for example "Main.mdb" gives "Main". The
        /// return value is the decrypted strConn, or in Access mode a Jet string built from the raw
        /// DBName value. A failure while reading dbName leaves it as the caller passed it.
        /// </summary>
        public static String GetConnectionStringFromDefaultINI(ref string dbName)
        {
            CommonClass.T11.AddToLog("GetConnectionStringFromDefaultINI:" + CommonClass.T11.Defaultinipath, INFO_TYPE._information);
            string SQL_ConnectionString = "";
            try
            {
                dbName = IniFileHelper.ReadValue("DBconnection", "DBName", CommonClass.T11.Defaultinipath, "");
                dbName = Path.GetFileNameWithoutExtension(dbName);

                CommonClass.T11.AddToLog("GetConnectionStringFromDefaultINI:dbName " + dbName, INFO_TYPE._information);
            }
            catch
            { }
            SQL_ConnectionString = IniFileHelper.ReadValue("DBconnection", "strConn", CommonClass.T11.Defaultinipath, "");

            SQL_ConnectionString = CommonClass.T11.DecryptStr(SQL_ConnectionString);
            if (CommonClass.CommonClass.gConnRec.ISAccess)
                SQL_ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;data source=" + IniFileHelper.ReadValue("DBconnection", "DBName", CommonClass.T11.Defaultinipath, "") +
                ";Jet OLEDB:Database Password=" + CommonClass.CommonClass.AccessPassword + ";";
            CommonClass.T11.AddToLog("GetConnectionStringFromDefaultINI:connection string loaded", INFO_TYPE._information);
            return SQL_ConnectionString;
        }


        /// <summary>
        /// Rewrites the fixed DBList rows. DBID -2 is always replaced as the active group row. In
        /// full server mode a DBID -1 row for the ini database is added if no row has its name.
        /// Otherwise DBID -3 is replaced with the encrypted ini connection string, which
        /// GetConnectionString decrypts later. The method ends by rebuilding the server Device rows
        /// for every database.
        /// </summary>
        public static bool FixstanaloneDBINServerDB()
        {
            SqliteHelper.Exec_S_Access("Server", "Delete from DBList where DBID=-2");
 

            String sqlRun = "Insert Into [DBList]([DBID] , [group_Id] , [ISActive] , [IsStandAloneMode] , [ISWindowsAuthentication]"+
                " , [Remark] , [SQL_DBNAme] , [SQL_Password] , [SQL_ServerName] , [SQL_UserID] ,"+
                "  [Company] , [ISAccess],[DBName],[ISGroup])  Values ( -2,"
               
                 + "  0, -1,  "
                   + CommonClass.T11.IIf(CommonClass.CommonClass.gConnRec.fullmode, "-1", "0") + ", 0, "
                   + "  '', "
                   + "  '', "
                   + "  '', "
                   + "  '', "
                   + "  '', "
                   + " "+ CommonClass.T11.QuotedStr("StanaloneDBs_قاعدة بيانات مستقله") +
                  ", 0, " + CommonClass.T11.QuotedStr("")+", -1);";
            try
            {
                SqliteHelper.Exec_S_Access("Server", sqlRun);
            }
            catch (Exception)
            {
            }







            if (CommonClass.CommonClass.gConnRec.fullmode && CommonClass.CommonClass.gConnRec.Iservermode)
            {
                if (!CommonClass.CommonClass.serverRec.ISKeyAccess && CommonClass.CommonClass.gConnRec.fullmode)
                    SqliteHelper.Exec_S_Access("Server", "Delete from DBList where DBID=-1");
                string tmpConn = "";
                string strConn = GetConnectionStringFromDefaultINI(ref tmpConn);
                // An IsSQL value of 0, which is also what the "0" default gives when the key is
                // absent, means a Jet database.
                Boolean ISAccess = CommonClass.T11.AsIntegerF(IniFileHelper.ReadValue("DBconnection", "IsSQL", CommonClass.T11.Defaultinipath,"0"))==0;
                String ServerNameini = CommonClass.T11.DecryptStr(IniFileHelper.ReadValue("DBconnection", "ServerName", CommonClass.T11.Defaultinipath, ""));


                String DBNameini = CommonClass.T11.DecryptStr(IniFileHelper.ReadValue("DBconnection", "DBName", CommonClass.T11.Defaultinipath, ""));
                String UserNameini = CommonClass.T11.DecryptStr(IniFileHelper.ReadValue("DBconnection", "UserName", CommonClass.T11.Defaultinipath, ""));
                String UserPassini = CommonClass.T11.DecryptStr(IniFileHelper.ReadValue("DBconnection", "UserPass", CommonClass.T11.Defaultinipath, ""));
             
               
                String Database = CommonClass.T11.DecryptStr(IniFileHelper.ReadValue("DBconnection", "DBName", CommonClass.T11.Defaultinipath, ""));
                bool ISWindowsAuthentication = false;
                bool ISSQLServerAuthentication = false;
                String Access_DBPath = "";
                if (ISAccess)
                {
                    try
                    {
                        Access_DBPath = Path.GetFileNameWithoutExtension(Database);
                    }
                    catch { }
                }

                else
                {
                   
                    Access_DBPath = DBNameini;
                    
                }
                // An empty ini user name selects Windows authentication, and any user name selects
                // SQL Server authentication, matching the flags GetConnectionString reads.
                if (UserNameini == "")
                    ISWindowsAuthentication = true;
                else
                    ISSQLServerAuthentication = true;

                // A Jet setup needs only a database value. A SQL Server setup needs both a server
                // name and a database name.
                if ((ISAccess && Database != "") || (!ISAccess && ServerNameini != "" && DBNameini != ""))
                {
                  if(SqliteHelper.DCount("", "DBList", "DBName=" + CommonClass.T11.QuotedStr(Access_DBPath))==0)
                    {

                       // The DBName column receives the local Access_DBPath (the short name in Jet
                       // mode, the ini database name otherwise), the Access_DBPath column receives
                       // the full Database value, and connectionstring is stored as 0.
                       sqlRun = "Insert Into [DBList]([DBID] , [group_Id] , [ISActive] , [IsStandAloneMode] ,[ISWindowsAuthentication] ,[ISSQLServerAuthentication]"+
                            ", [Remark] , [SQL_DBNAme] , [SQL_Password] , [SQL_ServerName] , [SQL_UserID] ,"+
                            "  [Company] , [ISAccess],[ISGroup],connectionstring,[DBName],[Access_DBPath])  Values ( -1,-2,"

                         + CommonClass.T11.IIf(true, "-1", "0") + ",  "
                           + CommonClass.T11.IIf(true, "-1", "0") + ", "
                           + CommonClass.T11.IIf(ISWindowsAuthentication, "-1", "0") + ", "
                           + CommonClass.T11.IIf(ISSQLServerAuthentication, "-1", "0") + ",  "
                            + CommonClass.T11.QuotedStr( "")

                           + ",  " +CommonClass.T11.QuotedStr( DBNameini)+ ",  " + CommonClass.T11.QuotedStr(UserPassini) + ",  " + CommonClass.T11.QuotedStr(ServerNameini) + ",  " + CommonClass.T11.QuotedStr(UserNameini)+",  "

                           + CommonClass.T11.QuotedStr("")

                           + ",  " +CommonClass.T11.IIf(ISAccess, "-1", "0")+",  "
                           + CommonClass.T11.IIf(false, "-1", "0") + ",0,  "
                           + CommonClass.T11.QuotedStr(Access_DBPath)
                           + ",  " + CommonClass.T11.QuotedStr(Database)
                           + ");";
                        try
                        {
                            SqliteHelper.Exec_S_Access("Server", sqlRun);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            else
            {
                String tmpConn = "";
                String strConn = GetConnectionStringFromDefaultINI(ref tmpConn);

                SqliteHelper.Exec_S_Access("Server", "Delete from DBList where DBID=-3");

                // ISAccess is -1 here, which is what makes GetConnectionString take its DBID -3
                // branch and return the decrypted stored string instead of building one.
                sqlRun = "Insert Into [DBList]([DBID] , [group_Id] , [ISActive] , [IsStandAloneMode] ,[ISWindowsAuthentication] , [Remark] , [SQL_DBNAme] , [SQL_Password] , [SQL_ServerName]" +
                  " ,[SQL_UserID] ,"+
                " [Company] , [ISAccess],[ISGroup],connectionstring,[DBName])  Values ( -3,-2,"

                 + CommonClass.T11.IIf(true, "-1", "0") + ",  "
                 + CommonClass.T11.IIf(false, "-1", "0") + ", "
                 + "0,  "
                   + "  " + CommonClass.T11.QuotedStr("")
                   + " ,  " + CommonClass.T11.QuotedStr("") + ",  " + CommonClass.T11.QuotedStr("") + ",  " + CommonClass.T11.QuotedStr("")
                   + ",  " + CommonClass.T11.QuotedStr("") + ",  "
                   + " " + CommonClass.T11.QuotedStr("")
                   + ",  " + CommonClass.T11.IIf(true, "-1", "0")
                   + ",  "
                   + CommonClass.T11.IIf(false, "-1", "0")
                   + ",  "
                 + CommonClass.T11.QuotedStr(CommonClass.T11.EncryptStr(strConn)) + ",  " + CommonClass.T11.QuotedStr(tmpConn)
                   + ");";

                    SqliteHelper.Exec_S_Access("Server", sqlRun);
                AddAccessControlDevices(tmpConn);
            }
            fixallAccessControlDevices();
            return true;
        }


        /// <summary>
        /// Runs checkServerDBExist on a separate thread so the caller is not blocked. IsBackground
        /// is set after Start, so from then on the thread does not keep the process alive.
        /// </summary>
        public static void checkServerDBExistThread()
        {


            Thread t = new Thread(checkServerDBExist);
            t.Start();
            t.IsBackground = true;
        }
        /// <summary>
        /// Ensures the default SQLite file, then the server folder and Jet file. A new Jet file is
        /// created through ADOX, given its tables, and seeded. An existing file gets its missing
        /// tables and columns added and its fixed rows re-seeded, so this can run at every startup.
        /// </summary>
        public static void checkServerDBExist()
        {
            checkIfDBSQLExist("");
         string dbPath = SqliteHelper.ServerDBPath;
            if (!System.IO.Directory.Exists(dbPath))
            {
                System.IO.Directory.CreateDirectory(dbPath);
            }
            if (!System.IO.File.Exists(dbPath + serverDBname))
            {
                    ADOX.Catalog fadox = new Catalog();
                    string connstr = "provider=Microsoft.Jet.OleDb.4.0;Data Source=" + dbPath + "Server.mdb" + ";Jet OLEDB:Database Password=<ACCESS_DB_PASSWORD>;";

                    // Creates an empty Jet file. The name matches serverDBname, so
                    // getServerDBConnection finds it afterwards.
                    fadox.Create(connstr);
                    fadox = null;


                    if (createserverDBTables())
                    {
                FixstanaloneDBINServerDB();
            }
            }
            else
            {
                createserverDBTables(true);
                FixstanaloneDBINServerDB();


            }
        }


        /// <summary>
        /// Reads RunMode/LastSeletedDB from PushGrServerInfo.ini beside the executable. Any
        /// failure, including a null entry assembly, gives "".
        /// </summary>
        public static string GetDefaultDBSelected()
        {
            string inipath;
            string dbName;

            try
            {
                inipath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\" + "PushGrServerInfo.ini";
                dbName = IniFileHelper.ReadValue("RunMode", "LastSeletedDB", inipath, "");
                return dbName;
            }
            catch { return ""; }
        }

        /// <summary>
        /// The stored value is split at ':', and the second token is the name. For example "7:Main"
        /// gives "Main". An empty setting gives "".
        /// </summary>
        public static string GetDefaultDBSelectedName()
        {
            string Rec = GetDefaultDBSelected();
            if (Rec != "")
            {
                string id = CommonClass.T11.GetToken(ref Rec, ":");
                string dbName = CommonClass.T11.GetToken(ref Rec, ":");
                return dbName;
            }
            return "";
        }
        /// <summary>
        /// Resolves the device's database only when the server runs standalone. In any other mode
        /// it returns "" without looking at the serial.
        /// </summary>
        public static string GetCurrentDBName(string DevSerial, string commands)
        {
            CommonClass.T11.AddToLog("GetCurrentDBName", INFO_TYPE._information);
            if (CommonClass.CommonClass.serverRec.IsStanaloneServer)
            {

                string DBName = GetDevSerialDBRec(DevSerial, commands).DBName;
                if (DBName == null) DBName = "";
                CommonClass.T11.AddToLog("GetCurrentDBName:"+DBName, INFO_TYPE._information);
                
                return DBName;
            }
            else
            {
                CommonClass.T11.AddToLog("GetCurrentDBName:  non", INFO_TYPE._information);
                return ""; 
            }

        }
        /// <summary>
        /// Same resolution as GetCurrentDBName but without the standalone check, so it can register
        /// unknown serials in any mode.
        /// </summary>
        public static string GetClLeintDBName(string DevSerial, string commands)
        {
            return GetDevSerialDBRec(DevSerial, commands).DBName;
        }



        /// <summary>
        /// Fills one named table over ODBC, which is used for MySQL records. The adapter opens and
        /// closes the connection itself. A failure is logged with its SQL and gives null.
        /// </summary>
        public static DataSet FillDatasetOneTableMySQL(OdbcConnection  conn, string SQL, string strTable)
        {
            try
            {
                OdbcDataAdapter tempda;
                tempda = new OdbcDataAdapter(SQL, conn);
                DataSet tempds = new DataSet();

                tempda.Fill(tempds, strTable);
                return tempds;
            }
            catch (Exception e)
            {
                CommonClass.T11.AddToLog("FillDatasetOneTable:" + e.Message + ":" + SQL, INFO_TYPE._information);
                return null;
            }
        }

        /// <summary>
        /// A null DataSet from the fill helper throws on Tables, and the catch turns that into
        /// null, so callers only have to check for null.
        /// </summary>
        public static DataTable OpenRecordSetMySQL(OdbcConnection  DBconnection, string SQL)
        {
            try
            {
                DataTable datatable;

                DataSet ds;
                ds = FillDatasetOneTableMySQL(DBconnection, SQL, "tab0"); 
                datatable = ds.Tables[0];
                return datatable;
            }
            catch (Exception)
            {
                return null;
            }

        }



        /// <summary>
        /// SqlClient counterpart of FillDatasetOneTableMySQL, with the same null on failure.
        /// </summary>
        public static DataSet FillDatasetOneTableSQL(SqlConnection conn, string SQL, string strTable)
        {
            try
            {
                SqlDataAdapter tempda;
                tempda = new SqlDataAdapter(SQL, conn);
                DataSet tempds = new DataSet();

                tempda.Fill(tempds, strTable);
                return tempds;
            }
            catch (Exception e)
            {
                CommonClass.T11.AddToLog("FillDatasetOneTable:" + e.Message + ":" + SQL, INFO_TYPE._information);
                return null;
            }
        }

        /// <summary>
        /// SqlClient counterpart of OpenRecordSetMySQL. Any failure gives null.
        /// </summary>
        public static DataTable OpenRecordSetSQL(SqlConnection DBconnection, string SQL)
        {
            try
            {
                DataTable datatable;

                DataSet ds;
                ds = FillDatasetOneTableSQL(DBconnection, SQL, "tab0"); 
                datatable = ds.Tables[0];
                return datatable;
            }
            catch (Exception)
            {
                return null;
            }

        }


        /// <summary>
        /// OLE DB counterpart. Fill leaves an already opened connection open, which is why
        /// OpenRecordSetOLE closes it afterwards.
        /// </summary>
        public static DataSet FillDatasetOneTableOLE(OleDbConnection conn, string SQL, string strTable)
        {
            try
            {
                OleDbDataAdapter tempda;
                tempda = new OleDbDataAdapter(SQL, conn);
                DataSet tempds = new DataSet();

                tempda.Fill(tempds, strTable);
                return tempds;
            }
            catch (Exception e)
            {
                CommonClass.T11.AddToLog("FillDatasetOneTable:" + e.Message + " db:" + SQL, INFO_TYPE._information);
                return null;
            }
        }

        /// <summary>
        /// No MySQL rewrite happens on this path, so the text must already be in Jet syntax.
        /// </summary>
        public static DataTable OpenRecordSetOLE(string dbName, string SQL)
        {
            var conn = new OleDbConnection(GetConnectionString(dbName));
            
            return OpenRecordSetOLE(conn, SQL);
        }

        public static DataTable OpenRecordSetSQL(string dbName, string SQL)
        {
            var conn = new SqlConnection(GetConnectionString(dbName));

            return OpenRecordSetSQL(conn, SQL);
        }

        public static DataTable OpenRecordSetMySQL(string dbName, string SQL)
        {
            // The rewrite happens before the connection is built, so callers can pass bracketed
            // SQL Server style text.
            SQL = FixMySQLStatement(dbName, SQL);
            var conn = new OdbcConnection(GetConnectionString(dbName));

            return OpenRecordSetMySQL(conn, SQL);
        }



        public static DataTable OpenRecordSetOLE(OleDbConnection DBconnection, string SQL)
        {
            try
            {
                DataTable datatable;

                DataSet ds;
                ds = FillDatasetOneTableOLE(DBconnection, SQL, "tab0");
                datatable = ds.Tables[0];
                
                // Needed for connections from getServerDBConnection, which are opened before the
                // fill. This close runs only on success.
                DBconnection.Close();
                return datatable;
            }
            catch (Exception Ex)
            {
                CommonClass.T11.AddToLog(Ex.Message, INFO_TYPE._information);
                return null;
            }

        }



        /// <summary>
        /// Copies every device of dbname through OptDevice.AddAccess. The first failure stops the
        /// loop, and the devices already copied stay.
        /// </summary>
        public static void MigrateDevicesToAccess(string dbname)
        {

            try
            {
                List<Device> curList = OptDevice.Get(dbname);

              
                for (int i = 0; i < curList.Count; ++i)
                {
                     OptDevice.AddAccess(dbname, curList[i]);

                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies faces, both fingerprint versions and user records in four independent blocks, so
        /// a failure in one block still lets the later blocks run.
        /// </summary>
        public static void MigrateUsersToAccess(string dbname)
        {

            try
            {
                List<Face> curList = OptFace.Get(dbname);
                foreach(Face face in curList)
                    
                {
                    OptFace.AddAccess(dbname, face);

                }
            }
            catch
            {
            }

            try
            {
                List<FPVer10> curList = OptFPVer10.Get(dbname);
                foreach (FPVer10 fp in curList)

                {
                    OptFPVer10.AddAccess(dbname, fp);

                }
            }
            catch
            {
            }
            try
            {
                List<FPVer9> curList = OptFPVer9.Get(dbname);
                foreach (FPVer9 fp in curList)

                {
                    OptFPVer9.AddAccess(dbname, fp);

                }
            }
            catch
            {
            }
            try
            {
                List<UserInfo> curList = OptUserInfo.Get(dbname);
                foreach (UserInfo user in curList)

                {
                    OptUserInfo.AddAccess(dbname, user);

                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Copies every work code of dbname. TansferDataBase clears the target table before calling
        /// this.
        /// </summary>
        public static void MigrateWorkcodeToAccess(string dbname)
        {

            try
            {
                List<Workcode> curList = OptWorkcode.Get(dbname);

                foreach (Workcode curWorkcode in curList)
                {
                    OptWorkcode.AddAccess(dbname, curWorkcode);

                }
            }
            catch
            {
            }

        }

        public static void MigrateAttLogToAccess()
        {
        }

        /// <summary>
        /// Reads every row of a SQLite table and turns each one into an INSERT listing only its
        /// non-null columns, formatted by the .NET type the reader reports: date types through
        /// SqlAccessSqlDatetime, numbers with invariant culture, and anything else through
        /// QuotedStr. All statements are joined into one batch and run through Exec_S_Access, which
        /// splits the batch at ';'.
        /// </summary>
        public static void MigrateDBToIntime(string dbname,SQLiteConnection connection, string TableName, string FieldsNames)
        {
            StringBuilder sSQLstr = new StringBuilder();

            sSQLstr.Append("select " + FieldsNames + " from " + TableName);
            string allcommands = "";
            using (SQLiteDataReader sqlite_datareader = SqliteHelper.ExecuteReader(dbname, sSQLstr.ToString()))
            {

                while (sqlite_datareader.Read())
                {
                    string tmpFieldsNames, tmpFieldsValues, commands;
                    tmpFieldsNames = "";
                    tmpFieldsValues = "";
                    commands = "";

                    // A separator is added only after the first value, because every value
                    // appended is non-empty. A row with all columns NULL produces an empty column
                    // list.
                    for (int i = 0; i < sqlite_datareader.FieldCount; i++)
                    {
                        tmpFieldsNames = sqlite_datareader.GetName(i).ToString().Trim();
                        if (tmpFieldsNames.Trim() != "")
                        {
                            if (sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Date".ToString().ToUpper() ||
                                sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.DateTime2".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.DateTime".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Time".ToString().ToUpper() ||
                                  sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.DateTimeOffset".ToString().ToUpper())
                            {
                                if (!sqlite_datareader.IsDBNull(sqlite_datareader.GetOrdinal(tmpFieldsNames)))
                                {
                                    if (tmpFieldsValues != "")
                                    {
                                        commands = commands + ",";
                                        tmpFieldsValues = tmpFieldsValues + ",";
                                    }
                                    commands = commands + "[" + tmpFieldsNames + "]";
                                    // Date columns are read as text and parsed by
                                    // Convert.ToDateTime, so the stored text must be in a form the
                                    // current culture accepts.
                                    tmpFieldsValues = tmpFieldsValues + SqliteHelper.SqlAccessSqlDatetime(dbname, Convert.ToDateTime(sqlite_datareader.GetString(sqlite_datareader.GetOrdinal(tmpFieldsNames))));
                                }

                            }
                            else
                            if (sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Int".ToString().ToUpper() ||
                                sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Int64".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Int32".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Int16".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Float".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Decimal".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.BigInt".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Money".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.Real".ToString().ToUpper() ||
                                 sqlite_datareader.GetFieldType(i).ToString().ToUpper() == "System.TinyInt".ToString().ToUpper())
                            {
                                if (!sqlite_datareader.IsDBNull(sqlite_datareader.GetOrdinal(tmpFieldsNames)))
                                {
                                    if (tmpFieldsValues != "")
                                    {
                                        commands = commands + ",";
                                        tmpFieldsValues = tmpFieldsValues + ",";
                                    }

                                    commands = commands + "[" + tmpFieldsNames + "]";
                                    // Invariant culture keeps a decimal point, for example 36.5
                                    // stays "36.5", even on systems whose culture writes a comma.
                                    tmpFieldsValues = tmpFieldsValues + Convert.ToString(sqlite_datareader.GetValue(sqlite_datareader.GetOrdinal(tmpFieldsNames)), System.Globalization.CultureInfo.InvariantCulture);

                                }
                            }
                            else
                            {
                                if (!sqlite_datareader.IsDBNull(sqlite_datareader.GetOrdinal(tmpFieldsNames)))
                                {
                                    if (tmpFieldsValues != "")
                                    {
                                        commands = commands + ",";
                                        tmpFieldsValues = tmpFieldsValues + ",";
                                    }

                                    commands = commands + "[" + tmpFieldsNames + "]";
                                    tmpFieldsValues = tmpFieldsValues + CommonClass.T11.QuotedStr(sqlite_datareader.GetString(sqlite_datareader.GetOrdinal(tmpFieldsNames)));
                                }
                            }

                        }

                    }
                    // One statement per row, for example "insert into [T] ([ID],[PIN]) values (3,"
                    // followed by QuotedStr of the PIN and ");".
                    tmpFieldsValues = "insert into [" + TableName + "] (" + commands + ") values (" + tmpFieldsValues + ");";

        
                    allcommands += tmpFieldsValues;


                }
            }


            if (allcommands != "")
                SqliteHelper.Exec_S_Access(dbname,allcommands);
            CommonClass.CommonClass.ConsoleWrite(allcommands);
        }

        /// <summary>
        /// Opens, and creates if missing, the SQLite file of dbname and brings it up to the current
        /// schema: tables and unique indexes first, then the ALTERs for columns that older files
        /// lack. Outside server mode it also empties the data tables. Returns the open connection,
        /// which the caller must dispose.
        /// </summary>
        public static SQLiteConnection openDataBase(string dbname)
        {
            string dbConnString = ConnString(dbname);
            SQLiteConnection connection = new SQLiteConnection(dbConnString);
            connection.Open();

            // Unique indexes make the file reject a second AttLog row with the same PIN and
            // AttTime, a second Device with the same DevSN, and a second UserInfo with the same
            // PIN.
            string[] createStatements = new string[]
            {
                "CREATE TABLE IF NOT EXISTS [AttLog] ([ID]  integer PRIMARY KEY AUTOINCREMENT,[PIN]  Varchar(50),[AttTime]  datetime,[Status]  varchar(10),[Verify]  varchar(10),[WorkCode]  Varchar(50),[Reserved1]  varchar(50),[Reserved2]  varchar(50),[DeviceID]  varchar(50),[Temprature]  varchar(10));",
                "CREATE TABLE IF NOT EXISTS [Face] ([ID]  integer PRIMARY KEY AUTOINCREMENT,[PIN]  Varchar(50),[FID]  varchar(2),[Size]  smallint,[Valid]  varchar(1),[TmpStr]  varchar(60000),[Version]  varchar(10),[Reserved]  INt);",
                "CREATE TABLE IF NOT EXISTS [FPVer10] ([ID]  integer PRIMARY KEY AUTOINCREMENT,[PIN]  Varchar(50),[FID]  varchar(2),[Size]  smallint,[Valid]  varchar(1),[TmpStr]  varchar(8000),[Version]  varchar(10),[Reserved]  INt);",
                "CREATE TABLE IF NOT EXISTS [FPVer9] ([ID]  integer PRIMARY KEY AUTOINCREMENT,[PIN]  Varchar(50),[FID]  varchar(2),[Size]  smallint,[Valid]  varchar(1),[TmpStr]  varchar(8000),[Version]  varchar(10),[Reserved]  smallint);",
                "CREATE TABLE IF NOT EXISTS [SMS] (  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,   [SMSId] INTEGER,   [Type] INTEGER,   [ValidTime] INTEGER,   [BeginTime] DATETIME,   [UserID] CHAR(50),   [Content] CHAR(320));",
                "CREATE TABLE IF NOT EXISTS [Workcode] (  [ID] integer PRIMARY KEY AUTOINCREMENT,   [workcode] varchar(4) NOT NULL,   [workname] varchar(50));",
                "CREATE UNIQUE INDEX IF NOT EXISTS  [Unique_Record] ON [AttLog] ([PIN] ASC, [AttTime] ASC);",
                "CREATE TABLE IF NOT EXISTS [BIODATA] ([ID]  integer PRIMARY KEY AUTOINCREMENT,[PIN]  Varchar(50),[No]   varchar(2),[Index]  varchar(2),[Valid]  varchar(2),[Duress]  varchar(2),[Type]  varchar(1),[MajorVer] smallint,[MinorVer] smallint,[Format] varchar(2),[TmpStr]  varchar(60000))",
                "CREATE TABLE   IF NOT EXISTS  [AccessLevel] (\r\n                        [ID]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n                        [TimeZoneID]  INTEGER,\r\n                        [Name]  varchar(50),\r\n                        [DoorID]  INTEGER\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[AccType] (\r\n                        [ID]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n                        [EventCode]  INTEGER,\r\n                        [Event]  TEXT\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[Device] (\r\n                        [ID]  integer PRIMARY KEY AUTOINCREMENT,\r\n                        [DevSN]  varchar(50),\r\n                        [DevName]  varchar(50),\r\n                        [ErrorDelay]  varchar(50),\r\n                        [Delay]  varchar(50),\r\n                        [TransTables]  varchar(100),\r\n                        [Realtime]  varchar(1),\r\n                        [TransInterval]  varchar(10),\r\n                        [TransTimes]  varchar(60),\r\n                        [MaxPackageSize]  INTEGER,\r\n                        [PushVersion]  TEXT,\r\n                        [SessionID]  TEXT,\r\n                        [DeviceType]  TEXT,\r\n                        [AccSupportFunList]  TEXT,\r\n                        [MachineType]  TEXT,\r\n                        [RegistryCode]  TEXT,\r\n                        [Stamp]  TEXT,\r\n                        [Encrypt]  varchar(1),\r\n                        [LastRequestTime]  datetime,\r\n                        [DevIP]  varchar(50),\r\n                        [DevMac]  varchar(50),\r\n                        [DevFPVersion]  varchar(50),\r\n                        [FirmVer]  varchar(50),\r\n                        [UserCount]  int,\r\n                        [AccCount]  int,\r\n                        [FpCount]  int,\r\n                        [TimeZone]  varchar(50),\r\n                        [Timeout]  int,\r\n                        [SyncTime]  int,\r\n                        [DateFmtFunOn]  INTEGER,\r\n                        [VendorName]  varchar(50),\r\n                        [IRTempDetectionFunOn]  varchar(1),\r\n                        [MaskDetectionFunOn]  varchar(1),\r\n                        [UserPicURLFunOn]  varchar(1) DEFAULT '0',\r\n                        [MultiBioDataSupport]  varchar(50),\r\n                        [MultiBioPhotoSupport]  varchar(50),\r\n                        [MultiBioVersion]  varchar(100),\r\n                        [MultiBioCount]  varchar(100),\r\n                        [MaxMultiBioDataCount]  varchar(100),\r\n                        [MaxMultiBioPhotoCount]  varchar(100),\r\n                        [ATTLOGStamp] varchar(50), \r\n                        [OPERLOGStamp] varchar(50), \r\n                        [ATTPHOTOStamp] varchar(50), \r\n                        [TransFlag] varchar(100),\r\n                        [DevFirmwareVersion] varchar(50),\r\n                         [AttCount] int\r\n                        ); ",
                "CREATE UNIQUE INDEX IF NOT EXISTS  [Unique_DevSN2]\r\n                                    ON[Device]([DevSN] ASC); ",
                "CREATE TABLE   IF NOT EXISTS[DeviceCmds] (\r\n                        [ID] integer  PRIMARY KEY AUTOINCREMENT NULL,\r\n                        [DevSN] varchar(50)  NULL,\r\n                        [Content] TEXT  NULL,\r\n                        [CommitTime] datetime  NULL,\r\n                        [TransTime] datetime  NULL,\r\n                        [ResponseTime] datetime  NULL,\r\n                        [ReturnValue] varchar(8000)  NULL\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[ErrorLog] (\r\n                        [ID]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n                        [ErrCode]  varchar(100) NOT NULL,\r\n                        [ErrMsg]  TEXT,\r\n                        [DataOrigin]  varchar(50),\r\n                        [CmdId]  varchar(100),\r\n                        [Additional]  TEXT,\r\n                        [DeviceID]  varchar(50)\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[HolidayPush] (\r\n                        [ID]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n                        [Name]  varchar(50),\r\n                        [StartDay]  varchar(50),\r\n                        [EndDay]  varchar(50),\r\n                        [Type]  INTEGER,\r\n                        [Loop]  INTEGER\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[OpLog] (\r\n                        [ID]  integer PRIMARY KEY AUTOINCREMENT,\r\n                        [Operator]  Varchar(50),\r\n                        [OpTime]  datetime,\r\n                        [OpType]  varchar(10),\r\n                        [User]  varchar(50),\r\n                        [Obj1]  Varchar(50),\r\n                        [Obj2]  varchar(50),\r\n                        [Obj3]  varchar(50),\r\n                        [Obj4]  varchar(50),\r\n                        [DeviceID]  varchar(50)\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[RealtimeLog] (\r\n                        [ID]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n                        [DevSN]  varchar(50),\r\n                        [Time]  datetime,\r\n                        [Pin]  varchar(50),\r\n                        [CardNo]  varchar(50),\r\n                        [EventAddr]  INTEGER,\r\n                        [Event]  INTEGER,\r\n                        [InOutStatus]  INTEGER,\r\n                        [VerifyType]  INTEGER,\r\n                        [DevIndex]  INTEGER,\r\n                        [MaskFlag]  INTEGER,\r\n                        [Temperature]  varchar(50)\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[TimeZone] (\r\n                        [ID]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n                        [Name]  varchar(50),\r\n                        [day1s1]  varchar(5) DEFAULT NULL,\r\n                        [day1e1]  varchar(5) DEFAULT NULL,\r\n                        [day1s2]  varchar(5) DEFAULT NULL,\r\n                        [day1e2]  varchar(5) DEFAULT NULL,\r\n                        [day1s3]  varchar(5) DEFAULT NULL,\r\n                        [day1e3]  varchar(5) DEFAULT NULL,\r\n                        [day2s1]  varchar(5) DEFAULT NULL,\r\n                        [day2e1]  varchar(5) DEFAULT NULL,\r\n                        [day2s2]  varchar(5) DEFAULT NULL,\r\n                        [day2e2]  varchar(5) DEFAULT NULL,\r\n                        [day2s3]  varchar(5) DEFAULT NULL,\r\n                        [day2e3]  varchar(5) DEFAULT NULL,\r\n                        [day3s1]  varchar(5) DEFAULT NULL,\r\n                        [day3e1]  varchar(5) DEFAULT NULL,\r\n                        [day3s2]  varchar(5) DEFAULT NULL,\r\n                        [day3e2]  varchar(5) DEFAULT NULL,\r\n                        [day3s3]  varchar(5) DEFAULT NULL,\r\n                        [day3e3]  varchar(5) DEFAULT NULL,\r\n                        [day4s1]  varchar(5) DEFAULT NULL,\r\n                        [day4e1]  varchar(5) DEFAULT NULL,\r\n                        [day4s2]  varchar(5) DEFAULT NULL,\r\n                        [day4e2]  varchar(5) DEFAULT NULL,\r\n                        [day4s3]  varchar(5) DEFAULT NULL,\r\n                        [day4e3]  varchar(5) DEFAULT NULL,\r\n                        [day5s1]  varchar(5) DEFAULT NULL,\r\n                        [day5e1]  varchar(5) DEFAULT NULL,\r\n                        [day5s2]  varchar(5) DEFAULT NULL,\r\n                        [day5e2]  varchar(5) DEFAULT NULL,\r\n                        [day5s3]  varchar(5) DEFAULT NULL,\r\n                        [day5e3]  varchar(5) DEFAULT NULL,\r\n                        [day6s1]  varchar(5) DEFAULT NULL,\r\n                        [day6e1]  varchar(5) DEFAULT NULL,\r\n                        [day6s2]  varchar(5) DEFAULT NULL,\r\n                        [day6e2]  varchar(5) DEFAULT NULL,\r\n                        [day6s3]  varchar(5) DEFAULT NULL,\r\n                        [day6e3]  varchar(5) DEFAULT NULL,\r\n                        [day7s1]  varchar(5) DEFAULT NULL,\r\n                        [day7e1]  varchar(5) DEFAULT NULL,\r\n                        [day7s2]  varchar(5) DEFAULT NULL,\r\n                        [day7e2]  varchar(5) DEFAULT NULL,\r\n                        [day7s3]  varchar(5) DEFAULT NULL,\r\n                        [day7e3]  varchar(5) DEFAULT NULL,\r\n                        [holiday1s1]  varchar(5) DEFAULT NULL,\r\n                        [holiday1e1]  varchar(5) DEFAULT NULL,\r\n                        [holiday1s2]  varchar(5) DEFAULT NULL,\r\n                        [holiday1e2]  varchar(5) DEFAULT NULL,\r\n                        [holiday1s3]  varchar(5) DEFAULT NULL,\r\n                        [holiday1e3]  varchar(5) DEFAULT NULL,\r\n                        [holiday2s1]  varchar(5) DEFAULT NULL,\r\n                        [holiday2e1]  varchar(5) DEFAULT NULL,\r\n                        [holiday2s2]  varchar(5) DEFAULT NULL,\r\n                        [holiday2e2]  varchar(5) DEFAULT NULL,\r\n                        [holiday2s3]  varchar(5) DEFAULT NULL,\r\n                        [holiday2e3]  varchar(5) DEFAULT NULL,\r\n                        [holiday3s1]  varchar(5) DEFAULT NULL,\r\n                        [holiday3e1]  varchar(5) DEFAULT NULL,\r\n                        [holiday3s2]  varchar(5) DEFAULT NULL,\r\n                        [holiday3e2]  varchar(5) DEFAULT NULL,\r\n                        [holiday3s3]  varchar(5) DEFAULT NULL,\r\n                        [holiday3e3]  varchar(5) DEFAULT NULL\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[TmpBioData] (\r\n                          [ID] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n                          [Pin] varchar(50), \r\n                          [No] varchar(2) default '0', \r\n                          [Index] varchar(2), \r\n                          [Valid] varchar(1) default '1', \r\n                          [Duress] varchar(1) default '0', \r\n                          [Type] varchar(2), \r\n                          [MajorVer] varchar(20), \r\n                          [MinorVer] varchar(20), \r\n                          [Format] varchar(20), \r\n                          [Tmp] text\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[TmpBioPhoto] (\r\n                          [ID] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n                          [Pin] varchar(50), \r\n                          [FileName] varchar(100), \r\n                          [Type] varchar(20), \r\n                          [Size] INTEGER default 0,   \r\n                          [Content] text\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[TmpFace] (\r\n                          [ID] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n                          [Pin] varchar(50), \r\n                          [Fid] varchar(2) default '0', \r\n                          [Size] INTEGER default 0, \r\n                          [Valid] varchar(1) default '1',\r\n                          [Tmp] text,\r\n                          [Ver] varchar(20)\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[TmpFP] (\r\n                        [ID]  INTEGER PRIMARY KEY AUTOINCREMENT,\r\n                        [Pin]  varchar(50),\r\n                        [Fid]  varchar(2) DEFAULT '0',\r\n                        [Size]  INTEGER DEFAULT 0,\r\n                        [Valid]  varchar(1) DEFAULT '1',\r\n                        [Tmp]  text,\r\n                        [MajorVer]  varchar(20),\r\n                        [MinorVer]  varchar(20),\r\n                        [Duress]  varchar(1) DEFAULT '0'\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[TmpFvein] (\r\n                          [ID] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n                          [Pin] varchar(50), \r\n                          [Fid] varchar(2) default '0',   \r\n                          [Index] varchar(2) default '0',  \r\n                          [Size] INTEGER default 0, \r\n                          [Valid] varchar(1) default '1',\r\n                          [Tmp] text,\r\n                          [Ver] varchar(20),   \r\n                          [Duress] varchar(1) default '0'\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[TmpUserPic] (\r\n                          [ID] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n                          [Pin] varchar(50), \r\n                          [FileName] varchar(100), \r\n                          [Size] INTEGER default 0,   \r\n                          [Content] text\r\n                        );",
                "CREATE TABLE   IF NOT EXISTS[UserInfo] (\r\n                        [ID]  integer PRIMARY KEY AUTOINCREMENT,\r\n                        [DevSN]  Varchar(50),\r\n                        [PIN]  varchar(50),\r\n                        [UserName]  varchar(20),\r\n                        [Passwd]  varchar(20),\r\n                        [IDCard]  varchar(50),\r\n                        [Grp]  varchar(50),\r\n                        [StartTime]  varchar(50),\r\n                        [EndTime]  varchar(50),\r\n                        [Pri]  varchar(2),\r\n                        [Disable]  INTEGER,\r\n                        [Verify]  INTEGER,\r\n                        [AccessLevelID]  INTEGER\r\n                        );",
                "CREATE UNIQUE INDEX IF NOT EXISTS  [Unique_PIN2]\r\n            ON[UserInfo]([PIN] ASC); ",
                "CREATE TABLE   IF NOT EXISTS[VerifyType] (\r\n                         [ID]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n                        [TypeCode]  INTEGER,\r\n                        [Type]  TEXT\r\n                        );"
            };

            // One command object is reused for every statement, and a failing statement throws out
            // of this method with the connection still open.
            SQLiteCommand cmd = new SQLiteCommand(createStatements[0], connection);
            cmd.ExecuteNonQuery();
            for (int i = 1; i < createStatements.Length; i++)
            {
                cmd.CommandText = createStatements[i];
                cmd.ExecuteNonQuery();
            }

            string[,] alterStatements = new string[,]
            {
                { "Device", "MaxPackageSize", "Alter table Device  add MaxPackageSize INTEGER;" },
                { "Device", "PushVersion", "Alter table Device  add PushVersion TEXT;" },
                { "Device", "SessionID", "Alter table Device  add SessionID TEXT;" },
                { "Device", "DeviceType", "Alter table Device  add DeviceType TEXT;" },
                { "Device", "AccSupportFunList", "Alter table Device  add AccSupportFunList TEXT;" },
                { "Device", "MachineType", "Alter table Device  add MachineType TEXT;" },
                { "Device", "RegistryCode", "Alter table Device  add RegistryCode TEXT;" },
                { "Device", "Stamp", "Alter table Device  add Stamp TEXT;" },
                { "Device", "FirmVer", "Alter table Device  add FirmVer varchar(50);" },
                { "Device", "AccCount", "Alter table Device  add AccCount int;" },
                { "Device", "DateFmtFunOn", "Alter table Device  add DateFmtFunOn INTEGER;" },
                { "Device", "IRTempDetectionFunOn", "Alter table Device  add IRTempDetectionFunOn varchar(1);" },
                { "Device", "MaskDetectionFunOn", "Alter table Device  add MaskDetectionFunOn varchar(1);" },
                { "Device", "UserPicURLFunOn", "Alter table Device  add UserPicURLFunOn varchar(1) DEFAULT '0';" },
                { "Device", "MultiBioDataSupport", "Alter table Device  add MultiBioDataSupport varchar(50);" },
                { "Device", "MultiBioPhotoSupport", "Alter table Device  add MultiBioPhotoSupport varchar(50);" },
                { "Device", "MultiBioVersion", "Alter table Device  add MultiBioVersion varchar(100);" },
                { "Device", "MultiBioCount", "Alter table Device  add MultiBioCount varchar(100);" },
                { "Device", "MaxMultiBioDataCount", "Alter table Device  add MaxMultiBioDataCount varchar(100);" },
                { "Device", "MaxMultiBioPhotoCount", "Alter table Device  add MaxMultiBioPhotoCount varchar(100);" },
                { "Device", "ATTLOGStamp", "Alter table Device  add ATTLOGStamp varchar(50);" },
                { "Device", "OPERLOGStamp", "Alter table Device  add OPERLOGStamp varchar(50);" },
                { "Device", "ATTPHOTOStamp", "Alter table Device  add ATTPHOTOStamp varchar(50);" },
                { "Device", "TransFlag", "Alter table Device  add TransFlag varchar(100);" },
                { "Device", "DevFirmwareVersion", "Alter table Device  add DevFirmwareVersion varchar(50);" },
                { "Device", "AttCount", "Alter table Device  add AttCount int;" },
                { "UserInfo", "StartTime", "Alter table UserInfo  add StartTime varchar(50);" },
                { "UserInfo", "EndTime", "Alter table UserInfo  add EndTime varchar(50);" },
                { "UserInfo", "Disable", "Alter table UserInfo  add [Disable] INTEGER;" },
                { "UserInfo", "Verify", "Alter table UserInfo  add [Verify] INTEGER;" },
                { "UserInfo", "AccessLevelID", "Alter table UserInfo  add AccessLevelID INTEGER;" },
                { "AttLog", "MaskFlag", "Alter table AttLog  add MaskFlag INTEGER;" },
                { "Face", "Reserved", "Alter table Face  add Reserved INTEGER;" },
                { "AttLog", "CardNo", "Alter table AttLog  add CardNo varchar(50);" },
                { "AttLog", "EventAddr", "Alter table AttLog  add  EventAddr INTEGER;" },
                { "AttLog", "Event", "Alter table AttLog  add  Event INTEGER;" },
                { "AttLog", "InOutStatus", "Alter table AttLog  add  InOutStatus INTEGER;" },
                { "AttLog", "DevIndex", "Alter table AttLog  add  DevIndex INTEGER;" },
                { "AttLog", "MaskFlag", "Alter table AttLog  add  MaskFlag INTEGER;" },
                { "Device", "TransTables", "Alter table Device  add  TransTables   varchar(100);" },
                { "Attlog", "VerifyType", "Alter table Attlog  add  VerifyType   INTEGER;" }
            };

            // Each column check goes through ExecuteReader on a separate connection. By this point
            // the file exists, so the checkIfDBSQLExist inside it does not call back into this
            // method. Entries listed twice, such as AttLog MaskFlag, are checked again and
            // skipped.
            for (int i = 0; i < alterStatements.GetLength(0); i++)
            {
                if (!CheckIfTableFieldsExist(dbname, connection, alterStatements[i, 0], alterStatements[i, 1], ""))
                {
                    cmd.CommandText = alterStatements[i, 2];
                    cmd.ExecuteNonQuery();
                }
            }

            // Outside server mode every open clears these tables, so data in the local file does
            // not carry over from one open to the next.
            if (!CommonClass.CommonClass.gConnRec.Iservermode)
            {
                string[] clearStatements = new string[]
                {
                    "Delete from [AttLog];",
                    "Delete from [Device];",
                    "Delete from [DeviceCmds];",
                    "Delete from [Face];",
                    "Delete from [FPVer10] ;",
                    "Delete from [FPVer9] ;",
                    "Delete from [OpLog] ;",
                    "Delete from [SMS];",
                    "Delete from [UserInfo];",
                    "Delete from [Workcode] ;"
                };
                foreach (string clearSql in clearStatements)
                {
                    cmd.CommandText = clearSql;
                    cmd.ExecuteNonQuery();
                }
            }
            return connection;
        }

        /// <summary>
        /// Clears four tables of the name's database through Exec_S_Access and then copies the work
        /// codes again.
        /// </summary>
        public static void TansferDataBase(string dbname)
        {
            Exec_S_Access(dbname, "Delete from [DeviceCmds];Delete from [OpLog] ;Delete from [SMS];Delete from [Workcode] ;");
            MigrateWorkcodeToAccess(dbname);
        }

        /// <summary>
        /// In full mode each name gets its own file, for example "A " gives "Data
        /// Source=&lt;working dir&gt;\pushdbA.db". That path is also stored in connString.
        /// Otherwise the shared connString is returned, which is pushdb.db unless an earlier
        /// full-mode call replaced it.
        /// </summary>
        public static string ConnString(string dbname)
        {
            if (CommonClass.CommonClass.gConnRec.fullmode)
            {
                string dbConnString = "Data Source=" + Environment.CurrentDirectory + "\\pushdb" + dbname.Trim() + ".db";
                connString = dbConnString;
                return dbConnString;
            }
            else
                return connString;
        }

        /// <summary>
        /// Checks that the file exists, then runs the text on a new connection to
        /// ConnString(dbname).
        /// </summary>
        public static int ExecuteNonQuery(string dbname, string cmdText)
        {
            checkIfDBSQLExist(dbname);
            return ExecuteNonQuery(dbname, ConnString(dbname), cmdText);
        }

        /// <summary>
        /// Runs on the transaction's connection, and PrepareCommand attaches the transaction, so
        /// the change commits or rolls back with it.
        /// </summary>
        public static int ExecuteNonQuery(string dbname, SQLiteTransaction trans, string cmdText, params SQLiteParameter[] parameters)
        {
            checkIfDBSQLExist(dbname);
            int affected = 0;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, trans.Connection, trans, cmdText, parameters);
                affected = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
            }
            return affected;
        }

        /// <summary>
        /// The connection is disposed after the one command, so every call opens the file again.
        /// </summary>
        public static int ExecuteNonQuery(string dbname, string connString, string cmdText, params SQLiteParameter[] parameters)
        {
            checkIfDBSQLExist(dbname);
            using (SQLiteConnection connection = new SQLiteConnection(connString))
            {
                return ExecuteNonQuery(dbname, connection, cmdText, parameters);
            }
        }

        /// <summary>
        /// PrepareCommand opens the caller's connection if needed, and this method leaves it open.
        /// </summary>
        public static int ExecuteNonQuery(string dbname, SQLiteConnection connection, string cmdText, params SQLiteParameter[] parameters)
        {
            checkIfDBSQLExist(dbname);
            int affected = 0;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, connection, null, cmdText, parameters);
                affected = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
            }
            return affected;
        }

        /// <summary>
        /// Unlike ExecuteNonQuery, this path never calls checkIfDBSQLExist before opening the file.
        /// </summary>
        public static object ExecuteScalar(string dbname, string cmdText)
        {
            return ExecuteScalar(dbname, ConnString(dbname), cmdText);
        }

        public static object ExecuteScalar(string dbname, string connString, string cmdText)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connString))
            {
                return ExecuteScalar(dbname, connection, cmdText);
            }
        }

        /// <summary>
        /// Returns the first column of the first row, with the connection left as PrepareCommand
        /// left it.
        /// </summary>
        public static object ExecuteScalar(string dbname, SQLiteConnection connection, string cmdText)
        {
            object result;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, connection, null, cmdText);
                result = cmd.ExecuteScalar();
            }
            return result;
        }

        public static SQLiteDataReader ExecuteReader(string dbname, string cmdText)
        {
            return ExecuteReader(dbname, ConnString(dbname), cmdText, (SQLiteParameter[])null);
        }

        public static SQLiteDataReader ExecuteReader(string dbname, string cmdText, params SQLiteParameter[] parameters)
        {
            return ExecuteReader(dbname, ConnString(dbname), cmdText, parameters);
        }

        /// <summary>
        /// The reader owns its connection through CommandBehavior.CloseConnection, so the caller
        /// must dispose the reader to release the file. If preparing or executing fails, the
        /// connection is closed here and the exception is rethrown.
        /// </summary>
        public static SQLiteDataReader ExecuteReader(string dbname, string connString, string cmdText, params SQLiteParameter[] parameters)
        {
            checkIfDBSQLExist(dbname);
            SQLiteConnection connection = new SQLiteConnection(ConnString(dbname));
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                PrepareCommand(cmd, connection, null, cmdText, parameters);
                SQLiteDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        /// <summary>
        /// Shared setup: opens the connection if needed, sets the text and the optional
        /// transaction, and appends any parameters. ExecuteNonQuery clears the parameters
        /// afterwards, so the command can be reused.
        /// </summary>
        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, params SQLiteParameter[] parameters)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            if (parameters != null && parameters.Length > 0)
            {
                cmd.Parameters.AddRange(parameters);
            }
        }

        /// <summary>
        /// Runs every item in one transaction on the file in connString, which is the path the last
        /// ConnString call left there. The first failing statement rolls back all the earlier ones
        /// and rethrows, and if none fail they are committed together.
        /// </summary>
        public static void ExecuteManySql(List<ManySql> SQLStringList)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connString))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    connection.Open();
                    using (SQLiteTransaction trans = connection.BeginTransaction())
                    {
                        try
                        {
                            string cmdText = string.Empty;
                            SQLiteParameter[] parameters = null;
                            foreach (ManySql item in SQLStringList)
                            {
                                cmdText = item.sSql;
                                parameters = item.Paras;
                                PrepareCommand(cmd, connection, trans, cmdText, parameters);
                                cmd.ExecuteNonQuery();
                                // Parameters are cleared after each item so the next item's set
                                // does not join them on the shared command.
                                cmd.Parameters.Clear();
                            }
                            trans.Commit();
                        }
                        catch
                        {
                            trans.Rollback();
                            throw;
                        }
                    }
                }
            }
        }
    }
}
