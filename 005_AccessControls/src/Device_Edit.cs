/*
 * Lets a user edit or add a device row in the Clocks table. The constructor that takes a
 * ListViewItem fills the device-type list, then copies the item's columns 0 to 8 into the inputs,
 * looking up the group name and parent_device_id from Clocks. Save runs the other way: it gathers
 * the inputs into nine settingFields in that same column order and builds a settings string from
 * them. It then writes the row with UPDATE when that Clock_ID already exists in Clocks, or INSERT
 * otherwise. The form disposes itself on Cancel and after a successful save.
 */
using System;
using System.Windows.Forms;

using System.Reflection;


using System.Data.SQLite;
using System.Data.SqlClient;

using Suprema;
using MSlLib;
using MSlLib.MSlLib;




namespace AccessControls
{
    public partial class Device_Edit : Form
    {
        /// <summary>
        /// Per-form instance used for lookups, quoting and execution; the code also uses the
        /// separate instance on BSDemo.GlobalCls.T11, so both serve the same Clocks table.
        /// </summary>
        T11_ T11 = new T11_("LIBRARY_KEY_HERE", true, BSDemo.GlobalCls.AccessPassword, "BioStarDB.ini", false);

        /// <summary>
        /// Model Item 
        /// </summary>
        public ListViewItem pitem = null;

        public Device_Edit()
        {
            InitializeComponent();
            // The theme is applied only in this constructor; the ListViewItem constructor sets up
            // the form without this call.
            BSDemo.GlobalCls.SetFormThems(this);
        }

