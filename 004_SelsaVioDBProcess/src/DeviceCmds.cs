using System;

namespace SelsaVio.DBProcess
{
    /// <summary>A command queued for a terminal, with its send and reply times and the reply.</summary>
    public class DeviceCmds
    {
        public int ID { get; set; }
        public string DevSN { get; set; }
        public string Content { get; set; }
        public DateTime CommitTime { get; set; }
        public DateTime TransTime { get; set; }
        public DateTime ResponseTime { get; set; }
        public string ReturnValue { get; set; }
    }
}
