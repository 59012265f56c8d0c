/*
 * Holds the text of commands the server queues for a device. Some are plain constants and some are
 * composite format templates whose numbered placeholders are filled with string.Format before
 * sending. Lookup methods build new dictionaries on each call: short names mapped to those command
 * strings, and device option names, attendance verification codes, attendance status codes and
 * operation log codes mapped to English descriptions. SendCommands takes an already finished
 * command line, wraps it with the device serial number and the current time, and passes it to the
 * database layer. Any template has to be formatted before that call, since SendCommands passes the
 * text on unchanged.
 */
using System;
using System.Collections.Generic;

namespace SelsaVio.Commu
{
    /// <summary>
    /// Has no access modifier, so it is internal and visible only inside its own assembly; it keeps
    /// no instance state, only constants and static methods.
    /// </summary>
    class Commands
    {
        /// <summary>
        /// Constants without placeholders, like this one, are complete command lines; the templates
        /// further down throw FormatException from string.Format if given fewer arguments than
        /// their highest placeholder needs.
        /// </summary>
        public const string Command_INFO = "INFO";
        /// <summary>
        /// Sent as is; nothing here waits for or checks the device's reply, SendCommands only
        /// records the text.
        /// </summary>
        public const string Command_REBOOT = "REBOOT";
        /// <summary>
        /// Ends with a space, so arguments appended to it are already apart from the verb; the
        /// listing in GetListCommands shows optional SN, StartDate and EndDATE fields in that spot.
        /// </summary>
        public const string Command_UPDATE_USERINFO = "UPDATE USERINFO ";
        public const string Command_Check = "CHECK";
        public const string Command_ClearLog = "CLEAR LOG";
        public const string Command_ClearData = "CLEAR DATA";
        public const string Command_ClearPHOTO = "CLEAR PHOTO";
        public const string Command_ClearAllUSERINFO = "CLEAR ALL USERINFO";
        public const string Command_ClearAllBELL = "CLEAR ALL BELL";
        public const string Command_RESETALLFUNCKEYS = "RESET ALL FUNCKEYS";
        public const string Command_RESETALLTIMEZONE = "RESET ALL TIMEZONE";
        /// <summary>
        /// Seven placeholders joined by tab characters: string.Format(Command_UserInfo, "1001",
        /// "A", 0, "", "", 1, 1) gives "DATA UPDATE USERINFO
        /// PIN=1001\tName=A\tPri=0\tPasswd=\tCard=\tGrp=1\tTZ=1", so an empty argument leaves the
        /// key with nothing after '='.
        /// </summary>
        public const string Command_UserInfo = "DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tPasswd={3}\tCard={4}\tGrp={5}\tTZ={6}";
        /// <summary>
        /// Four placeholders, {0} to {3}, each following a key name and separated by tabs; the key
        /// names go out with the spelling and case written here.
        /// </summary>
        public const string Command_AddorModifyUserExtended = "DATA  UPDATE USEREXTINFO PIN={0}\tRecheckMin={1}\tLockoutOverride={2}\tUser1to1FpThreshold={3}";
        /// <summary>
        /// Size and TMP are separate arguments, so the caller supplies both; nothing in this class
        /// derives one from the other.
        /// </summary>
        public const string Command_FingerTmp = "DATA UPDATE FINGERTMP PIN={0}\tFID={1}\tSize={2}\tValid={3}\tTMP={4}";
        /// <summary>
        /// Six placeholders; unlike the FINGERTMP template its keys SIZE and VALID are upper case,
        /// and the text is sent with the case exactly as written.
        /// </summary>
        public const string Command_FaceTmp = "DATA UPDATE FACE PIN={0}\tFID={1}\tSIZE={2}\tVALID={3}\tReserved={4}\tTMP={5}";
        /// <summary>
        /// Ten placeholders, {0} to {9}; any value containing a tab would read as an extra field
        /// boundary in the formatted line.
        /// </summary>
        public const string Command_BioDataTmp = "DATA UPDATE biodata Pin={0}\tNo={1}\tType={2}\tIndex={3}\tValid={4}\tDuress={5}\tMajorVer={6}\tMinorVer={7}\tFormat={8}\tTmp={9}";
        public const string Command_DeleteUser = "DATA DELETE USERINFO PIN={0}";
        /// <summary>
        /// The three FINGERTMP deletes differ by how many fields follow: PIN and FID here, PIN
        /// alone in the next one, and no field in the one after that.
        /// </summary>
        public const string Command_DeleteFinger = "DATA DELETE FINGERTMP PIN={0}\tFID={1}";
        public const string Command_DeleteFingerUserAllTemplate = "DATA DELETE FINGERTMP PIN={0}";
        public const string Command_DeleteFingerAllTemplates = "DATA DELETE FINGERTMP";
        /// <summary>
        /// StartTime comes from whatever the caller passes; a DateTime given to string.Format
        /// without a format inside the braces is written with the current culture's default
        /// pattern.
        /// </summary>
        public const string Command_SendSMS = "DATA UPDATE SMS MSG={0}\tTAG={1}\tUID={2}\tMIN={3}\tStartTime={4}";
        /// <summary>
        /// Two placeholders, PIN then UID, in that order.
        /// </summary>
        public const string Command_SendUSERSMS = "DATA UPDATE USER_SMS PIN={0}\tUID={1}";
        public const string Command_DeleteSMS = "DATA DELETE SMS";
        /// <summary>
        /// UID narrows the delete; Command_DeleteSMS, with no field, is the form without it.
        /// </summary>
        public const string Command_DeleteSMSUId = "DATA DELETE SMS UID={0}";
        /// <summary>
        /// Four placeholders; a bool passed for RETRY or OVERWRITE comes out as "True" or "False",
        /// since string.Format uses Boolean.ToString.
        /// </summary>
        public const string Command_EnrollFP = "ENROLL_FP PIN={0}\tFID={1}\tRETRY={2}\tOVERWRITE={3}";
        /// <summary>
        /// Two values separated only by a tab, with no key names, so their order alone tells them
        /// apart.
        /// </summary>
        public const string Command_PutFile = "PutFile {0}\t{1}";
        /// <summary>
        /// Listed under the short name "ReloadOptions" in both command lists.
        /// </summary>
        public const string Command_ReloadOptions = "RELOAD OPTIONS";
        /// <summary>
        /// Same text as Command_SetDeviceOption; string.Format(Command_SetDeviceOption, "DHCP", 1)
        /// gives "SET OPTION DHCP=1", and {0} takes an option name such as the keys of
        /// GetListDeviceOptions.
        /// </summary>
        public const string Command_SetIpAdress = "SET OPTION {0}={1}";
        public const string Command_SetDeviceOption = "SET OPTION {0}={1}";
        /// <summary>
        /// Same text as Command_UpdateUSERPIC; Size and Content are passed as separate arguments.
        /// </summary>
        public const string Command_SendUserPictToDevice = "DATA UPDATE USERPIC PIN={0}\tSize={1}\tContent={2}";
        /// <summary>
        /// Whatever the name suggests, the text is a DATA DELETE USERPIC line for one PIN.
        /// </summary>
        public const string Command_UserPicture = "DATA DELETE USERPIC PIN={0}";
        /// <summary>
        /// Deletes face data for one PIN only; it has no FID field, unlike Command_DeleteFinger.
        /// </summary>
        public const string Command_DeleteFace = "DATA DELETE FACE PIN={0}";
        /// <summary>
        /// Also reachable through the key "Unknown" in GetUpdateListCommands.
        /// </summary>
        public const string Command_Unknown = "UNKNOWN";
        /// <summary>
        /// Two placeholders, DID then NAME, separated by a tab.
        /// </summary>
        public const string Command_Department = "DATA UPDATE DEPT DID={0}\tNAME={1}";

