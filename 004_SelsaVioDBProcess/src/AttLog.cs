/*
 * A punch record as OptAttLog.GetAttlogByTime returns it: PIN, AttTime, Status, Verify and
 * WorkCode, the terminal in DeviceID, and names and extra text fields; Program prints PIN,
 * AttTime, Status and DeviceID.
 */
using System;

namespace SelsaVio.DBProcess
{
    /// <summary>签到记录</summary>
    public class AttLog
    {
        public int ID { get; set; }
        public int DEVID { get; set; }
        public string PIN { get; set; }
        public DateTime AttTime { get; set; }
        public string Status { get; set; }
        public string Verify { get; set; }
        public string WorkCode { get; set; }
        public string Reserved1 { get; set; }
        public string Reserved2 { get; set; }
        public string DeviceID { get; set; }
        public string Temprature { get; set; }
        public string UserName { get; set; }
        public string DeviceName { get; set; }
    }
}
