/*
 * Edits one row of the door table in a dialog. The constructor fills the device, group and
 * schedule drop-downs from queries, then reads the door row for the given id and copies each
 * column into its control; a zero id instead prepares a new door under the given group. Save turns
 * the controls back into one SQL statement, an insert or an update chosen by whether the id box
 * holds a positive number, and runs it through the T11 field. Save on success and Cancel both
 * dispose the form.
 */
using System;
using System.Windows.Forms;

namespace AccessControls
{
    public partial class Edit_Door : Form
    {
        /// <summary>
        /// Created with each form instance from an ini file name and the password held in
        /// GlobalCls; every read, id lookup and write in this form goes through this one object.
        /// </summary>
        MSlLib.MSlLib.T11_ T11 = new MSlLib.MSlLib.T11_("KEY_PLACEHOLDER_", true, BSDemo.GlobalCls.AccessPassword, "BioStarDB.ini", false);

        /// <summary>
        /// door_ID selects the row to load; Parent_ID is used only when door_ID converts to 0, to
        /// preselect the group of a new door.
        /// </summary>
        public Edit_Door(string door_ID, string Parent_ID)
        {
            // Controls must exist before the theme and the list fills below touch them.
            InitializeComponent();
            BSDemo.GlobalCls.SetFormThems(this);
            
            // The same Clocks query, limited to Clock_Type 8, feeds all four device pickers, so
            // the entrance reader, exit reader, relay and exit-button lists offer the same
            // terminals.
            string STR = "Select Clock_ID,Terminal_ID,Clock_Name From [Clocks]  where (Clock_Type=8)  Order By Clock_ID ";
            BSDemo.GlobalCls.listDataFill(ref cmb_Entry_Device_ID, STR, "Terminal_ID", "Clock_Name", "Clock_Name", true);
            BSDemo.GlobalCls.listDataFill(ref cmb_Exit_Device_ID, STR, "Terminal_ID", "Clock_Name", "Clock_Name", true);
            BSDemo.GlobalCls.listDataFill(ref cmb_Door_Relay_Id, STR, "Terminal_ID", "Clock_Name", "Clock_Name", true);
            BSDemo.GlobalCls.listDataFill(ref cmb_Exit_button_device_id, STR, "Terminal_ID", "Clock_Name", "Clock_Name", true);

            // Door groups feed the group picker, which is tied to the Parent_Id column on both
            // load and save.
            STR = "Select Door_Group_id,Group_name From [doorgroup]   Order By Door_Group_id ";
            BSDemo.GlobalCls.listDataFill(ref cmb_Group_Id, STR, "Door_Group_id", "Group_name", "Group_name", true);

            // Schedules fill only the dual-authentication schedule picker.
            STR = "Select Schedule_ID,NM From [Schedules]   Order By Schedule_ID ";
            BSDemo.GlobalCls.listDataFill(ref cmb_scheduleid_for_dualauthentication, STR, "Schedule_ID", "NM", "NM", true);



            // door_ID goes through IntAsStrF before it is placed in the WHERE clause, so the query
            // holds the converted form rather than the raw text.
            string OP = " where (Door_id=" + T11.IntAsStrF(door_ID) + " )";
            System.Data.DataTable DT = T11.OpenRecordSet("Select * From door " + OP);
            // If no row matches, the body never runs and the controls keep their designer
            // defaults; with several matches the last row's values win.
            foreach (System.Data.DataRow R in DT.Rows)
            {
                // Door_id passes through currAsStrF, the same conversion Save applies, so the box
                // holds text that Save can read back as a number.
                txt_Door_ID.Text = T11.currAsStrF(R["Door_id"]);
                txt_Door_Name.Text = T11.AsstringF(R["Door_name"]);
                txt_door_autoLock_Timeout.Text = T11.AsstringF(R["door_autoLock_Timeout"]);
                txt_Door_Sensor_ID.Text = T11.AsstringF(R["sensor_device_id"]);
                txt_relay_port.Text = T11.AsstringF(R["relay_port"]);
                
                // Each picker is positioned by the stored column value given as a string.
                BSDemo.GlobalCls.listDataLocate(ref cmb_Entry_Device_ID, T11.AsstringF(R["entry_device_id"]));

                BSDemo.GlobalCls.listDataLocate(ref cmb_Door_Relay_Id, T11.AsstringF(R["relay_device_id"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_Exit_Device_ID, T11.AsstringF(R["exit_device_id"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_Group_Id, T11.AsstringF(R["Parent_Id"]));

                txt_relay_port.Text = T11.AsstringF(R["relay_port"]);
                txt_sensor_port.Text = T11.AsstringF(R["sensor_port"]);
                txt_exit_button_port.Text = T11.AsstringF(R["exit_button_port"]);
                txt_timeout_dualauthentication.Text = T11.AsstringF(R["timeout_dualauthentication"]);
                txt_door_autoLock_Timeout.Text = T11.AsstringF(R["door_autoLock_Timeout"]);
                txt_door_heldOpen_Timeout.Text = T11.AsstringF(R["door_heldOpen_Timeout"]);
                ch_locked.Checked = T11.AsBooleanF(R["locked"]);
                txt_accessgroups_approval_dualauthentication.Text = T11.AsstringF(R["accessgroups_approval_dualauthentication"]);
                ch_Door_be_locked_After_auto_Locktimeout.Checked = T11.AsBooleanF(R["Door_be_locked_After_auto_Locktimeout"]);

                BSDemo.GlobalCls.listDataLocate(ref cmb_scheduleid_for_dualauthentication, T11.AsstringF(R["scheduleid_for_dualauthentication"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_Act_on_Lock_Door, T11.AsstringF(R["Act_on_Lock_Door"]));
                // The Dual_Auth_Device_Mode column is shown in the combo named
                // cmb_Dual_Auth_Device_Id, whose designer items run from 1 to 3.
                BSDemo.GlobalCls.listDataLocate(ref cmb_Dual_Auth_Device_Id, T11.AsstringF(R["Dual_Auth_Device_Mode"]));

                BSDemo.GlobalCls.listDataLocate(ref cmb_Exit_button_device_id, T11.AsstringF(R["Exit_button_device_id"]));
                // The switch-type, action, approver and flag combos hold fixed designer items
                // rather than query results, so the stored value is matched against those entries.
                BSDemo.GlobalCls.listDataLocate(ref cmb_sensor_Switch_type, T11.AsstringF(R["sensor_Switch_type"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_exit_button_Switch_type, T11.AsstringF(R["exit_button_Switch_type"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_Act_on_Lock_Door, T11.AsstringF(R["Act_on_Lock_Door"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_Act_on_UnLock_Door, T11.AsstringF(R["Act_on_UnLock_Door"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_Approver_dualauthentication, T11.AsstringF(R["Approver_dualauthentication"]));

                BSDemo.GlobalCls.listDataLocate(ref cmb_door_AlarmFlag, T11.AsstringF(R["door_AlarmFlag"]));
                BSDemo.GlobalCls.listDataLocate(ref cmb_valid_DoorFlag, T11.AsstringF(R["valid_DoorFlag"]));

                // status_code is the only combo value that Save writes back wrapped by QuotedStr.
                BSDemo.GlobalCls.listDataLocate(ref cmb_status_code, T11.AsstringF(R["status_code"]));

            }
            // Runs after the loop, so it overrides whatever was loaded. A door_ID converting to 0
            // marks a new door: the id box is set to "0" so Save later takes the insert path, and
            // the group picker starts at the caller's Parent_ID.
            if (T11.AscurrencyF(door_ID) == 0)
            {
                txt_Door_ID.Text = "0";
                BSDemo.GlobalCls.listDataLocate(ref cmb_Group_Id, Parent_ID);
            }
            
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // N is the id to write. An existing door keeps its loaded id; for 0, GetNextID
            // supplies a new Door_id from the door table, e.g. box shows 0, GetNextID returns 15,
            // and the row is inserted as 15.
            string N = T11.currAsStrF(txt_Door_ID.Text);
            if (T11.AscurrencyF(N) == 0) { N = T11.currAsStrF(T11.GetNextID("door", "Door_id", "")); }

            // Values are matched to the 27 columns by position only, so a new field must be added
            // at the same place in the column list, the value list and sql_edit. Text boxes
            // holding numbers go through currAsStrF, check boxes through BoolSQLStr, and combo
            // values are inserted unquoted except status_code, which QuotedStr wraps like the
            // name.
            string sql_w = "Insert Into  [door]([Door_id] , [Door_name] , [status_code] , [Parent_Id] , [entry_device_id] , [exit_device_id] , [relay_device_id] , [relay_port] , [sensor_device_id] , [sensor_port] , [sensor_Switch_type] , [Exit_button_device_id] , [exit_button_port] , [exit_button_Switch_type] , [Act_on_Lock_Door] , [Act_on_UnLock_Door] , [Door_be_locked_After_auto_Locktimeout] , [Dual_Auth_Device_Mode] , [scheduleid_for_dualauthentication] , [timeout_dualauthentication] , [Approver_dualauthentication] , [accessgroups_approval_dualauthentication] , [door_AlarmFlag] , [valid_DoorFlag] , [door_autoLock_Timeout] , [door_heldOpen_Timeout] , [locked]) Values (" + T11.AsstringF(N) + " ," + T11.QuotedStr(txt_Door_Name.Text) + " ," + T11.QuotedStr(BSDemo.GlobalCls.listDataSelectedValue(cmb_status_code)) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Group_Id) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Entry_Device_ID) + " ," + BSDemo.GlobalCls.listDataSelectedValue(cmb_Exit_Device_ID) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Door_Relay_Id) + " , " + T11.currAsStrF(txt_relay_port.Text) + " , " + T11.currAsStrF(txt_Door_Sensor_ID.Text) + " ," + T11.currAsStrF(txt_sensor_port.Text) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_sensor_Switch_type) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Exit_button_device_id) + " , " + T11.currAsStrF(txt_exit_button_port.Text) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_exit_button_Switch_type) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Act_on_Lock_Door) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Act_on_UnLock_Door) + " , " + T11.BoolSQLStr(ch_Door_be_locked_After_auto_Locktimeout.Checked) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Dual_Auth_Device_Id) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_scheduleid_for_dualauthentication) + " , " + T11.currAsStrF(txt_timeout_dualauthentication.Text) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Approver_dualauthentication) + " , " + T11.currAsStrF(txt_accessgroups_approval_dualauthentication.Text) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_door_AlarmFlag) + " , " + BSDemo.GlobalCls.listDataSelectedValue(cmb_valid_DoorFlag) + " , " + T11.currAsStrF(txt_door_autoLock_Timeout.Text) + " , " + T11.currAsStrF(txt_door_heldOpen_Timeout.Text) + " , " + T11.BoolSQLStr(ch_locked.Checked) + ")"; ;

            // Sets every column, Door_id included, on the row whose Door_id equals N; both
            // statements are built before the choice below, so both strings exist on every save.
            string sql_edit = " Update [door]"
                + "  Set "
                + " [door].[Door_id]=  " + T11.AsstringF(N) + ", [door].[Door_name]=  " + T11.QuotedStr(txt_Door_Name.Text) + ", [door].[status_code]=  " + T11.QuotedStr(BSDemo.GlobalCls.listDataSelectedValue(cmb_status_code)) + ",  "
                + " [door].[Parent_Id]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Group_Id) + ",  "
                + " [door].[entry_device_id]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Entry_Device_ID) + ",  "
                + " [door].[exit_device_id]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Exit_Device_ID) + ",  "
                + " [door].[relay_device_id]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Door_Relay_Id) + ",  "
                + " [door].[relay_port]=  " + T11.currAsStrF(txt_relay_port.Text) + ",  "
                + " [door].[sensor_device_id]=  " + T11.currAsStrF(txt_Door_Sensor_ID.Text) + ",  "
                + " [door].[sensor_port]=  " + T11.currAsStrF(txt_sensor_port.Text) + ",  "
                + " [door].[sensor_Switch_type]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_sensor_Switch_type) + ",  "
                + " [door].[Exit_button_device_id]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Exit_button_device_id) + ",  "
                + " [door].[exit_button_port]=  " + T11.currAsStrF(txt_exit_button_port.Text) + ",  "
                + " [door].[exit_button_Switch_type]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_exit_button_Switch_type) + ",  "
                + " [door].[Act_on_Lock_Door]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Act_on_Lock_Door) + ",  "
                + " [door].[Act_on_UnLock_Door]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Act_on_UnLock_Door) + ",  "
                + " [door].[Door_be_locked_After_auto_Locktimeout]=  " + T11.BoolSQLStr(ch_Door_be_locked_After_auto_Locktimeout.Checked) + ",  "
                + " [door].[Dual_Auth_Device_Mode]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Dual_Auth_Device_Id) + ",  "
                + " [door].[scheduleid_for_dualauthentication]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_scheduleid_for_dualauthentication) + ",  "
                + " [door].[timeout_dualauthentication]=  " + T11.currAsStrF(txt_timeout_dualauthentication.Text) + ",  "
                + " [door].[Approver_dualauthentication]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_Approver_dualauthentication) + ",  "
                + " [door].[accessgroups_approval_dualauthentication]=  " + T11.currAsStrF(txt_accessgroups_approval_dualauthentication.Text) + ",  "
                + " [door].[door_AlarmFlag]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_door_AlarmFlag) + ",  "
                + " [door].[valid_DoorFlag]=  " + BSDemo.GlobalCls.listDataSelectedValue(cmb_valid_DoorFlag) + ",  "
                + " [door].[door_autoLock_Timeout]=  " + T11.currAsStrF(txt_door_autoLock_Timeout.Text) + ",  "
                + " [door].[door_heldOpen_Timeout]=  " + T11.currAsStrF(txt_door_heldOpen_Timeout.Text) + ",  "
                + " [door].[locked]=  " + T11.BoolSQLStr(ch_locked.Checked)
                + " where  Door_id=" + T11.IntAsStrF(N);

            // The choice reads txt_Door_ID, not N: a positive loaded id updates, while 0 inserts
            // under the newly issued N. Example: loaded door 7 gives an update where Door_id=7; a
            // new door gives an insert.
            if (T11.Exec_S(T11.IIf((T11.AscurrencyF(txt_Door_ID.Text) > 0), sql_edit, sql_w)))
            {
                 // The form is disposed at once after success, so nothing after this may touch its
                 // controls; on failure it stays open with the entries intact.
                 MessageBox.Show("done"); this.Dispose();
            }
            else
            {
                MessageBox.Show("Error Saving Data");
            }
        }

        /// <summary>
        /// Hooked to the name box's TextChanged event in the designer file, so deleting this method
        /// requires removing that subscription too.
        /// </summary>
        private void txt_Door_Name_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the dialog without writing anything to the database.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Hooked to panel3's Paint event in the designer file; removing it requires removing that
        /// subscription as well.
        /// </summary>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