        /// <summary>
        /// 上传用户人图片
        /// </summary>
        public const string Command_UploadUSERPIC = "DATA QUERY USERPIC PIN={0}";
        /// <summary>
        /// 下载用户信息（可根据该指令检查指定用户是否存在）
        /// </summary>
        public const string Command_QueryUSERINFO = "QUERY USERINFO PIN={0}";
        /// <summary>
        /// 下载所有用户信息
        /// </summary>
        public const string Command_QueryUSERINFOAll = "QUERY USERINFO";
        /// <summary>
        /// 增改某个用户的图片
        /// </summary>
        public const string Command_UpdateUSERPIC = "DATA UPDATE USERPIC PIN={0}\tSize={1}\tContent={2}";
        /// <summary>
        /// 增改工种名称
        /// </summary>
        public const string Command_UpdateWORKCODE = "DATA UPDATE WORKCODE Code={0}\tName={1}";
        /// <summary>
        /// 查询所有工种
        /// </summary>
        public const string Command_QueryWORKCODE = "DATA QUERY WORKCODE";
        /// <summary>
        /// 删除所有工种
        /// </summary>
        public const string Command_DeleteAllWorkCode = "DATA DELETE WORKCODE";
        /// <summary>
        /// 删除工种
        /// </summary>
        public const string Command_DeleteWORKCODEId = "DATA DELETE WORKCODE CODE={0}";

