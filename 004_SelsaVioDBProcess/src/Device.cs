/*
 * A terminal's record: DevSN and DeviceSN, name, IP and MAC address, fingerprint and firmware
 * versions, transfer and realtime options, time zone, the ATTLOG, OPERLOG and ATTPHOTO stamps,
 * user, punch and fingerprint counts, and the time of its last request.
 */
using System;

namespace SelsaVio.DBProcess
{
    /// <summary>设备对象</summary>
    public class Device
    {
        public int ID { get; set; }
        public int TerminalID { get; set; }
        public string DevSN { get; set; }
        public string DeviceSN { get; set; }
        public string DevName { get; set; }
        public string DevIP { get; set; }
        public string DevMac { get; set; }
        public string DevFPVersion { get; set; }
        public string DevFirmwareVersion { get; set; }
        public string TransInterval { get; set; }
        public string TransTimes { get; set; }
        public string TransFlag { get; set; }
        public string Encrypt { get; set; }
        public string Realtime { get; set; }
        public string TimeZone { get; set; }
        /// <summary>
        /// The stamps are strings like the other settings above. Only the counts, Timeout, SyncTime
        /// and LastRequestTime are typed.
        /// </summary>
        public string ATTLOGStamp { get; set; }
        public string OPERLOGStamp { get; set; }
        public string ATTPHOTOStamp { get; set; }
        public string ErrorDelay { get; set; }
        public string Delay { get; set; }
        public string VendorName { get; set; }
        public int UserCount { get; set; }
        public int AttCount { get; set; }
        public int FpCount { get; set; }
        public int Timeout { get; set; }
        public int SyncTime { get; set; }
        /// <summary>
        /// When this is not set it stays DateTime.MinValue.
        /// </summary>
        public DateTime LastRequestTime { get; set; }
    }
}
