/*
 * Declares _DSFC3KPC, a COM dispatch interface whose members are all implemented by an external
 * component; managed code holds only a runtime-generated wrapper and reaches each member through
 * IDispatch by its DispId. Most members take a machine number first, return a bool, and pass
 * further results back through ref parameters that the component writes into the caller's
 * variables. Strings cross as BSTRs except for one ANSI parameter. Several members use ref for
 * inputs as well as outputs, so callers must pass variables rather than literals. Nothing is
 * stored on the managed side, so any state linking one call to the next is held by the component.
 */
namespace SFC3KPCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because calls are bound by DispId through IDispatch::Invoke, the order of members here does
    /// not matter, but every DispId must match the component's type library; changing one routes
    /// the call to a different member or to none. Casting the component's wrapper to this interface
    /// queries it for the Guid below, so that value must equal the component's interface
    /// identifier. FHidden only hides the interface from type browsers.
    /// </summary>
    [ComImport()]
    [Guid("D492160F-38DF-4BA1-84AC-DB122CFF30D9")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSFC3KPC
    {
        
        /// <summary>
        /// The bool result and the code written into dwErrorCode are separate results; the code
        /// reaches the caller only through the ref int, so a variable must be supplied.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetLastError(int dwMachineNumber, ref int dwErrorCode);
        
        /// <summary>
        /// Port and baud rate are plain ints, and no managed code checks their range, so any value
        /// reaches the component as given.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ConnectSerial(int dwMachineNumber, int dwCommPort, int dwBaudRate);
        
        /// <summary>
        /// The address travels as a BSTR, but the password is an int, so only a 32-bit number can
        /// be passed and never text.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ConnectTcpip(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] string lpszIPAddress, int dwPortNumber, int dwPassWord);
        
        /// <summary>
        /// Returns nothing, so a failed disconnect cannot be detected from this call's result.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Disconnect(int dwMachineNumber);
        
        /// <summary>
        /// The flag is declared as an int, not a bool, so a C# bool needs an explicit conversion
        /// before it can be passed.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool EnableDevice(int dwMachineNumber, int bFlag);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetEnrollData(int dwMachineNumber, int dwEnrollNumber, ref int dwEnrollData);
        
        /// <summary>
        /// The data to store still goes by ref, so a variable is required and the component may
        /// write a different value back into it.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber, ref int dwEnrollData);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetUserInfo(int dwMachineNumber, int dwEnrollNumber, ref int dwUserInfo);
        
        /// <summary>
        /// Mirrors SetEnrollData: the value to store is passed by reference rather than by value.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetUserInfo(int dwMachineNumber, int dwEnrollNumber, ref int dwUserInfo);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber);
        
        /// <summary>
        /// Takes only the machine number, so unlike DeleteEnrollData it cannot be narrowed to a
        /// single enrollment number.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool EmptyEnrollData(int dwMachineNumber);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReadAllUserID(int dwMachineNumber);
        
        /// <summary>
        /// Each call returns one enrollment number and one data value and takes no index. Any walk
        /// through several entries after ReadAllUserID therefore depends on a position kept by the
        /// component between calls.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetAllUserID(int dwMachineNumber, ref int dwEnrollNumber, ref int dwEnrollData);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ModifyPrivilege(int dwMachineNumber, int dwEnrollNumber, int dwMachinePrivilege);
        
        /// <summary>
        /// ReadSuperLogData, DeleteReadSuperLogData, StartReadSuperLogData and EmptySuperLogData
        /// take the machine number as their only input. They report through their bool alone, while
        /// GetSuperLogData is the only member in this group that returns record fields.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReadSuperLogData(int dwMachineNumber);
        
        /// <summary>
        /// One record comes back as nine ref ints: the enrollment number, device and manipulation
        /// codes, then year through second. The caller assembles the timestamp itself, for example
        /// new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond), which throws if any
        /// part is out of range, such as a month of 0.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSuperLogData(int dwMachineNumber, ref int dwEnrollNumber, ref int dwDevice, ref int dwManipulation, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteReadSuperLogData(int dwMachineNumber);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StartReadSuperLogData(int dwMachineNumber);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool EmptySuperLogData(int dwMachineNumber);
        
        /// <summary>
        /// Follows the same shape as the super-log group: read, start, delete and empty take only
        /// the machine number, and GetGeneralLogData alone returns fields.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReadGeneralLogData(int dwMachineNumber);
        
        /// <summary>
        /// Twelve ref ints carry one record: six codes followed by year, month, day, hour, minute
        /// and second. The timestamp is assembled the same way as for GetSuperLogData.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetGeneralLogData(int dwMachineNumber, ref int dwEnrollNumber, ref int dwGranted, ref int dwMethod, ref int dwDoorMode, ref int dwFunNumber, ref int dwSensor, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteReadGeneralLogData(int dwMachineNumber);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StartReadGeneralLogData(int dwMachineNumber);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool EmptyGeneralLogData(int dwMachineNumber);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ClearKeeperData(int dwMachineNumber);
        
        /// <summary>
        /// The string is passed by reference, so the caller's variable is sent in and may be
        /// replaced by the component's text.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetProductCode(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszProductCode);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSerialNumber(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszSerialNumber);
        
        /// <summary>
        /// The middle int selects which value is wanted, and a single int is written back, so each
        /// selector yields one 32-bit value per call.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue);
        
        /// <summary>
        /// The value is passed by value here, whereas SetDeviceLongInfo takes it by reference.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetDeviceLongInfo(int dwMachineNumber, int dwInfo, ref int dwValue);
        
        /// <summary>
        /// Unlike SetDeviceInfo, the value goes by reference, so a variable is required and the
        /// component may overwrite it.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetDeviceLongInfo(int dwMachineNumber, int dwInfo, ref int dwValue);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetDoorStatus(int dwMachineNumber, ref int dwStatus, ref int dwDelay);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetDoorStatus(int dwMachineNumber, int dwStatus, int dwDelay);
        
        /// <summary>
        /// Returns the date and time split into seven ref ints, including a day of week that
        /// DateTime would otherwise compute itself.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond, ref int dwDayOfWeek);
        
        /// <summary>
        /// Only the machine number is passed, so the caller supplies no time value; the value
        /// written to the device is chosen by the component.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetDeviceTime(int dwMachineNumber);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool PowerOffDevice(int dwMachineNumber);
        
        /// <summary>
        /// The path is a plain BSTR handed to the component, and no managed code checks that the
        /// file exists before the call.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool FirmwareUpgrade(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] string lpszFirmwareImageFilePath);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DotNET();
        
        /// <summary>
        /// The count is written back through the ref int. GetEnrollDataFromIndex then takes an
        /// explicit position, so unlike GetAllUserID the caller chooses which entry to request.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReadAllEnrollData(int dwMachineNumber, ref int dwEnrollCount);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetEnrollDataFromIndex(int dwMachineNumber, int dwUserInfoIndex, ref int dwEnrollNumber, ref int dwEnrollData);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetEnrollDataToIndex(int dwMachineNumber, int dwUserInfoIndex, int dwEnrollNumber, ref int dwEnrollData);
        
        /// <summary>
        /// Takes the count by value; the entries themselves are placed beforehand through
        /// SetEnrollDataToIndex, whose index the caller manages.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool WriteAllEnrollData(int dwMachineNumber, int dwEnrollCount);
        
        /// <summary>
        /// The name is passed by reference even when setting, so a string variable is required and
        /// it may be changed by the call.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetUserName(int dwMachineNumber, int dwEnrollNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszName);
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetUserName(int dwMachineNumber, int dwEnrollNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszName);
        
        /// <summary>
        /// The parameter order differs from the rest of the interface: the string comes first and
        /// the machine number second.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetMachineIP([MarshalAs(UnmanagedType.BStr)] string lpszProduct, int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszIPBuf);
        
        /// <summary>
        /// This is the only parameter marshaled as LPStr, an ANSI char pointer rather than a BSTR.
        /// The member takes no machine number, only the address, and returns a raw int status
        /// rather than a bool.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDeviceNetworkStatus([MarshalAs(UnmanagedType.LPStr)] string lpszIPAddress);
        
        /// <summary>
        /// A single ref BSTR carries the request in and can carry a different string back out. If
        /// the request is needed again after a call that replaces it, keep a copy first.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GeneralOperationXML(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszReqNResXML);
        
        /// <summary>
        /// Returns the parsed value directly with no success flag, so the signature alone cannot
        /// tell a missing tag from a parsed value.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int XML_ParseInt([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname);
        
        /// <summary>
        /// Returns a 32-bit int just like XML_ParseInt, so it gives no wider range.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int XML_ParseLong([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_ParseBoolean([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname);
        
        /// <summary>
        /// Unlike the int parsers, this reports success in its bool and writes the value into a
        /// separate ref string.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_ParseString([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, [MarshalAs(UnmanagedType.BStr)] ref string lpszValue);
        
        /// <summary>
        /// The data parameter refers to a single byte, and the following int is the only size
        /// information passed, so the signature carries no array bounds.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_ParseBinaryByte([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, ref byte pData, int dwLen);
        
        /// <summary>
        /// Same shape as XML_ParseBinaryByte, but with 16-bit unsigned elements.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_ParseBinaryWord([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, ref ushort pData, int dwLen);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_ParseBinaryLong([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, ref int pData, int dwLen);
        
        /// <summary>
        /// Here the data is a ref BSTR with a separate length, whereas XML_AddBinaryUnicode takes
        /// no length.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_ParseBinaryUnicode([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, [MarshalAs(UnmanagedType.BStr)] ref string pData, int dwLen);
        
        /// <summary>
        /// The XML is passed by reference so the component can return the extended document in the
        /// caller's variable.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddInt([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, int nValue);
        
        /// <summary>
        /// The value is a 32-bit int, the same width as XML_AddInt.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddLong([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, int dwValue);
        
        /// <summary>
        /// The flag is an int even though XML_ParseBoolean returns a bool.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddBoolean([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, int bValue);
        
        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddString([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, [MarshalAs(UnmanagedType.BStr)] string lpszValue);
        
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddBinaryByte([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, ref byte dwData, int dwLen);
        
        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddBinaryWord([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, ref ushort dwData, int dwLen);
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddBinaryLong([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, ref int dwData, int dwLen);
        
        /// <summary>
        /// Unlike the other binary adders, no length is passed, so the extent of the data is
        /// whatever the string itself holds.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool XML_AddBinaryUnicode([MarshalAs(UnmanagedType.BStr)] ref string lpszXML, [MarshalAs(UnmanagedType.BStr)] string lpszTagname, [MarshalAs(UnmanagedType.BStr)] ref string lpszData);
        
        /// <summary>
        /// The capture time goes in as six separate ints. The size and data come back through
        /// single ref ints, so the data parameter refers to one int.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetPhotoLogData(int dwMachineNumber, int dwEnrollNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSeconds, ref int dwSize, ref int dwData);
        
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetUserPhoto(int dwMachineNumber, int dwEnrollNumber, ref int dwSize, ref int dwData);
        
        /// <summary>
        /// The size is passed by value here, but GetUserPhoto returns it by reference.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetUserPhoto(int dwMachineNumber, int dwEnrollNumber, int dwSize, ref int dwData);
        
        /// <summary>
        /// The VoIP members take no machine number. This one reports failure text through the ref
        /// string besides its bool.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool VoIP_Init([MarshalAs(UnmanagedType.BStr)] string lpszRingWaveFile, [MarshalAs(UnmanagedType.BStr)] ref string lpszErrorMessage, int dwReserved);
        
        /// <summary>
        /// Returns nothing, so a command's outcome can only be observed through VoIP_GetStatus.
        /// </summary>
        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void VoIP_SendCommand(int dwCommand, int dwParam, int dwReserved);
        
        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int VoIP_GetStatus();
        
        [DispId(71)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void VoIP_GetClientInfo(ref int dwParams);
        
        /// <summary>
        /// The image reference and its width and height all come back through ref ints.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool VoIP_GetImageExt(ref int dwImage, ref int dwWidth, ref int dwHeight);
        
        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool VoIP_DeInit(int dwReserved);
        
        /// <summary>
        /// Starts a group of four members that each take the machine number first. The image setter
        /// passes an image number with width and height, and the data goes by reference as a single
        /// int.
        /// </summary>
        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LumidigmEnrollStart(int dwMachineNumber);
        
        [DispId(75)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LumidigmSetImage(int dwMachineNumber, int dwImageNumber, int dwWidth, int dwHeight, ref int dwData);
        
        [DispId(76)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LumidigmEnrollEnd(int dwMachineNumber);
        
        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LumidigmGetTemplate(int dwMachineNumber, ref int dwData);
        
        /// <summary>
        /// Writes back the name, top offset and colour but no left offset, although SetCompanyName
        /// takes one.
        /// </summary>
        [DispId(78)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetCompanyName(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszCompanyName, ref int dwTopOffset, ref int dwColor);
        
        /// <summary>
        /// The font height is the only float parameter in the interface despite its dw prefix. Both
        /// strings go by reference, so variables are required.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetCompanyName(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszCompanyName, int dwTopOffset, int dwLeftOffset, int dwColor, [MarshalAs(UnmanagedType.BStr)] ref string lpszFontFace, float dwFontHeight, int dwDecorationFlag, int dwSecond, int dwType);
        
        [DispId(80)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetBackgroundImage(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] string lpszBitmapFile);
        
        [DispId(81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Restart(int dwMachineNumber);
        
        /// <summary>
        /// EnterGlobalLock and LeaveGlobalLock take no arguments and return nothing, so neither
        /// gives a status to check.
        /// </summary>
        [DispId(82)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EnterGlobalLock();
        
        [DispId(83)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LeaveGlobalLock();
        
        /// <summary>
        /// Adds a card string, passed by reference, to the int returned by GetUserInfo.
        /// </summary>
        [DispId(84)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetUserInfoString(int dwMachineNumber, int dwEnrollNumber, ref int dwUserInfo, [MarshalAs(UnmanagedType.BStr)] ref string bCard_Str);
        
        [DispId(85)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetUserInfoString(int dwMachineNumber, int dwEnrollNumber, ref int dwUserInfo, [MarshalAs(UnmanagedType.BStr)] ref string bCard_Str);
        
        [DispId(86)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetEnrollDataString(int dwMachineNumber, int dwEnrollNumber, ref int dwEnrollData, [MarshalAs(UnmanagedType.BStr)] ref string lpszStringCard);
        
        /// <summary>
        /// Both the int data and the card string go by reference, so either may be rewritten during
        /// a set.
        /// </summary>
        [DispId(87)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetEnrollDataString(int dwMachineNumber, int dwEnrollNumber, ref int dwEnrollData, [MarshalAs(UnmanagedType.BStr)] ref string lpszStringCard);
        
        /// <summary>
        /// -552 is the standard dispatch identifier for a control's About box, unlike the
        /// sequential identifiers above.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
}