        /// <summary>
        ///  添加或修改工种
        /// </summary>
        public const string Command_UpdateJOBCODEGROUP = "DATA UPDATE JOBCODEGROUP ID={0}\tName={1}\tEnable={2}";
        /// <summary>
        ///  添加或修改员工工种
        /// </summary>
        public const string Command_UpdateJOBCODE = "DATA UPDATE JOBCODE Number={0}\tName={1}\tJobCodeGroupId={2}";
        /// <summary>
        /// 删除工种
        /// </summary>
        public const string Command_DeleteJOBCODEGROUP = "DATA DELETE JOBCODEGROUP ID={0}";
        /// <summary>
        /// 删除员工工种
        /// </summary>
        public const string Command_DeleteJOBCODE = "DATA DELETE JOBCODE Number={0}\tJobCodeGroupId={1}";
        /// <summary>
        /// 添加或修改计件工序
        /// </summary>
        public const string Command_UpdateTIPCODE = "DATA UPDATE TIPCODE ID={0}\tName={1}\tEnable={2}";


        /// <summary>
        /// 增改时段
        /// </summary>
        public const string Command_UpdateTIMEZONE = "DATA UPDATE TIMEZONE TZID={0}\tTIME={1}";
        /// <summary>
        /// 删除所有时段
        /// </summary>
        public const string Command_DeleteTIMEZONEAll = "DATA DELETE TIMEZONE";
        /// <summary>
        /// 删除时段
        /// </summary>
        public const string Command_DeleteTIMEZONE = "DATA DELETE TIMEZONE TZID={0}";

        /// <summary>
        /// ACCESS CONTROL 1 : GT
        /// </summary>
        public const string Command_AC_UNLOCK = "AC_UNLOCK";
        /// <summary>
        /// ACCESS CONTROL 2 : GT
        /// </summary>
        public const string Command_AC_UNALARM = "AC_UNALARM";
        /// <summary>
        /// 查询文件
        /// </summary>
        public const string Command_GetFile = "GetFile SourceFilePath";

