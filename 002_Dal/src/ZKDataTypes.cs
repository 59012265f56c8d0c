/*
 * Declares two plain value-type records, one for fingerprint enrollment and one for user
 * information, each starting with Int32 date and time fields followed by string fields.
 */
using System;

namespace Dal
{
	public struct ZKEnrollFP
    {
        public Int32 LogDate;
        public Int32 logtime;
        public string User_IDEnrollFingerPrintID;
        public string EnrollFingerPrintNum1_FP_ID;
        public string EnrollFingerPrintNum2_FP_Size;
        public string EnrollFingerPrintNum3_FP_Valid;
        /// <summary>
        /// The template is held as a string, with its size and validity carried in separate string
        /// fields beside it.
        /// </summary>
        public string EnrollFingerPrintNum4_FP_Template;
    }
    public struct ZKUsInfolog
    {
        public Int32 LogDate;
        public Int32 logtime;
        public string User_IDUserInfoID;
        public string UserInfoNum1_Name;
        public string UserInfoNum2_Privilege;
        public string UserInfoNum3_Password;
        public string UserInfoNum4_Card;
        public string UserInfoNum5_Group;
        public string UserInfoNum6_TimeZone;
    }
}