        public Device_Edit(ListViewItem item)
        {
            InitializeComponent();

            // Kept so callers can see which list row the form was opened for; a null item opens an
            // empty form for a new device.
            pitem = item;

        // Each entry has the form "<number>:<name>", where the number is the device-type enum
        // converted by AsIntegerF. On save, listDataSelectedValue reads the selection back for
        // settingFields[4] and Terminal_Type.
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOENTRY_PLUS).ToString() + ":BioEntry Plus");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOENTRY_W).ToString() + ":BioEntry W");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOLITE_NET).ToString() + ":BioLite Net");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.XPASS).ToString() + ":Xpass");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.XPASS_S2).ToString() + ":Xpass S2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.SECURE_IO_2).ToString() + ":Secure IO 2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.DOOR_MODULE_20).ToString() + ":Door module 20");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOSTATION_2).ToString() + ":BioStation 2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOSTATION_A2).ToString() + ":BioStation A2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.FACESTATION_2).ToString() + ":FaceStation 2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.IO_DEVICE).ToString() + ":IO device");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOSTATION_L2).ToString() + ":BioStation L2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOENTRY_W2).ToString() + ":BioEntry W2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.CORESTATION_40).ToString() + ":CoreStation40");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.OUTPUT_MODULE).ToString() + ":Output Module");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.INPUT_MODULE).ToString() + ":Inout Module");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOENTRY_P2).ToString() + ":BioEntry P2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOLITE_N2).ToString() + ":BioLite N2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.XPASS2).ToString() + ":XPass 2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.XPASS_S3).ToString() + ":XPass S3");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.BIOENTRY_R2).ToString() + ":BioEntry R2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.XPASS_D2).ToString() + ":XPass D2");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.DOOR_MODULE_21).ToString() + ":DoorModule 21");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.XPASS_D2_KEYPAD).ToString() + ":XPass D2 Keypad");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.FACELITE).ToString() + ":FaceLite");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.XPASS2_KEYPAD).ToString() + ":XPass 2 Keypad");
        cmb_deviceType.Items.Add(BSDemo.GlobalCls. T11.AsIntegerF( Suprema.BS2DeviceTypeEnum.UNKNOWN).ToString() + ":Unknown Device");
            // Column order here must match the settingFields order in btnSave_Click, because the
            // same nine positions are written back.
            if (item != null)
            {
                txt_Clock_ID.Text = item.SubItems[0].Text;
                txt_Terminal_ID.Text = item.SubItems[1].Text;
                txt_IPAdress.Text = item.SubItems[2].Text;
                txtPort.Text = item.SubItems[3].Text;
                // Selects the combo entry that matches the stored type text in column 4; the combo
                // has to be filled first, which the Add calls above do.
                BSDemo.GlobalCls.listDataLocate(ref cmb_deviceType, BSDemo.GlobalCls.T11.AsstringF(item.SubItems[4].Text));
                txt_ConnectionMode.Text = item.SubItems[5].Text;
                //------set master/slave  1:master 0:slave
                if (item.SubItems[2].Text.Contains("Master"))
                {
                    rbMaster.Checked = true;
                    rbSlave.Checked = false;
                }
                else if (item.SubItems[6].Text.Contains("1"))
                {
                    rbMaster.Checked = true;
                    rbSlave.Checked = false;
                }
                else if (item.SubItems[2].Text.Contains("Slave"))
                {
                    rbMaster.Checked = false;
                    rbSlave.Checked = true;
                }
                else if (item.SubItems[6].Text.Contains("0"))
                {
                    rbMaster.Checked = false;
                    rbSlave.Checked = true;
                }
                else
                {
                    rbMaster.Checked = true;
                    rbSlave.Checked = false;
                }
                // Builds "id:name", for example "5:Main", from column 7 plus that clock's
                // Clock_Name; btnSave_Click splits on ':' to recover the id, so the id must stay
                // before the first colon.
                txt_Parent_ID.Text = item.SubItems[7].Text+":"+ T11.AsstringF(T11.DLookup("Clocks", "Clock_Name", "clock_ID=" + item.SubItems[7].Text));
                txt_Clock_Name.Text = item.SubItems[8].Text;
                // Read from the stored Clocks row by Clock_ID rather than from the list item.
                txt_parent_device_id.Text = T11.AsstringF(T11.DLookup("Clocks", "parent_device_id", "clock_ID=" + T11.AsstringF(txt_Clock_ID.Text)));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disposing closes the form without writing anything.
            this.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string Clock_ID = (txt_Clock_ID.Text);
            // The "0" default is replaced at once by the text before the first ':' in the group
            // box, so an empty box gives an empty string, which later parses to 0.
            string _parentid = "0";
            string clock_settings = "";
            _parentid =  (txt_Parent_ID.Text.Split(':'))[0];
            string Terminal_ID = (txt_Terminal_ID.Text);
            // A Clock_ID that converts to zero marks a new device, so the next free Clock_ID in
            // Clocks is taken.
            if (BSDemo.GlobalCls.T11.AscurrencyF(Clock_ID) == 0)
            {
                Clock_ID = BSDemo.GlobalCls.T11.AsstringF(BSDemo.GlobalCls.T11.GetNextID("Clocks", "Clock_ID", ""));

                if (T11.AsIntegerF(Terminal_ID) == 0)
                {
                    // Only a new device whose Terminal_ID converts to zero reuses its new Clock_ID
                    // as the Terminal_ID; existing devices keep what was typed.
                    Terminal_ID = Clock_ID;
                }
            }

            string[] settingFields = new string[9];
            settingFields[0] = Clock_ID; //Clock id
            settingFields[1] = Terminal_ID;//TerminalID
            settingFields[2] = txt_IPAdress.Text;
            settingFields[3] = (txtPort.Text);
            settingFields[4] = (BSDemo.GlobalCls.listDataSelectedValue(cmb_deviceType));
            settingFields[5] = (txt_ConnectionMode.Text);
            if (rbMaster.Checked == true)
            {
                // When neither radio button is checked, settingFields[6] stays null.
                settingFields[6] = "1:Master";
            }
            if (rbSlave.Checked == true)
            {
                settingFields[6] = "0:Slave";
            }
            settingFields[7] = (_parentid);
            settingFields[8] = (txt_Clock_Name.Text);
            // Settings are built from the IDs written to the row, after a new Clock_ID is assigned
            // above. The element order of settingFields matches the list columns read in the
            // constructor.
            BSDemo.GlobalCls.getConnection(2, ref clock_settings, settingFields);

            long parentId;
            // TryParse leaves 0 on failure, so any non-numeric text in these boxes is written to
            // the database as 0 instead of stopping the save.
            long.TryParse(_parentid, out parentId);
            long terminalId;
            long.TryParse(Terminal_ID, out terminalId);
            long parentDeviceId;
            long.TryParse(txt_parent_device_id.Text, out parentDeviceId);
            long clockId;
            long.TryParse(Clock_ID, out clockId);
            long terminalType;
            // The selected combo value is parsed again here for the Terminal_Type column; text
            // that is not a plain number gives 0.
            long.TryParse(BSDemo.GlobalCls.listDataSelectedValue(cmb_deviceType), out terminalType);

            // Numeric values are put into the SQL as parsed longs, and text values go through
            // QuotedStr; the same values appear in both the insert and the update.
            string sql1 = "Insert Into   [Clocks]([Clock_ID] , [Terminal_ID] , [Clock_Name] , [Clock_Type] , [Connection_Type] ,[Config_ID] , [Settings] , [Autopoll] , [Parent_ID] , [parent_device_id] , [Terminal_Type]) " +
                                   "Values (" + clockId + " , " + terminalId + " ," + T11.QuotedStr(txt_Clock_Name.Text) + " ,8 ,2 ,0 , " + T11.QuotedStr(clock_settings) + " , 0 , " + parentId + " , " + parentDeviceId + " , " + terminalType + ") ";
            // The update also writes Clock_ID = clockId, which is the value in its WHERE clause,
            // so the key itself does not change.
            string sql2 = "UPDATE Clocks " +
                           "SET [Clock_ID] = " + clockId + "" +
                               ",Terminal_ID = " + terminalId + "" +
                               ",Terminal_Type=" + terminalType + "" +
                               " ,Clock_Name = " + T11.QuotedStr(txt_Clock_Name.Text) + "" +
                               ", Clock_Type = 8" +
                               ",Connection_Type =2" +
                               ", Settings = " + T11.QuotedStr(clock_settings) + "" +
                               ", Autopoll = 0 " +
                               ", Parent_ID=" + parentId + "" +
                               ",parent_device_id=" + parentDeviceId + "" +
                            " Where [Clock_ID] = " + clockId;

            // Update when a Clocks row with this Clock_ID exists, else insert.
            decimal storedClockId = T11.AscurrencyF(T11.DLookup("Clocks", "Clock_ID", "Clock_ID=" + clockId));
            // A stored Clock_ID above zero means the row exists, so the update runs.
            if (storedClockId > 0)
            {
                if (BSDemo.GlobalCls.T11.Exec_S(sql2))
                {
                    MessageBox.Show("done");
                    // The form is closed only when the write succeeds, so after an error the
                    // user's entries stay in place for another try.
                    this.Dispose();
                }
                else
                {
                    MessageBox.Show("Error Saving Data");
                }
            }
            else
            {
                // In this branch storedClockId is not above zero, so IIf picks sql1 and the insert
                // runs.
                if (T11.Exec_S(T11.IIf(storedClockId > 0, sql2, sql1)))
                {
                    MessageBox.Show("done");
                    this.Dispose();
                }
                else
                {
                    MessageBox.Show("Error Saving Data");
                }
            }

        }
    }
}