        /// <summary>
        /// 获取需要被提交的参数列表,和参数的注释说明
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetListDeviceOptions()
        {
            // Keys are option names and values are descriptions. Some keys and values begin with
            // spaces and are stored that way, so a lookup must match them exactly.
            // "AutoAlarm1～AutoAlarm50" is a single key covering a range, not fifty entries. Per
            // the AutoPowerOff text, a time is Hours×256+Minutes, so 07:30 is 7×256+30 = 1822.
            return new Dictionary<string, string>
            {
                {"IPAddress","Device IP address"},
                {"NetMask","Device subnet mask"},
                {"GATEIPAddress"," Device gateway address"},
                {" VOLUME","Volume"},
                {"MAC"," Ethernet MAC address of the device, its C language format is: %02X:%02X:%02X:%02X:%02X:%02X"},
                {"CardKey","  Mifare card encrypted password"},
                {" DeviceID"," Device ID number"},
                {"LockOn"," LockOn duration"},
                {"AlarmAttLog"," Attendance record alarm"},
                {"AlarmReRec","  The shortest time interval between two repeated check-ins"},
                {"RS232BaudRate","  RS232/RS485 baud rate"},
                {"AutoPowerOff"," Automatic power-off time, with the format:Hours×256+Minutes The following time setting items all follow the above formats."},
                {"AutoPowerOn"," Automatic power-on time"},
                {"AutoPowerSuspend"," Automatic power-suspended time"},
                {"AutoAlarm1～AutoAlarm50","      50 automatic alarm time"},
                {"IdlePower"," Idle setting"},
                {"IdleMinute"," Idle time (in minutes)"},
                {"RS232On"," Rs232 ON or OFF"},
                {"RS485On"," Rs485 ON or OFF"},
                {"UnlockPerson"," The number of unlocking persons"},
                {"OnlyPINCard","  Read-only Mifare ID card"},
                {"HiSpeedNet"," Network speed"},
                {"Must1To1"," Only 1:1 fingerprint authentication is allowed"},
                {"ODD"," Unlock time, overdue will cause alarm on"},
                {"DSM"," AADelay"},
                {"DUHK"," Forced alarm help key is ON or OFF"},
                {"DU11"," 1:1 fingerprint authentication can cause forced alarm"},
                {"DU1N","  1:N fingerprint authentication can cause forced alarm"},
                {"DUPWD"," Password authentication can cause forced alarm"},
                {"DUAD"," The extended alarm time (in seconds) when the forced alarm is on"},
                {"LockPWRButton"," Power-off button lock"},
                {"SUN"," Whether sending out a message to other devices within the network, when the device starts up."},
                {"I1NFrom"," Setting 1: The starting user ID number of the N fingerprint authentication mode"},
                {"I1NTo"," Setting 1: The ending user ID number of the N fingerprint authentication mode"},
                {"I1H"," 1：H function is ON or OFF"},
                {"I1G"," 1：G function is ON or OFF"},
                {"KeyPadBeep"," Key pad beep is ON or OFF"},
                {"WorkCode"," WorkCode function is ON or OFF"},
                {"AAVOLUME"," Alarm volume"},
                {"DHCP"," DHCP function is ON or OFF"},
                {"EnableProxyServer"," HTTP proxy server is ON or OFF"},
                {"ProxyServerIP"," HTTP proxy server IP address"},
                {"ProxyServerPort"," HTTP proxy server port"},
                {"PrinterOn"," Printing mode is ON or OFF"},
                {"DefaultGroup"," Default group number"},
                {"GroupFpLimit"," Number limit of fingerprint in each group"},
                {"WIFI"," WiFi is ON"},
                {"wifidhcp"," DHCP function of WiFi is ON or OFF"},
                {"AmPmFormatFunOn"," AM/PM format is ON or OFF on the main interface"},
                {"AntiPassbackOn"," Anti-passback function is ON or OFF"},
                {"MasterSlaveOn"," Master-slave function is ON or OFF"},
                {"ImeFunOn"," T9 text input method is ON or OFF"},
                {"WebServerIP"," PUSH SDK Web server’s IP address"},
                {"WebServerPort"," PUSH SDK Web server port"},
                {"ApiPort"," DataAPI SDK port"},
                {"DelRecord"," The number of automatically deleted old attendance records when the attendance records are full"}
            };
        }

