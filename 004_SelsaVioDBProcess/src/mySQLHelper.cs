/*
 * Keeps one shared ODBC connection and command in static fields and offers helpers to list
 * installed ODBC drivers, build connection strings and quote text for SQL. Connect opens Cn only
 * when it is not already open and binds Cmd to it once; Disconnect closes Cn if it is open.
 * Failures in both are shown in a message box rather than thrown.
 */
using System;
using System.Data.Odbc;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
namespace SelsaVio.DBProcess
{
    public class mySQLHelper
    {
        public static OdbcConnection Cn = new OdbcConnection();
        public static OdbcCommand Cmd;
        public static OdbcDataReader Reader;
        public static string ConnectionString;

        /// <summary>
        /// Doubles backslashes and single quotes, removes every "--", and wraps the result in
        /// single quotes, so O'Neil becomes 'O''Neil'.
        /// </summary>
        public static string Quote(string s)
        {
            string new_s;
            new_s = s.Replace("\\", "\\\\");
            new_s = new_s.Replace("'", "''");
            new_s = new_s.Replace("\"", "\"");
            new_s = new_s.Replace("--", "");
            new_s = "'" + new_s + "'";
            return new_s;
        }
        public static string[] GetOdbcDriverNames()
        {
            string[] driverNames = null;
            using (RegistryKey reg = Registry.LocalMachine)
            {
                // Returns the value names under the ODBC Drivers key, one per installed driver, or
                // null when the key is missing.
                using (RegistryKey drivers = reg.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers"))
                {
                    if (drivers != null)
                    {
                        driverNames = drivers.GetValueNames();
                    }
                }
            }
            return driverNames;
        }

        public static string GetConnectionstring(string driverName, string server , string port, string user, string password)
        {
            string sDb = "";
            // This overload always names the database sakila; the other overload takes the
            // database name as a parameter.
            sDb = "Provider=MSDASQL.1;Driver={" + driverName + "};Server=" + server +";Port=" + port +  ";Database=sakila;User=" + user + ";Password=" + password  +";Option=3";         
            return sDb;
        }

        public static string GetConnectionstring(string driverName, string server, string port, string user, string password,string DataBaseName)
        {
            string sDb = "";
            sDb = "Provider=MSDASQL.1;Driver={" + driverName + "};Server=" + server + ";Port=" + port + ";Database=" + DataBaseName + ";User=" + user + ";Password=" + password + "; DATABASE = " + DataBaseName + ";;Option=3";
            return sDb;
        }

        public static void Connect(string driverName, string server, string port, string user, string password)
        {
            try
            {
                if (Cn == null) Cn = new OdbcConnection();
                // The connection string is set only while the connection is not open, because it
                // cannot be changed on an open connection. A second Connect with different
                // settings keeps the current connection.
                if (Cn.State != System.Data.ConnectionState.Open)
                {
                    Cn.ConnectionString = GetConnectionstring(driverName, server, port, user, password);
                    Cn.Open();
                }
                if (Cmd == null)
                {
                    Cmd = new OdbcCommand();
                    Cmd.Connection = Cn;
                }      
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message); 
            }

        }
      

       
        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public static void Disconnect()
        {
            try
            {
                if (Cn == null) return;
                if (Cn.State == System.Data.ConnectionState.Closed) return;
                Cn.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }   
        }
    }
}
