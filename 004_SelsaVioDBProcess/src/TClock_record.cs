namespace SelsaVio.DBProcess
{
    /// <summary>A terminal allowed to one database, with that database's name.</summary>
    public struct TClock_record
    {
        public string DeviceID;
        public string ClockName;
        public string ClockSerial;
        public string DBName;
    }
}