        /// <summary>
        /// 获取可用的指令列表
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetListCommands()
        {
            // Every value here is a complete command needing no arguments, except the two SET
            // OPTION entries that still carry {0} and {1} and the UPDATE_USERINFO entry that ends
            // with a space. The initializer calls Add, which throws ArgumentException on a
            // repeated key, so a new entry needs a fresh key, although values may repeat, as the
            // two SET OPTION lines do.
            return new Dictionary<string, string>
            {
                {"SetIpAdress","SET OPTION {0}={1}" },//SET OPTION { key }={ value }
                {"SetDeviceOption","SET OPTION {0}={1}" }, //SET OPTION { key }={ value }
                {Command_INFO,Command_INFO}, //INFO
                {Command_REBOOT,Command_REBOOT}, //REBOOT
                {"UPDATE_USERINFO",Command_UPDATE_USERINFO}, //UPDATE USERINFO [SN={SN}\tStartDate={StartDate}\tEndDATE={EndDate}]
                {"Check",Command_Check}, //CHECK
                {"ClearLog",Command_ClearLog}, //CLEAR LOG
                {"ClearData",Command_ClearData}, //CLEAR DATA
                {"ClearPHOTO",Command_ClearPHOTO}, //CLEAR PHOTO
                {"ClearAllUSERINFO",Command_ClearAllUSERINFO}, //CLEAR ALL USERINFO
                {"ClearAllBELL",Command_ClearAllBELL}, //CLEAR ALL BELL
                {"RESETALLFUNCKEYS",Command_RESETALLFUNCKEYS}, //RESET ALL FUNCKEYS
                {"RESETALLTIMEZONE",Command_RESETALLTIMEZONE}, //RESET ALL TIMEZONE
                {"DeleteFingerAllTemplates",Command_DeleteFingerAllTemplates}, //DATA DELETE FINGERTMP 
                {"DeleteSMS",Command_DeleteSMS}, //DATA DELETE SMS
                {"ReloadOptions",Command_ReloadOptions}, //RELOAD OPTIONS
                {"DeleteAllWorkCode",Command_DeleteAllWorkCode}, //DATA DELETE WORKCODE 
                {"DeleteTIMEZONEAll",Command_DeleteTIMEZONEAll},//DATA DELETE TIMEZONE 
                {Command_AC_UNLOCK,Command_AC_UNLOCK}, 
                {Command_AC_UNALARM,Command_AC_UNALARM}
            };
        }

