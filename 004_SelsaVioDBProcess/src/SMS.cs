/*
 * A short message: SMSId, Type, ValidTime, BeginTime, Content and UserID.
 */
using System;

namespace SelsaVio.DBProcess
{
    /// <summary>短消息</summary>
    public class SMS
    {
        public int ID { get; set; }
        public int SMSId { get; set; }
        public int Type { get; set; }
        public int ValidTime { get; set; }
        public DateTime BeginTime { get; set; }
        public string Content { get; set; }
        public string UserID { get; set; }
    }
}
