/*
 * Keeps the Device table, whose rows describe devices looked up by serial number DevSN, in step
 * with Device objects through SqliteHelper. The readers map every column into a Device and fall
 * back to a default DateTime when LastRequestTime cannot be parsed. The writers build SQL text by
 * splicing quoted values into templates. Update is a delete by ID followed by AddAccess, and it
 * reinserts the previous row if the new insert reports 0. The stamp methods set or reset the
 * per-device download markers for attendance log, operation log and photo data. The delete methods
 * prune rows by a serial list, by ID 0 or empty serial, or all at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using CommonClass;
using System.IO.Ports;
namespace SelsaVio.DBProcess
{
    /// <summary>
    /// 设备操作类
    /// </summary>
    public class OptDevice
    {
        /// <summary>
        /// 获取所有设备
        /// </summary>
        public static List<Device> Get(string dbname)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("select * ");
            sbIDs.Append("  from Device ");
            List<Device> devices = new List<Device>();
            // An empty dbname returns an empty list without touching the database. A null table
            // also ends with an empty list rather than null.
            if (dbname == "") return devices;
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, "Select * From Device ");
            if (dt != null)
            {
                Device dev;
                foreach (DataRow row in dt.Rows)
                {
                    dev = new Device();
                    dev.ID = T11.AsIntegerF(row["ID"]);
                    dev.DevSN = T11.AsstringF(row["DevSN"]);
                    dev.TransInterval = T11.AsstringF(row["TransInterval"]);
                    dev.TransTimes = T11.AsstringF(row["TransTimes"]);
                    dev.Encrypt = T11.AsstringF(row["Encrypt"]);
                    // Convert.ToDateTime parses with the current culture. An empty or unparsable
                    // value lands in the catch and becomes new DateTime(), which is
                    // DateTime.MinValue.
                    try
                    {
                        dev.LastRequestTime = Convert.ToDateTime(T11.AsstringF(row["LastRequestTime"]));
                    }
                    catch
                    {
                        dev.LastRequestTime = new DateTime();
                    }
                    dev.DevIP = T11.AsstringF(row["DevIP"]);
                    dev.DevMac = T11.AsstringF(row["DevMac"]);
                    dev.DevFPVersion = T11.AsstringF(row["DevFPVersion"]);
                    dev.DevFirmwareVersion = T11.AsstringF(row["DevFirmwareVersion"]);
                    dev.UserCount = T11.AsIntegerF(row["UserCount"]);
                    dev.AttCount = T11.AsIntegerF(row["AttCount"]);
                    dev.DevName = T11.AsstringF(row["DevName"]);
                    dev.FpCount = T11.AsIntegerF(row["FpCount"]);
                    dev.TimeZone = T11.AsstringF(row["TimeZone"]);
                    dev.Timeout = T11.AsIntegerF(row["Timeout"]);
                    dev.SyncTime = T11.AsIntegerF(row["SyncTime"]);
                    dev.ATTLOGStamp = T11.AsstringF(row["ATTLOGStamp"]);
                    dev.OPERLOGStamp = T11.AsstringF(row["OPERLOGStamp"]);
                    dev.ATTPHOTOStamp = T11.AsstringF(row["ATTPHOTOStamp"]);
                    dev.ErrorDelay = T11.AsstringF(row["ErrorDelay"]);
                    dev.Delay = T11.AsstringF(row["Delay"]);
                    dev.TransFlag = T11.AsstringF(row["TransFlag"]);
                    dev.Realtime = T11.AsstringF(row["Realtime"]);
                    dev.VendorName = T11.AsstringF(row["VendorName"]);
                    devices.Add(dev);
                    Application.DoEvents();
                }
            }
            return devices;
        }

        /// <summary>
        /// 获取所有设备序列号
        /// </summary>
        public static List<string> GetAllDevSN(string dbname)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("select DevSN ");
            sbIDs.Append("  from Device ");
            List<string> snList = new List<string>();
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, "select DevSN From Device ");
            if (dt != null)
            {
                string sn;
                foreach (DataRow row in dt.Rows)
                {
                    sn = T11.AsstringF(row["DevSN"]);
                    // Rows with an empty DevSN are skipped, so the list can be shorter than the
                    // table.
                    if (sn != "")
                    {
                        snList.Add(sn);
                    }
                    Application.DoEvents();
                }
            }
            return snList;
        }
        /// <summary>
        /// 获取所有设备名称及序列号
        /// </summary>
        public static List<string> GetAllDevSNwithNames(string dbname)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("select DevSN ");
            sbIDs.Append("  from Device ");
            List<string> snList = new List<string>();
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, "select DevSN,DevName From Device ");
            if (dt != null)
            {
                string sn;
                foreach (DataRow row in dt.Rows)
                {                    
                    // Each entry has the form DevName|DevSN, for example "Gate1|ABC123". The
                    // filter below tests only DevSN, so a device with a blank name still appears,
                    // as "|ABC123".
                    sn = T11.AsstringF(row["DevName"])+"|"+T11.AsstringF(row["DevSN"]);
                    if (T11.AsstringF(row["DevSN"]) != "")
                    {
                        snList.Add(sn);
                    }
                    Application.DoEvents();
                }
            }
            return snList;
        }
        /// <summary>
        /// 获取指定设备
        /// </summary>
        public static Device Get(string dbname, string devSN)
        {
            T11.AddToLog("Device Get :start " + dbname);
            // ID 0 means no match. When no row is found, the returned Device keeps ID 0 and
            // default fields instead of being null.
            Device dev = new Device();
            dev.ID = 0;
            T11.AddToLog("Device Get :start " + dbname);

            T11.AddToLog("Device Get :SQl :  Select * From Device where DevSN like " + T11.QuotedStr(devSN));
            DataTable dt = SqliteHelper.OpenRecordSet(dbname, "Select * From Device where DevSN like " + T11.QuotedStr(devSN));
            if (dt != null)
            {
                T11.AddToLog("Device Get OK");
                // If several rows match, each pass overwrites the same dev object, so the last row
                // read wins.
                foreach (DataRow row in dt.Rows)
                {
                    T11.AddToLog("Device Get has device ");
                    dev.ID = T11.AsIntegerF(row["ID"]);
                    dev.DevSN = T11.AsstringF(row["DevSN"]);
                    dev.TransInterval = T11.AsstringF(row["TransInterval"]);
                    dev.TransTimes = T11.AsstringF(row["TransTimes"]);
                    dev.Encrypt = T11.AsstringF(row["Encrypt"]);
                    try
                    {
                        dev.LastRequestTime = Convert.ToDateTime(T11.AsstringF(row["LastRequestTime"]));
                    }
                    catch
                    {
                        dev.LastRequestTime = new DateTime();
                    }
                    dev.DevIP = T11.AsstringF(row["DevIP"]);
                    dev.DevMac = T11.AsstringF(row["DevMac"]);
                    dev.DevFPVersion = T11.AsstringF(row["DevFPVersion"]);
                    dev.DevFirmwareVersion = T11.AsstringF(row["DevFirmwareVersion"]);
                    dev.UserCount = T11.AsIntegerF(row["UserCount"]);
                    dev.AttCount = T11.AsIntegerF(row["AttCount"]);
                    dev.DevName = T11.AsstringF(row["DevName"]);
                    dev.FpCount = T11.AsIntegerF(row["FpCount"]);
                    dev.TimeZone = T11.AsstringF(row["TimeZone"]);
                    dev.Timeout = T11.AsIntegerF(row["Timeout"]);
                    dev.SyncTime = T11.AsIntegerF(row["SyncTime"]);
                    dev.ATTLOGStamp = T11.AsstringF(row["ATTLOGStamp"]);
                    dev.OPERLOGStamp = T11.AsstringF(row["OPERLOGStamp"]);
                    dev.ATTPHOTOStamp = T11.AsstringF(row["ATTPHOTOStamp"]);
                    dev.ErrorDelay = T11.AsstringF(row["ErrorDelay"]);
                    dev.Delay = T11.AsstringF(row["Delay"]);
                    dev.TransFlag = T11.AsstringF(row["TransFlag"]);
                    dev.Realtime = T11.AsstringF(row["Realtime"]);
                    dev.VendorName = T11.AsstringF(row["VendorName"]);
                    Application.DoEvents();
                }
            }
            return dev;
        }

        /// <summary>
        /// 添加一条记录
        /// </summary>
        /// <param name="device">设备</param>
        public static int Add(string dbname, Device device)
        {
            // Add simply passes through to AddAccess, including its refusal of serial "0" and its
            // 0 result on failure.
            return AddAccess(dbname, device);
        }

        /// <summary>
        /// 添加一条记录
        /// </summary>
        /// <param name="device">设备</param>
        public static int AddAccess(string dbname, Device device)
        {
            int iRet = 0;
            // A DevSN of "0" is refused with 0, the same value a failed insert reports, so Update
            // treats both cases as failure.
            if (T11.AsstringF(device.DevSN) == "0") return 0;
            // An unset TransFlag ("0" or empty) is replaced by this default list. The change is
            // written onto the caller's Device object, not only into the SQL.
            if (device.TransFlag == "0" || device.TransFlag == "") device.TransFlag = "TransData AttLog\tOpLog\tAttPhoto\tEnrollUser\tChgUser\tEnrollFP\tChgFP\tFACE";
            string sSql = "";
            try
            {
                sSql = "insert into Device([ID],[DevSN],[TransInterval],[TransTimes],[Encrypt],[LastRequestTime],[DevIP],[DevMac],[DevFPVersion],[DevFirmwareVersion],[UserCount],[AttCount],[DevName],[FpCount],[TimeZone],[Timeout],[SyncTime],[ATTLOGStamp],[OPERLOGStamp],[ATTPHOTOStamp],[ErrorDelay],[Delay],[TransFlag],[Realtime],[VendorName]) values (@Id,@DevSN,@TransInterval,@TransTimes,@Encrypt,@LastRequestTime,@DevIP,@DevMac,@DevFPVersion,@DevFirmwareVersion,@UserCount,@AttCount,@DevName,@FpCount,@TimeZone,@Timeout,@SyncTime,@ATTLOGStamp,@OPERLOGStamp,@ATTPHOTOStamp,@ErrorDelay,@Delay,@TransFlag,@Realtime,@VendorName) ";
                // A zero ID takes the next value from GetNextID. A nonzero ID is kept, which is
                // what lets Update reinsert a device under its existing ID.
                if(device.ID==0)      device.ID =T11.AsIntegerF( SqliteHelper.GetNextID(dbname, "Device", "Id", ""));
                // TerminalID follows ID when it is unset. It is not a column in this insert, so it
                // only changes the in-memory object.
                if(device.TerminalID==0)   device.TerminalID = device.ID;
                // Placeholders are replaced as plain case-sensitive text. No placeholder name may
                // be the start of another one, or the shorter name would overwrite part of the
                // longer; the current names keep that rule.
                sSql = sSql.Replace("@Id", device.ID.ToString());
                CommonClass.CommonClass.ConsoleWrite("error:" + T11.QuotedStr(device.DevSN));
                sSql = sSql.Replace("@DevSN", T11.QuotedStr(device.DevSN));
                sSql = sSql.Replace("@TransInterval", T11.QuotedStr(device.TransInterval));
                sSql = sSql.Replace("@TransTimes", T11.QuotedStr(device.TransTimes));
                sSql = sSql.Replace("@Encrypt", T11.QuotedStr(device.Encrypt));
                // The datetime literal comes from SqliteHelper.SqlAccessSqlDatetime for this
                // dbname instead of QuotedStr, which leaves its format to the helper.
                sSql = sSql.Replace("@LastRequestTime", SqliteHelper.SqlAccessSqlDatetime(dbname, device.LastRequestTime));
                sSql = sSql.Replace("@DevIP", T11.QuotedStr(device.DevIP));
                sSql = sSql.Replace("@DevMac", T11.QuotedStr(device.DevMac));
                sSql = sSql.Replace("@DevFPVersion", T11.QuotedStr(device.DevFPVersion));
                sSql = sSql.Replace("@DevFirmwareVersion", T11.QuotedStr(device.DevFirmwareVersion));
                sSql = sSql.Replace("@UserCount", T11.IntAsStrF(device.UserCount));
                sSql = sSql.Replace("@AttCount", T11.IntAsStrF(device.AttCount));
                sSql = sSql.Replace("@DevName", T11.QuotedStr(device.DevName));
                sSql = sSql.Replace("@FpCount", T11.IntAsStrF(device.FpCount));
                sSql = sSql.Replace("@TimeZone", T11.QuotedStr(device.TimeZone));
                sSql = sSql.Replace("@Timeout", T11.IntAsStrF(device.Timeout));
                sSql = sSql.Replace("@SyncTime", T11.IntAsStrF(device.SyncTime));
                sSql = sSql.Replace("@ATTLOGStamp", T11.QuotedStr(device.ATTLOGStamp));
                sSql = sSql.Replace("@OPERLOGStamp", T11.QuotedStr(device.OPERLOGStamp));
                sSql = sSql.Replace("@ATTPHOTOStamp", T11.QuotedStr(device.ATTPHOTOStamp));
                sSql = sSql.Replace("@ErrorDelay", T11.QuotedStr(device.ErrorDelay));
                sSql = sSql.Replace("@Delay", T11.QuotedStr(device.Delay));
                sSql = sSql.Replace("@TransFlag", T11.QuotedStr(device.TransFlag));
                sSql = sSql.Replace("@Realtime", T11.QuotedStr(device.Realtime));
                sSql = sSql.Replace("@VendorName", T11.QuotedStr(device.VendorName));
                // iRet holds the Exec_S_Access result. An exception anywhere above leaves it at 0,
                // which is what the caller receives.
                iRet = SqliteHelper.Exec_S_Access(dbname, sSql);
                CommonClass.CommonClass.ConsoleWrite("error:" + sSql);
            }

            catch (Exception ex)
            {
                CommonClass.CommonClass.ConsoleWrite("error:" + sSql);
                CommonClass.CommonClass.ConsoleWrite("error:" + ex.Message);
            }
            return iRet;
        }

                /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="device">设备</param>
        public static int Update(string dbname, Device device)
        {
            // The previous row is found by loading the whole table and matching ID, and this must
            // happen before the delete. If no row has that ID, old is null and nothing can be
            // restored.
            Device old = Get(dbname).Find(d => d.ID == device.ID);
            SqliteHelper.Exec_S_Access(dbname, "delete from Device  where [ID]=" + device.ID.ToString());
            int iRet = AddAccess(dbname, device);
            // If the new insert reports 0, the saved row is written back so the device is not
            // lost, but 0 is still returned. For example, updating ID 5 with DevSN "0" fails in
            // AddAccess, and the old row with ID 5 is reinserted.
            if (iRet == 0 && old != null) AddAccess(dbname, old);
            return iRet;
        }


        /// <summary>
        /// 更新指定设备的AttLog下载标记
        /// </summary>
        public static void UpdateATTLOGStamp(string dbname, string stamp, string devSN)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("update Device set ");
            // The stamp is written as quoted text to every row whose DevSN equals devSN. The
            // helper's result is not returned.
            sbIDs.Append(" ATTLOGStamp =  " + T11.QuotedStr(stamp));
            sbIDs.Append(" where DevSN= " + T11.QuotedStr(devSN));
            SqliteHelper.Exec_S_Access(dbname, sbIDs.ToString());
        }
        /// <summary>
        /// 将指定设备的AttLog下载标记置零
        /// </summary>
        public static void SetZeroATTLOGStamp(string dbname, List<string> snList)
        {
            List<ManySql> sqlList = new List<ManySql>();
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("update Device set ");
            sbIDs.Append(" ATTLOGStamp = '0' ");
            sbIDs.Append(" where DevSN= ");
            string s = sbIDs.ToString();
            string mSql = "";
            // The loop adds one update per serial, each ending in ';', and sends them as a single
            // string. An empty snList produces an empty string, which is still passed to
            // Exec_S_Access.
            for (int i = 0, len = snList.Count; i < len; i++)
            {
                mSql += s + T11.QuotedStr(snList[i]) + ";";
            }
            // Any exception from the batch is swallowed, so the caller gets no sign of whether the
            // markers were reset.
            try
            {
                SqliteHelper.Exec_S_Access(dbname, mSql);
            }
            catch 
            {
            }
        }
        /// <summary>
        /// 更新指定设备的OpLog下载标记
        /// </summary>
        public static void UpdateOPERLOGStamp(string dbname, string stamp, string devSN)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("update Device set ");
            sbIDs.Append(" OPERLOGStamp =  " + T11.QuotedStr(stamp));
            sbIDs.Append(" where DevSN= " + T11.QuotedStr(devSN));
            SqliteHelper.Exec_S_Access(dbname, sbIDs.ToString());
        }
        /// <summary>
        /// Removes rows that have ID 0 or an empty or null DevSN. The three statements run
        /// independently with their errors ignored. The first uses IsNull(...), the second IS NULL,
        /// and the last only drops ID 0 rows, so one rejected statement does not stop the others.
        /// </summary>
        public static void DeleteZeroOrEmptySerial(string dbname)
        {
            try
            {
                SqliteHelper.Exec_S_Access(dbname, "Delete from Device where (ID=0) or (IsNull(DevSN)) or (DevSN='')");
            }
            catch
            {
            }
            try
            {
                SqliteHelper.Exec_S_Access(dbname, "Delete from Device where (ID=0) or (DevSN Is Null)or (DevSN='')");
            }
            catch
            {
            }
            try
            {
                SqliteHelper.Exec_S_Access(dbname, "Delete from Device where ID=0");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新指定设备的CapPhoto下载标记
        /// </summary>
        /// <param name="stamp">下载标记</param>
        /// <param name="devSN">设备序列号</param>
        public static void UpdateATTPHOTOStamp(string dbname, string stamp, string devSN)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("update Device set ");
            sbIDs.Append(" ATTPHOTOStamp = " + T11.QuotedStr(stamp));
            sbIDs.Append(" where DevSN=" + T11.QuotedStr(devSN));
            SqliteHelper.Exec_S_Access(dbname, sbIDs.ToString());
        }
        /// <summary>
        /// 将指定设备的所有下载标记置零
        /// </summary>
        /// <param name="snList">设备序列号列表</param>
        public static void SetZeroStamp (string dbname, List<string> snList)
        {
            // This builds the same kind of multi-statement batch as SetZeroATTLOGStamp, but it
            // resets all three markers to '0' for each listed serial.
            List<ManySql> sqlList = new List<ManySql>();
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("update Device set ");
            sbIDs.Append(" OPERLOGStamp = '0', ");
            sbIDs.Append(" ATTLOGStamp = '0', ");
            sbIDs.Append(" ATTPHOTOStamp = '0' ");
            sbIDs.Append(" where DevSN=");
            string s=sbIDs.ToString();
            string mSql = "";
            for (int i = 0, len = snList.Count; i < len; i++)
            {
                mSql += s + T11.QuotedStr(snList[i]) + ";";
            }
            try
            {
                // Failures are swallowed here too, and an empty list sends an empty string.
                SqliteHelper.Exec_S_Access(dbname, mSql);
            }
            catch 
            {
            }
        }
        /// <summary>
        /// 设置指定设备的最后请求时间为当前时间
        /// </summary>
        /// <param name="DevSN">设备序列号</param>
        public static void SetLastRequestTime(string dbname, string DevSN)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("update Device set ");
            // DateTime.Now is local time. SqlAccessSqlDatetime formats it for this dbname, so the
            // literal matches what AddAccess writes for LastRequestTime.
            sbIDs.Append(" LastRequestTime =" + SqliteHelper.SqlAccessSqlDatetime(dbname, DateTime.Now));
            sbIDs.Append(" where DevSN=" + T11.QuotedStr(DevSN));
            SqliteHelper.Exec_S_Access(dbname, sbIDs.ToString());
        }
        /// <summary>
        /// 更新指定设备的厂商名称
        /// </summary>
        /// <param name="sn">设备序列号</param>
        /// <param name="vendorName">厂商名称</param>
        public static void UpdateVendorName(string dbname,string sn,string vendorName)
        {
            StringBuilder sbIDs = new StringBuilder();
            sbIDs.Append("update Device set ");
            // Every row with this serial gets the new name. Because the where clause uses = rather
            // than LIKE, the match is exact.
            sbIDs.Append(" VendorName =" + T11.QuotedStr(vendorName));
            sbIDs.Append(" where DevSN=" + T11.QuotedStr(sn));
            SqliteHelper.Exec_S_Access(dbname, sbIDs.ToString());
        }
        /// <summary>
        /// 删除指定设备信息
        /// </summary>
        /// <param name="pins">设备序列号列表</param>
        public static int Delete(string dbname, List<string> pins)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from Device ");
            // DevSN is matched exactly against the list joined by Tools.UnionString, unlike
            // Get(dbname, devSN), which uses LIKE.
            sbSql.Append(string.Format("  where DevSN in ({0}) ", Tools.UnionString(pins)));
            return SqliteHelper.Exec_S_Access(dbname, sbSql.ToString());
        }

        /// <summary>
        /// 清空设备信息
        /// </summary>
        public static int ClearAll(string dbname)
        {
            // Every Device row is removed, and the Exec_S_Access result is returned unchanged.
            string sbSql = "delete from Device";
            return SqliteHelper.Exec_S_Access(dbname, sbSql);
        }

    }
}