        /// <summary>
        /// 获取设备端，返回设备上传功能服务返回可用的指令列表
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetUpdateListCommands()
        {
            // Contains every key of GetListCommands with the same value, plus the templates with
            // placeholders, which callers must format before use. Most keys are the constant name
            // without its Command_ prefix, while INFO, REBOOT, AC_UNLOCK and AC_UNALARM use the
            // command text itself as key. Keys are compared case sensitively, so "Check" and
            // "CHECK" would be different entries.
            return new Dictionary<string, string>
            {
                { Command_INFO,Command_INFO},
                { Command_REBOOT,Command_REBOOT},
                { "UPDATE_USERINFO",Command_UPDATE_USERINFO},
                { "Check",Command_Check},
                { "ClearLog",Command_ClearLog},
                { "ClearData",Command_ClearData},
                { "ClearPHOTO",Command_ClearPHOTO},
                { "ClearAllUSERINFO",Command_ClearAllUSERINFO},
                { "ClearAllBELL",Command_ClearAllBELL},
                { "RESETALLFUNCKEYS",Command_RESETALLFUNCKEYS},
                { "RESETALLTIMEZONE",Command_RESETALLTIMEZONE},
                { "UserInfo",Command_UserInfo},
                { "AddorModifyUserExtended",Command_AddorModifyUserExtended},
                { "FingerTmp",Command_FingerTmp},
                { "FaceTmp",Command_FaceTmp},
                { "BioDataTmp",Command_BioDataTmp},
                { "DeleteUser",Command_DeleteUser},
                { "DeleteFinger",Command_DeleteFinger},
                { "DeleteFingerUserAllTemplate",Command_DeleteFingerUserAllTemplate},
                { "DeleteFingerAllTemplates",Command_DeleteFingerAllTemplates},
                { "SendSMS",Command_SendSMS},
                { "SendUSERSMS",Command_SendUSERSMS},
                { "DeleteSMS",Command_DeleteSMS} ,
                { "DeleteSMSUId",Command_DeleteSMSUId},
                { "EnrollFP",Command_EnrollFP},
                { "PutFile",Command_PutFile},
                { "ReloadOptions",Command_ReloadOptions},
                { "SetIpAdress",Command_SetIpAdress},//SET OPTION { key }={ value }
                { "SetDeviceOption",Command_SetDeviceOption}, //SET OPTION { key }={ value }
                { "SendUserPictToDevice",Command_SendUserPictToDevice},
                { "UserPicture",Command_UserPicture}, //DATA DELETE USERPIC PIN={UserPIN}
                { "DeleteFace",Command_DeleteFace},
                { "Unknown",Command_Unknown}, //UNKNOWN
                { "Department",Command_Department},
                { "UploadUSERPIC",Command_UploadUSERPIC},
                { "QueryUSERINFO",Command_QueryUSERINFO},//QUERY USERINFO PIN={UserPIN}
                { "QueryUSERINFOAll",Command_QueryUSERINFOAll},//QUERY USERINFO
                { "UpdateUSERPIC",Command_UpdateUSERPIC},//DATA UPDATE USERPIC PIN={UserPIN}\tSize={size}\tContent={ImageData}
                { "UpdateWORKCODE",Command_UpdateWORKCODE},// DATA UPDATE WORKCODE Code={Id}\tName={Name}
                { "QueryWORKCODE",Command_QueryWORKCODE},// DATA QUERY WORKCODE
                { "DeleteAllWorkCode",Command_DeleteAllWorkCode},//DATA DELETE WORKCODE
                { "DeleteWORKCODEId",Command_DeleteWORKCODEId},// DATA DELETE WORKCODE CODE={Id}
                { "UpdateJOBCODEGROUP",Command_UpdateJOBCODEGROUP},//添加或修改工种
                { "UpdateJOBCODE" ,Command_UpdateJOBCODE},//添加或修改员工工种
                { "DeleteJOBCODEGROUP",Command_DeleteJOBCODEGROUP},//删除工种
                { "DeleteJOBCODE",Command_DeleteJOBCODE},//删除员工工种
                { "UpdateTIPCODE",Command_UpdateTIPCODE},//添加或修改计件工序
                { "UpdateTIMEZONE",Command_UpdateTIMEZONE},//DATA UPDATE TIMEZONE TZID={0}\tTIME={1}
                { "DeleteTIMEZONEAll",Command_DeleteTIMEZONEAll},//DATA DELETE TIMEZONE
                { "DeleteTIMEZONE",Command_DeleteTIMEZONE},//DATA DELETE TIMEZONE TZID={0}
                { Command_AC_UNLOCK,Command_AC_UNLOCK},//AC_UNLOCK 
                { Command_AC_UNALARM,Command_AC_UNALARM},//AC_UNALARM
                { "GetFile",Command_GetFile},//GetFile SourceFilePath
            };
        }

        /// <summary>
        /// Has two groups of codes: 0 to 25 plus 200 with one wording, and 128 to 144 plus 148 to
        /// 150 with another. Any other code, such as 26 or 146, has no entry, so the indexer throws
        /// KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        public static Dictionary<int, string> GetAttLogVerificationList()
        {
            // Each call builds the whole table again through Add calls.
            return new Dictionary<int, string>
            {
                {0,"Vein, face, fingerprint, card, or password (automatically identified)" },
                {1,"Fingerprint only " },
                {2,"User ID " },
                {3,"Password only " },
                {4,"Card only " },
                {5,"Fingerprint or password " },
                {6,"Fingerprint or card " },
                {7,"Card or password " },
                {8,"User ID and fingerprint " },
                {9,"Fingerprint and password " },
                {10,"Card and fingerprint " },
                {11,"Card and password " },
                {12,"Fingerprint, password, and card " },
                {13,"User ID, fingerprint, and password " },
                {14,"User ID and fingerprint, or card and fingerprint " },
                {15,"Face " },
                {16,"Face and fingerprint " },
                {17,"Face and password " },
                {18,"Face and card " },
                {19,"Face, fingerprint, and card " },
                {20,"Face, fingerprint, and password " },
                {21,"Finger vein" },
                {22,"Finger vein and password" },
                {23,"Finger vein and card " },
                {24,"Finger vein, password, and card " },
                {25,"Palm " },
                {200,"Other " },
                {128,"Finger | Badge | Password" },
                {129,"Finger" },
                {130,"PIN" },
                {131,"Password" },
                {132,"Badge" },
                {133,"Finger | Password" },
                {134,"Finger | Badge" },
                {135,"Badge | Password" },
                {136,"PIN & Fingerprint" },
                {137,"Finger & Password" },
                {138,"Badge & Finger" },
                {139,"Badge & Password" },
                {140,"Badge & Password & Finger" },
                {141,"PIN & Password & Finger" },
                {142,"PIN Finger | Badge Finger" },
                {143,"PIN | Badge" },
                {144," Non-validation PIN or Non-validation Badge or  Non-val PIN | Non-val Badge" },
                {148,"Face" },
                {149,"Face & Card" },
                {150,"Face & Pin" },
            };
        }

