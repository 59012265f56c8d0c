
/*
 * Declares plain value-type records for attendance data: a record pushed from a device and an
 * employee transaction, with string fields except the transaction direction.
 */
namespace Dal
{
    public struct TPush_record
    {
        public string DeviceID;
        public string EnrollNumber;
        public string Status;
        public string VerifyMode;
        public string WorkCode;
        public string AttTime;
    }
    public struct TEmp_Trans_Rec
    {
        public string Emp_id;
        public string Badge;
        public string SerialAmano_id;
        public string Emp_name;
        public string Trans_Date;
        public string Trans_Time;
        /// <summary>
        /// A newly created struct leaves this field at CheckIn, because that member has the value
        /// 0.
        /// </summary>
        public TTrans_Type Trans_type;
        public string EmpPhoto;
        public string Clock_id;
        public string Firm_Id;
        public string OverLap;
    }  
    public enum TTrans_Type
    {
        CheckIn = 0,
        CheckOut = 1,
        UnknownType = 2
    }
}
