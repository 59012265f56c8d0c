/*
 * Main first adds the database entry and sets server mode, and every later call names the database
 * only by DBName. SampleRows fills each sample table only when it is empty, so reruns add nothing.
 * DataRound links the serial, registers the terminal, queues an INFO command, prints what the
 * terminal would be handed, pushes two punches and reads today's punches back.
 */
using System;
using System.Windows.Forms;
using SelsaVio.Commu;
using SelsaVio.DBProcess;

namespace Example
{
    /// <summary>
    /// Does what a host program does: lists its MariaDB database (settings from the environment),
    /// turns server mode on and creates the schema; then runs a short data round, or opens the
    /// editor named on the command line: level ID, door ID or device.
    /// </summary>
    static class Program
    {
        const string DBName = "example";
        const string Serial = "EXAMPLE0001";

        static string Env(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        [STAThread]
        static void Main(string[] args)
        {
            // Each setting falls back to a local default when its environment variable is unset.
            // int.Parse throws if DB_PORT is not a number.
            SqliteHelper.CashedDBList.Add(new DBData
            {
                DBID = 1, DBName = DBName, ConnectionTypei = 4, dbtype = DBConnType.MySQL, DriverName = "MariaDB Unicode",
                SQL_ServerName = Env("DB_HOST", "127.0.0.1"), PortNo = int.Parse(Env("DB_PORT", "3307")),
                SQL_UserID = Env("DB_USER", "selsavio"), SQL_Password = Env("DB_PASSWORD", "selsavio"), SQL_DBNAme = Env("DB_NAME", "selsavio")
            });
            CommonClass.CommonClass.gConnRec.Iservermode = true;
            SqliteHelper.createserverDBOnlyADMSTables(DBName);
            SampleRows();

            // The second argument is the ID for the level and door editors; without one they open
            // with "0".
            string id = args.Length > 1 ? args[1] : "0";
            if (args.Length == 0)
                DataRound();
            else if (args[0] == "level")
                Application.Run(new AccessControls.Acceee_Level_Editor(id));
            else if (args[0] == "door")
                Application.Run(new AccessControls.Edit_Door(id, "0"));
            else if (args[0] == "device")
                Application.Run(new AccessControls.Device_Edit(null));
            else
                Console.WriteLine("usage: Example.exe [level ID | door ID | device]");
        }

        /// <summary>A terminal, a door group, a schedule, a door and an access level for the editors' lists.</summary>
        static void SampleRows()
        {
            // Each row pairs a table with the insert that fills it. Later rows refer to earlier
            // IDs: the door to door group 1 and entry device '1', and the level to door '1' and
            // schedule '1'.
            string[,] rows =
            {
                { "Clocks", "Insert Into Clocks(Clock_ID, Terminal_ID, Clock_Name, Clock_Type, Connection_Type, Config_ID, Settings, Autopoll, Terminal_Type, Parent_ID, parent_device_id, Clock_Serial) Values (1, '1', 'Main gate', 8, 2, 0, '', 0, 8, 0, 0, '" + Serial + "')" },
                { "doorgroup", "Insert Into doorgroup(Door_Group_id, Group_name, Group_depth, Parent_Id) Values (1, 'Main building', 0, 0)" },
                { "Schedules", "Insert Into Schedules(Schedule_ID, NM, DSCR, UseHoliday_id) Values (1, 'Office hours', '', 0)" },
                { "Door", "Insert Into Door(Door_id, Door_name, status_code, Parent_Id, entry_device_id, Door_be_locked_After_auto_Locktimeout, locked) Values (1, 'Front door', '1', 1, '1', 0, 0)" },
                { "ACess_Level", "Insert Into ACess_Level(Access_Level_ID, Access_Level_Name, DSCR, DEL, Door_IDs, Schedule_IDs) Values (1, 'Staff', 'All staff', 0, '1', '1')" }
            };
            // A table is filled only when DCount finds it empty, so a table that already has rows
            // of its own keeps them unchanged.
            for (int i = 0; i < rows.GetLength(0); i++)
                if (SqliteHelper.DCount(DBName, rows[i, 0]) == 0)
                    SqliteHelper.Excute_SQL(DBName, rows[i, 1]);
        }

        static void DataRound()
        {
            // Terminals are matched to this database by their serial (Default.ini names the database).
            CommonClass.CommonClass.serverRec.IsStanaloneServer = true;
            CommonClass.CommonClass.serverRec.ISSerialLimited = true;
            // The serial is linked only once, and QuotedStr doubles any quote in it.
            if (SqliteHelper.DCount(DBName, "ZKDeviceSerials", "Clock_Serial=" + CommonClass.T11.QuotedStr(Serial)) == 0)
                SqliteHelper.Excute_SQL(DBName, "Insert Into ZKDeviceSerials(DeviceId, DeviceName, Active, Clock_Serial) Values ('1', 'Main gate', 1, " + CommonClass.T11.QuotedStr(Serial) + ")");

            // A false result from AddNewDevice is reported as an earlier registration.
            Console.WriteLine("terminal " + Serial + (SqliteHelper.AddNewDevice(DBName, Serial) ? " registered" : " already registered"));
            Commands.SendCommands(Serial, Commands.Command_INFO);
            // SendOrder gives newline-separated text. The final newline is trimmed and the rest is
            // shown on one line joined by " | ".
            Console.WriteLine("the terminal is handed: " + OptDeviceCmds.SendOrder(DBName, Serial).TrimEnd('\n').Replace("\n", " | "));

            DateTime now = DateTime.Now;
            // Two newline-ended, tab-separated punch lines, for users 1001 and 1002, made two
            // minutes and one minute before now.
            OptAttLog.AttLogProcess(DBName, "1001\t" + now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss") + "\t0\t1\t0\n" +
                                            "1002\t" + now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss") + "\t1\t1\t0\n", Serial);
            // Today is both ends of the range, so near midnight a punch made minutes earlier can
            // fall on yesterday and not be listed.
            string today = now.ToString("yyyy-MM-dd");
            foreach (AttLog log in OptAttLog.GetAttlogByTime(DBName, today, today, "", Serial, false, false))
                Console.WriteLine("attendance: user " + log.PIN + " at " + log.AttTime.ToString("yyyy-MM-dd HH:mm:ss") + " status " + log.Status + " on " + log.DeviceID);
        }
    }
}