        /// <summary>
        /// Covers codes 0 to 5, 8 and 9; codes 6 and 7 have no entry, so looking up either with the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, string> GetAttlogStatusList()
        {
            // A new dictionary each call, so a caller that changes the returned table affects only
            // its own copy.
            return new Dictionary<int, string>
            {
                {0,"Clock In" } ,
                {1,"Clock out" },
                {2,"Out" },
                {3,"Return from an out" },
                {4,"Clock in for overtime" },
                {5,"Clock out for overtime" },
                {8,"Meal start" },
                {9,"Meal end" }
            };
        }

        /// <summary>
        /// Covers codes 0 to 32 without gaps; a code above 32 or below 0 has no description here.
        /// </summary>
        public static Dictionary<int, string> GetOPerlogOpTypeList()
        {
            // Built fresh on every call, like the other lookup tables.
            return new Dictionary<int, string>
            {
                {0,"Power ON Device"},
                {1,"Power OFF Device"},
                {2,"Fail Verification"},
                {3,"Generate an Alarm"},
                {4,"Enter Menu"},
                {5,"Modify Configuration"},
                {6,"Enroll FingerPrint"},
                {7,"Enroll Password"},
                {8,"Enroll HID Card"},
                {9,"Delete one User"},
                {10,"Delete FingerPrint"},
                {11,"Delete Password"},
                {12,"Delete RF Card"},
                {13,"Purge Data"},
                {14,"Create MF Card"},
                {15,"Enroll MF Card"},
                {16,"Register MF Card"},
                {17,"Delete MF Card"},
                {18,"Clean MF Card"},
                {19,"Copy Data to Card"},
                {20,"Copy C. D. to Device"},
                {21,"Set New Time"},
                {22,"Factory Setting"},
                {23,"Delete Att. Records"},
                {24,"Clean Admin. Privilege"},
                {25,"Modify Group Settings"},
                {26,"Modify User AC Settings"},
                {27,"Modify Time Zone"},
                {28,"Modify Unlock Settings"},
                {29,"Open Door Lock"},
                {30,"Enroll one User"},
                {31,"Modify FP Template"},
                {32,"Duress Alarm"}
            };
        }

        /// <summary>
        /// 发送指令服务器到设备端服务中执行
        /// </summary>
        /// <param name="devSN">设备编号</param>
        /// <param name="commands">命令内容</param>
        /// <returns></returns>
        public static int SendCommands(String devSN, String commands)
        {
            // One DeviceCmds record per call; devSN and commands are not checked here, so null or
            // empty values pass through to the database layer as given.
            SelsaVio.DBProcess.DeviceCmds deviceCmds = new SelsaVio.DBProcess.DeviceCmds();
            deviceCmds.DevSN = devSN;
            // The command text is stored as given, so any template must already be formatted with
            // string.Format.
            deviceCmds.Content = commands;
            // DateTime.Now is local time, so the commit time follows the server's clock and time
            // zone.
            deviceCmds.CommitTime = System.DateTime.Now;
            // GetCurrentDBName gets both the serial number and the command text to pick the
            // database name, and the int returned by OptDeviceCmds.Add goes back to the caller
            // unchanged.
            return SelsaVio.DBProcess.OptDeviceCmds.Add(SelsaVio.DBProcess.SqliteHelper.GetCurrentDBName(devSN, commands), deviceCmds);
        }
    }
}
