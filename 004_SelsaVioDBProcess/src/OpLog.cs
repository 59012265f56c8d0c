/*
 * An operation log entry: User, Operator, DeviceID, OpType and its OpTime, plus four text slots
 * from Obj1 to Obj4.
 */
using System;

namespace SelsaVio.DBProcess
{
    /// <summary>操作日志</summary>
    public class OpLog
    {
        public int ID { get; set; }
        public string User { get; set; }
        public string Operator { get; set; }
        public string DeviceID { get; set; }
        public DateTime OpTime { get; set; }
        public string OpType { get; set; }
        public string Obj1 { get; set; }
        public string Obj2 { get; set; }
        public string Obj3 { get; set; }
        public string Obj4 { get; set; }
    }
}
