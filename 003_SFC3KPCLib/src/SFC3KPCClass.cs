/*
 * Wraps a creatable COM control for managed code. Every method is an extern member with no managed
 * body, so each call is passed by the runtime to the COM object created from the class GUID and is
 * identified by its dispatch id. Most methods take a machine number first and return bool, and
 * results come back through ref arguments that the COM side can write into. The XML_ members read
 * and build values inside a BSTR passed by ref, and the class names _DSFC3KPCEvents as its event
 * source interface.
 */
namespace SFC3KPCLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    #region Classes
    /// <summary>
    /// ComImport with this Guid makes `new SFC3KPCClass()` create the registered COM class by
    /// CLSID, and it fails with a COMException if the class is not registered.
    /// ClassInterfaceType.None means no class interface is generated, so callers use the listed
    /// interfaces. In the ComSourceInterfaces string, null characters separate the interface names
    /// and a double null ends the list. The TypeLibType flags mark the class as creatable and as a
    /// control.
    /// </summary>
    [ComImport]
    [Guid("1CB912F6-E70D-4951-AE00-5B963376FC29")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SFC3KPCLib._DSFC3KPCEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class SFC3KPCClass : _DSFC3KPC, SFC3KPC, _DSFC3KPCEvents_Event
    {
        /// <summary>
        /// Every member repeats this pattern: InternalCall means the runtime, not managed code,
        /// supplies the body, and PreserveSig keeps the declared return value as the result instead
        /// of turning it into an exception. The DispId must match the COM type library, because
        /// late-bound calls find the method by this number. Unlike the bool-only members, this one
        /// also hands back an int error value through dwErrorCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool GetLastError(
            int dwMachineNumber,
            ref int dwErrorCode);
        
        /// <summary>
        /// Port and baud rate go across as plain ints, so the managed side applies no range check.
        /// A bad port or rate shows up only as a false result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool ConnectSerial(
            int dwMachineNumber,
            int dwCommPort,
            int dwBaudRate);
        
        /// <summary>
        /// The address is marshalled as a BSTR. The password is an int, not a string, so a textual
        /// password has to be turned into a number before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool ConnectTcpip(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] string lpszIPAddress,
            int dwPortNumber,
            int dwPassWord);
        
        /// <summary>
        /// Returns void, so a caller gets no success or failure value from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Disconnect(
            int dwMachineNumber);
        
        /// <summary>
        /// The flag is an int rather than a bool, so the caller chooses the numeric value, for
        /// example 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool EnableDevice(
            int dwMachineNumber,
            int bFlag);
        
        /// <summary>
        /// dwEnrollData is marshalled as a pointer to one 32-bit int, which the COM side reads and
        /// can overwrite in the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool GetEnrollData(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwEnrollData);
        
        /// <summary>
        /// The value is passed by ref even though this sets data. Callers must pass a variable, not
        /// a literal, and that variable may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool SetEnrollData(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwEnrollData);
        
        /// <summary>
        /// Same in/out shape as GetEnrollData. The caller's dwUserInfo holds whatever the COM side
        /// writes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool GetUserInfo(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwUserInfo);
        
        /// <summary>
        /// Passes dwUserInfo by ref like the getter, so the set value is supplied through a
        /// variable the callee can also modify.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool SetUserInfo(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwUserInfo);
        
        /// <summary>
        /// Takes only the two numbers by value and returns nothing but success.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool DeleteEnrollData(
            int dwMachineNumber,
            int dwEnrollNumber);
        
        /// <summary>
        /// Takes only the machine number. Nothing identifies which entries are affected beyond that
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool EmptyEnrollData(
            int dwMachineNumber);
        
        /// <summary>
        /// Takes only the machine number and returns bool. No data comes back through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool ReadAllUserID(
            int dwMachineNumber);
        
        /// <summary>
        /// Both numbers are ref, so each call can change the caller's dwEnrollNumber as well as
        /// dwEnrollData. Reusing the same variables means the next call starts from whatever the
        /// previous one wrote.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool GetAllUserID(
            int dwMachineNumber,
            ref int dwEnrollNumber,
            ref int dwEnrollData);
        
        /// <summary>
        /// All three arguments go by value, so no updated state comes back, only the bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool ModifyPrivilege(
            int dwMachineNumber,
            int dwEnrollNumber,
            int dwMachinePrivilege);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool ReadSuperLogData(
            int dwMachineNumber);
        
        /// <summary>
        /// The timestamp comes back split into six separate ref ints. A DateTime built from them
        /// throws ArgumentOutOfRangeException on any out-of-range field, for example a month of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool GetSuperLogData(
            int dwMachineNumber,
            ref int dwEnrollNumber,
            ref int dwDevice,
            ref int dwManipulation,
            ref int dwYear,
            ref int dwMonth,
            ref int dwDay,
            ref int dwHour,
            ref int dwMinute,
            ref int dwSecond);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern bool DeleteReadSuperLogData(
            int dwMachineNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern bool StartReadSuperLogData(
            int dwMachineNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern bool EmptySuperLogData(
            int dwMachineNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern bool ReadGeneralLogData(
            int dwMachineNumber);
        
        /// <summary>
        /// Twelve ref ints of the same type are matched only by position. Swapping two arguments
        /// still compiles and silently fills the wrong variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool GetGeneralLogData(
            int dwMachineNumber,
            ref int dwEnrollNumber,
            ref int dwGranted,
            ref int dwMethod,
            ref int dwDoorMode,
            ref int dwFunNumber,
            ref int dwSensor,
            ref int dwYear,
            ref int dwMonth,
            ref int dwDay,
            ref int dwHour,
            ref int dwMinute,
            ref int dwSecond);
        
        /// <summary>
        /// Takes only the machine number and returns only bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern bool DeleteReadGeneralLogData(
            int dwMachineNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern bool StartReadGeneralLogData(
            int dwMachineNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern bool EmptyGeneralLogData(
            int dwMachineNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern bool ClearKeeperData(
            int dwMachineNumber);
        
        /// <summary>
        /// The ref BSTR sends the caller's current string in and can replace it with the string the
        /// COM side returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern bool GetProductCode(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszProductCode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern bool GetSerialNumber(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszSerialNumber);
        
        /// <summary>
        /// dwStatus selects what is asked for and goes by value. The answer comes back in dwValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern bool GetDeviceStatus(
            int dwMachineNumber,
            int dwStatus,
            ref int dwValue);
        
        /// <summary>
        /// Same selector-in, value-out shape as GetDeviceStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern bool GetDeviceInfo(
            int dwMachineNumber,
            int dwInfo,
            ref int dwValue);
        
        /// <summary>
        /// Here the value goes by value. SetDeviceLongInfo, by contrast, takes it by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern bool SetDeviceInfo(
            int dwMachineNumber,
            int dwInfo,
            int dwValue);
        
        /// <summary>
        /// Same selector-in, value-out shape as GetDeviceInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern bool GetDeviceLongInfo(
            int dwMachineNumber,
            int dwInfo,
            ref int dwValue);
        
        /// <summary>
        /// dwValue is passed by ref even though it is an input, so a variable is required and its
        /// content may be changed by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern bool SetDeviceLongInfo(
            int dwMachineNumber,
            int dwInfo,
            ref int dwValue);
        
        /// <summary>
        /// Both outputs are ref ints written back together in a single call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern bool GetDoorStatus(
            int dwMachineNumber,
            ref int dwStatus,
            ref int dwDelay);
        
        /// <summary>
        /// Status and delay both go by value, so nothing is returned but success.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern bool SetDoorStatus(
            int dwMachineNumber,
            int dwStatus,
            int dwDelay);
        
        /// <summary>
        /// Returns seven ref ints: the six date and time fields plus a day-of-week value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern bool GetDeviceTime(
            int dwMachineNumber,
            ref int dwYear,
            ref int dwMonth,
            ref int dwDay,
            ref int dwHour,
            ref int dwMinute,
            ref int dwSecond,
            ref int dwDayOfWeek);
        
        /// <summary>
        /// No time value crosses this call, so whatever time is applied is chosen on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern bool SetDeviceTime(
            int dwMachineNumber);
        
        /// <summary>
        /// Takes only the machine number and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern bool PowerOffDevice(
            int dwMachineNumber);
        
        /// <summary>
        /// Only the path string is passed, not the file content, so the COM side opens the file
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern bool FirmwareUpgrade(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] string lpszFirmwareImageFilePath);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Its whole effect lies on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern void DotNET();
        
        /// <summary>
        /// dwEnrollCount is ref, so the caller's variable can receive a count from the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern bool ReadAllEnrollData(
            int dwMachineNumber,
            ref int dwEnrollCount);
        
        /// <summary>
        /// The index goes in by value. The enroll number and data come back through the two ref
        /// ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern bool GetEnrollDataFromIndex(
            int dwMachineNumber,
            int dwUserInfoIndex,
            ref int dwEnrollNumber,
            ref int dwEnrollData);
        
        /// <summary>
        /// The index and enroll number go by value while the data goes by ref, so the data variable
        /// may be changed by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern bool SetEnrollDataToIndex(
            int dwMachineNumber,
            int dwUserInfoIndex,
            int dwEnrollNumber,
            ref int dwEnrollData);
        
        /// <summary>
        /// The count goes by value and nothing comes back but success.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern bool WriteAllEnrollData(
            int dwMachineNumber,
            int dwEnrollCount);
        
        /// <summary>
        /// Even this setter passes the name as a ref BSTR, so a variable is required and it may
        /// come back replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern bool SetUserName(
            int dwMachineNumber,
            int dwEnrollNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszName);
        
        /// <summary>
        /// The name comes back by replacing the caller's ref string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern bool GetUserName(
            int dwMachineNumber,
            int dwEnrollNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszName);
        
        /// <summary>
        /// Unlike most members, the machine number is the second argument here, after the product
        /// string. The result arrives in lpszIPBuf.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern bool GetMachineIP(
            [MarshalAs(UnmanagedType.BStr)] string lpszProduct,
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszIPBuf);
        
        /// <summary>
        /// This is the only parameter marshalled as LPStr, an ANSI null-terminated string rather
        /// than a BSTR, so characters outside the ANSI code page are not preserved. It takes no
        /// machine number and returns an int instead of a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern int GetDeviceNetworkStatus(
            [MarshalAs(UnmanagedType.LPStr)] string lpszIPAddress);
        
        /// <summary>
        /// One ref BSTR is both sent and received. After the call, the caller's variable may no
        /// longer hold the text it passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern bool GeneralOperationXML(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszReqNResXML);
        
        /// <summary>
        /// The XML is passed by ref even for reading. The tag name picks the value and the int is
        /// the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern int XML_ParseInt(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname);
        
        /// <summary>
        /// Returns int, the same 32-bit range as XML_ParseInt, because a COM long is 32 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern int XML_ParseLong(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname);
        
        /// <summary>
        /// The parsed value is the bool return itself, so a false result here cannot be told apart
        /// from a failed parse.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern bool XML_ParseBoolean(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname);
        
        /// <summary>
        /// The value comes back in lpszValue, and the bool reports the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern bool XML_ParseString(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszValue);
        
        /// <summary>
        /// pData marshals as a pointer to a single byte. Any length the COM side works with can
        /// come only from dwLen, not from the managed argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern bool XML_ParseBinaryByte(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            ref byte pData,
            int dwLen);
        
        /// <summary>
        /// Same pointer-plus-length shape as XML_ParseBinaryByte, but with 16-bit unsigned
        /// elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern bool XML_ParseBinaryWord(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            ref ushort pData,
            int dwLen);
        
        /// <summary>
        /// Same pointer-plus-length shape, with 32-bit int elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern bool XML_ParseBinaryLong(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            ref int pData,
            int dwLen);
        
        /// <summary>
        /// Here the data is a ref BSTR, yet a separate dwLen is still passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern bool XML_ParseBinaryUnicode(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            [MarshalAs(UnmanagedType.BStr)] ref string pData,
            int dwLen);
        
        /// <summary>
        /// The XML goes by ref, so the updated text comes back in the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern bool XML_AddInt(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            int nValue);
        
        /// <summary>
        /// Takes an int, the same 32-bit size as XML_AddInt, because a COM long is 32 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern bool XML_AddLong(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            int dwValue);
        
        /// <summary>
        /// The boolean value is passed as an int rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern bool XML_AddBoolean(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            int bValue);
        
        /// <summary>
        /// Only lpszXML is ref. The tag and value are sent and never written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern bool XML_AddString(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            [MarshalAs(UnmanagedType.BStr)] string lpszValue);
        
        /// <summary>
        /// dwData is a pointer to one byte, and dwLen is the only size that crosses the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        public virtual extern bool XML_AddBinaryByte(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            ref byte dwData,
            int dwLen);
        
        /// <summary>
        /// Same pointer-plus-length shape as XML_AddBinaryByte, with 16-bit unsigned elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        public virtual extern bool XML_AddBinaryWord(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            ref ushort dwData,
            int dwLen);
        
        /// <summary>
        /// Same pointer-plus-length shape, with 32-bit int elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(63)]
        public virtual extern bool XML_AddBinaryLong(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            ref int dwData,
            int dwLen);
        
        /// <summary>
        /// Unlike the other binary adds, no length is passed. The data is a ref BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(64)]
        public virtual extern bool XML_AddBinaryUnicode(
            [MarshalAs(UnmanagedType.BStr)] ref string lpszXML,
            [MarshalAs(UnmanagedType.BStr)] string lpszTagname,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszData);
        
        /// <summary>
        /// The enroll number and six time fields go in by value. Size and data come back through
        /// ref ints, and dwData marshals as a pointer to a single int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(65)]
        public virtual extern bool GetPhotoLogData(
            int dwMachineNumber,
            int dwEnrollNumber,
            int dwYear,
            int dwMonth,
            int dwDay,
            int dwHour,
            int dwMinute,
            int dwSeconds,
            ref int dwSize,
            ref int dwData);
        
        /// <summary>
        /// Size and data both come back through ref ints, with dwData marshalled as a pointer to
        /// one int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern bool GetUserPhoto(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwSize,
            ref int dwData);
        
        /// <summary>
        /// The size goes by value and the data by ref, so the pointer to one int is all the
        /// marshaller sends for dwData.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        public virtual extern bool SetUserPhoto(
            int dwMachineNumber,
            int dwEnrollNumber,
            int dwSize,
            ref int dwData);
        
        /// <summary>
        /// Takes no machine number. A message can come back through the ref BSTR alongside the
        /// bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        public virtual extern bool VoIP_Init(
            [MarshalAs(UnmanagedType.BStr)] string lpszRingWaveFile,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszErrorMessage,
            int dwReserved);
        
        /// <summary>
        /// All three ints go by value and the method returns void, so no outcome is reported.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(69)]
        public virtual extern void VoIP_SendCommand(
            int dwCommand,
            int dwParam,
            int dwReserved);
        
        /// <summary>
        /// Returns its result as a plain int rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(70)]
        public virtual extern int VoIP_GetStatus();
        
        /// <summary>
        /// Writes back through a single ref int and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        public virtual extern void VoIP_GetClientInfo(
            ref int dwParams);
        
        /// <summary>
        /// Image, width and height all come back through ref ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(72)]
        public virtual extern bool VoIP_GetImageExt(
            ref int dwImage,
            ref int dwWidth,
            ref int dwHeight);
        
        /// <summary>
        /// Takes only the reserved int and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(73)]
        public virtual extern bool VoIP_DeInit(
            int dwReserved);
        
        /// <summary>
        /// Takes only the machine number. No image data crosses this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        public virtual extern bool LumidigmEnrollStart(
            int dwMachineNumber);
        
        /// <summary>
        /// Image number, width and height go by value. dwData is a pointer to one int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        public virtual extern bool LumidigmSetImage(
            int dwMachineNumber,
            int dwImageNumber,
            int dwWidth,
            int dwHeight,
            ref int dwData);
        
        /// <summary>
        /// Takes only the machine number and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        public virtual extern bool LumidigmEnrollEnd(
            int dwMachineNumber);
        
        /// <summary>
        /// The result comes back through the single ref int dwData.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        public virtual extern bool LumidigmGetTemplate(
            int dwMachineNumber,
            ref int dwData);
        
        /// <summary>
        /// The text, top offset and color all come back by ref. The getter has no left offset,
        /// although the setter takes one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        public virtual extern bool GetCompanyName(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszCompanyName,
            ref int dwTopOffset,
            ref int dwColor);
        
        /// <summary>
        /// dwFontHeight is a 32-bit float despite its prefix, so it must be passed as a float. Both
        /// strings go by ref, so they must be variables and may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        public virtual extern bool SetCompanyName(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszCompanyName,
            int dwTopOffset,
            int dwLeftOffset,
            int dwColor,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszFontFace,
            float dwFontHeight,
            int dwDecorationFlag,
            int dwSecond,
            int dwType);
        
        /// <summary>
        /// Only the file path crosses the call, so the COM side reads the bitmap itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        public virtual extern bool SetBackgroundImage(
            int dwMachineNumber,
            [MarshalAs(UnmanagedType.BStr)] string lpszBitmapFile);
        
        /// <summary>
        /// Takes only the machine number and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern bool Restart(
            int dwMachineNumber);
        
        /// <summary>
        /// Takes nothing and returns nothing, so the caller gets no value to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern void EnterGlobalLock();
        
        /// <summary>
        /// Takes nothing and returns nothing, like EnterGlobalLock.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        public virtual extern void LeaveGlobalLock();
        
        /// <summary>
        /// Adds a ref BSTR to the user-info shape. Both the int and the string may be rewritten by
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        public virtual extern bool GetUserInfoString(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwUserInfo,
            [MarshalAs(UnmanagedType.BStr)] ref string bCard_Str);
        
        /// <summary>
        /// Even as a setter, the int and the string both go by ref and may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        public virtual extern bool SetUserInfoString(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwUserInfo,
            [MarshalAs(UnmanagedType.BStr)] ref string bCard_Str);
        
        /// <summary>
        /// Adds a ref BSTR to the enroll-data shape. Both outputs are written back into the
        /// caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        public virtual extern bool GetEnrollDataString(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwEnrollData,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszStringCard);
        
        /// <summary>
        /// Both the data int and the string go by ref, so the caller supplies variables that the
        /// call can modify.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        public virtual extern bool SetEnrollDataString(
            int dwMachineNumber,
            int dwEnrollNumber,
            ref int dwEnrollData,
            [MarshalAs(UnmanagedType.BStr)] ref string lpszStringCard);
        
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX dispatch id that containers use to show a control's
        /// about box.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
    
    #endregion
}
