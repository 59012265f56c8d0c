/*
 * Reads and inserts fingerprint template rows for table FPVer9; OptFPVer10 uses the same generic
 * Get<T> and AddAccess with its own table. Get<T> loads the whole table through
 * SqliteHelper.OpenRecordSet and maps each column with T11's As...F conversions. AddAccess builds
 * one insert from the template's eight properties and runs it with SqliteHelper.Exec_S_Access.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SelsaVio.DBProcess
{
    /// <summary>Version 9 fingerprint templates, read and written as OptFace does faces.</summary>
    public class OptFPVer9
    {
        public static List<FPVer9> Get(string dbname)
        {
            return Get<FPVer9>(dbname, "FPVer9");
        }

        public static int AddAccess(string dbname, FPVer9 fp)
        {
            return AddAccess(dbname, "FPVer9", fp);
        }

        internal static List<T> Get<T>(string dbname, string table) where T : Face, new()
        {
            List<T> list_fp = new List<T>();
            // When OpenRecordSet gives null, the result is an empty list, not null.
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, "select * from " + table);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // The As...F conversions turn null or DBNull cells into 0 or "".
                    T fp = new T();
                    fp.ID = CommonClass.T11.AsIntegerF(row["ID"]);
                    fp.PIN = CommonClass.T11.AsstringF(row["PIN"]);
                    fp.FID = CommonClass.T11.AsstringF(row["FID"]);
                    fp.Size = CommonClass.T11.AsIntegerF(row["Size"]);
                    fp.Valid = CommonClass.T11.AsstringF(row["Valid"]);
                    fp.TmpStr = CommonClass.T11.AsstringF(row["TmpStr"]);
                    fp.Version = CommonClass.T11.AsstringF(row["Version"]);
                    fp.Reserved = CommonClass.T11.AsIntegerF(row["Reserved"]);
                    list_fp.Add(fp);
                    // Lets the Windows Forms message loop run between rows, so a window stays
                    // responsive while a large table loads.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            return list_fp;
        }

        internal static int AddAccess(string dbname, string table, Face fp)
        {
            try
            {
                // Text goes through QuotedStr, which doubles single quotes, and numbers go through
                // IntAsStrF in invariant culture. Example: a PIN of a'b is written as 'a''b' and
                // an ID of 7 as 7.
                string SQL = "insert into " + table + "([ID],[PIN],[FID],[Size],[Valid],[TmpStr],[Version],[Reserved]) values (" +
                    CommonClass.T11.IntAsStrF(fp.ID) + "," + CommonClass.T11.QuotedStr(fp.PIN) + "," + CommonClass.T11.QuotedStr(fp.FID) + "," +
                    CommonClass.T11.IntAsStrF(fp.Size) + "," + CommonClass.T11.QuotedStr(fp.Valid) + "," + CommonClass.T11.QuotedStr(fp.TmpStr) + "," +
                    CommonClass.T11.QuotedStr(fp.Version) + "," + CommonClass.T11.IntAsStrF(fp.Reserved) + ") ";
                return SqliteHelper.Exec_S_Access(dbname, SQL);
            }
            catch (Exception e)
            {
                CommonClass.CommonClass.ConsoleWrite("error:" + e.Message);
            }
            // Any exception, including one thrown while building the text, is written to the
            // console and gives 0.
            return 0;
        }
    }
}
