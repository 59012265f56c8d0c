/*
 * Holds one fingerprint template record as a plain data object. Each public property reads and
 * writes its own private field with no checks or conversion. The constructor gives every field a
 * starting value, so no property returns null on a fresh object.
 */
using System;
using CommonClass;

namespace SelsaVio.DBProcess
{
    /// <summary>指纹模版对象</summary>
    public class BioData
    {
        /// <summary>构造指纹对象</summary>

        public BioData()
        {
            // Every string field starts as "0" except TmpStr, which starts empty, and every
            // integer starts at 0. A value that is never set therefore reads as "0", or as empty
            // for TmpStr, rather than null.
            this._id = 0;
            this._pin = "0";
            this._No = "0";
            this._Index = 0;
            this._Duress = "0";
            this._Type = "0";
            this._MajorVer = 0;
            this._MinorVer = 0;
            this._Format = "0";
            this._TmpStr = "";
            this._Valid = 0;
            this._devsn = "0";
        }

        private Int32 _id;
        /// <summary>ID</summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _pin;
        /// <summary>用户ID</summary>
        public string PIN
        {
            get { return _pin; }
            set { _pin = value; }
        }

        private string _No;
        /// <summary>指纹编号</summary>
        public string No
        {
            get { return _No; }
            set { _No = value; }
        }

        /// <summary>
        /// Index has no summary. It is a plain integer that starts at 0 and is stored as given,
        /// with no range check.
        /// </summary>
        private Int32 _Index;
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private Int32 _Valid;
        /// <summary>有效标志</summary>
        public int Valid
        {
            get { return _Valid; }
            set { _Valid = value; }
        }

        private string _Duress;
        /// <summary>胁迫指纹</summary>
        public string Duress
        {
            get { return _Duress; }
            set { _Duress = value; }
        }

        private string _Type;
        /// <summary>类别标志</summary>
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private Int32 _MajorVer;
        /// <summary>主版本号</summary>
        public int MajorVer
        {
            get { return _MajorVer; }
            set { _MajorVer = value; }
        }

        private Int32 _MinorVer;
        /// <summary>次版本号</summary>
        public int MinorVer
        {
            get { return _MinorVer; }
            set { _MinorVer = value; }
        }

        private string _Format;
        /// <summary>格式</summary>
        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }

        private string _TmpStr;
        /// <summary>指纹模版</summary>
        public string TmpStr
        {
            // The template is kept as a string exactly as assigned; the class does not parse, trim
            // or validate it.
            get { return _TmpStr; }
            set { _TmpStr = value; }
        }

        private string _devsn;
        /// <summary>设备号</summary>
        public string DevSN
        {
            get { return _devsn; }
            set { _devsn = value; }
        }
    }
}
