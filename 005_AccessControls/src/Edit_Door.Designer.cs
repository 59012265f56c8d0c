namespace AccessControls
{
    partial class Edit_Door
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txt_door_autoLock_Timeout = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Door_ID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmb_status_code = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.ch_locked = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmb_sensor_Switch_type = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_sensor_port = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_Door_Sensor_ID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmb_exit_button_Switch_type = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_exit_button_port = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmb_Exit_button_device_id = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txt_accessgroups_approval_dualauthentication = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb_Approver_dualauthentication = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_timeout_dualauthentication = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmb_scheduleid_for_dualauthentication = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmb_Dual_Auth_Device_Id = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_door_heldOpen_Timeout = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmb_valid_DoorFlag = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmb_door_AlarmFlag = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.ch_Door_be_locked_After_auto_Locktimeout = new System.Windows.Forms.CheckBox();
            this.cmb_Act_on_UnLock_Door = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmb_Act_on_Lock_Door = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_relay_port = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Exit_Device_ID = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Door_Name = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_Group_Id = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_Door_Relay_Id = new System.Windows.Forms.ComboBox();
            this.cmb_Entry_Device_ID = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(14, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(12, 478);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(767, 33);
            this.panel3.TabIndex = 6;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(689, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txt_door_autoLock_Timeout
            // 
            this.txt_door_autoLock_Timeout.Location = new System.Drawing.Point(119, 161);
            this.txt_door_autoLock_Timeout.Name = "txt_door_autoLock_Timeout";
            this.txt_door_autoLock_Timeout.Size = new System.Drawing.Size(120, 20);
            this.txt_door_autoLock_Timeout.TabIndex = 104;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "Autolock TimeOut (s)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 97;
            this.label6.Text = "Door ReLay :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 95;
            this.label4.Text = "Entrance Reader :";
            // 
            // txt_Door_ID
            // 
            this.txt_Door_ID.Enabled = false;
            this.txt_Door_ID.Location = new System.Drawing.Point(115, 19);
            this.txt_Door_ID.Name = "txt_Door_ID";
            this.txt_Door_ID.Size = new System.Drawing.Size(120, 20);
            this.txt_Door_ID.TabIndex = 94;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 93;
            this.label5.Text = "Door_ID";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(181, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(92, 17);
            this.label22.TabIndex = 40;
            this.label22.Text = "Door  Editor";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmb_status_code);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.ch_locked);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.txt_door_heldOpen_Timeout);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.cmb_valid_DoorFlag);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.cmb_door_AlarmFlag);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.ch_Door_be_locked_After_auto_Locktimeout);
            this.panel2.Controls.Add(this.cmb_Act_on_UnLock_Door);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.cmb_Act_on_Lock_Door);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.txt_relay_port);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmb_Exit_Device_ID);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txt_Door_Name);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cmb_Group_Id);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.cmb_Door_Relay_Id);
            this.panel2.Controls.Add(this.cmb_Entry_Device_ID);
            this.panel2.Controls.Add(this.txt_door_autoLock_Timeout);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txt_Door_ID);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(12, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(767, 406);
            this.panel2.TabIndex = 5;
            // 
            // cmb_status_code
            // 
            this.cmb_status_code.FormattingEnabled = true;
            this.cmb_status_code.Items.AddRange(new object[] {
            "0: unkown",
            "1: opened",
            "2:unlocked",
            "3:heldOpened",
            "4:unlockFlags",
            "5:lockFlags",
            "6:alarmFlags"});
            this.cmb_status_code.Location = new System.Drawing.Point(585, 43);
            this.cmb_status_code.Name = "cmb_status_code";
            this.cmb_status_code.Size = new System.Drawing.Size(121, 21);
            this.cmb_status_code.TabIndex = 156;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(526, 45);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 13);
            this.label27.TabIndex = 155;
            this.label27.Text = "Status : ";
            // 
            // ch_locked
            // 
            this.ch_locked.AutoSize = true;
            this.ch_locked.Location = new System.Drawing.Point(267, 131);
            this.ch_locked.Name = "ch_locked";
            this.ch_locked.Size = new System.Drawing.Size(62, 17);
            this.ch_locked.TabIndex = 153;
            this.ch_locked.Text = "Locked";
            this.ch_locked.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.cmb_sensor_Switch_type);
            this.panel6.Controls.Add(this.label13);
            this.panel6.Controls.Add(this.txt_sensor_port);
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.txt_Door_Sensor_ID);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Location = new System.Drawing.Point(14, 215);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(736, 46);
            this.panel6.TabIndex = 152;
            // 
            // cmb_sensor_Switch_type
            // 
            this.cmb_sensor_Switch_type.FormattingEnabled = true;
            this.cmb_sensor_Switch_type.Items.AddRange(new object[] {
            "0: normally open",
            "1: normally closed"});
            this.cmb_sensor_Switch_type.Location = new System.Drawing.Point(589, 14);
            this.cmb_sensor_Switch_type.Name = "cmb_sensor_Switch_type";
            this.cmb_sensor_Switch_type.Size = new System.Drawing.Size(121, 21);
            this.cmb_sensor_Switch_type.TabIndex = 129;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(478, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 13);
            this.label13.TabIndex = 128;
            this.label13.Text = "sensor_Switch_type:";
            // 
            // txt_sensor_port
            // 
            this.txt_sensor_port.Location = new System.Drawing.Point(351, 11);
            this.txt_sensor_port.Name = "txt_sensor_port";
            this.txt_sensor_port.Size = new System.Drawing.Size(120, 20);
            this.txt_sensor_port.TabIndex = 127;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(236, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 126;
            this.label12.Text = "Door Sensor Port:";
            // 
            // txt_Door_Sensor_ID
            // 
            this.txt_Door_Sensor_ID.Location = new System.Drawing.Point(106, 11);
            this.txt_Door_Sensor_ID.Name = "txt_Door_Sensor_ID";
            this.txt_Door_Sensor_ID.Size = new System.Drawing.Size(120, 20);
            this.txt_Door_Sensor_ID.TabIndex = 125;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 124;
            this.label8.Text = "Door Sensor Id :";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.cmb_exit_button_Switch_type);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.txt_exit_button_port);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.cmb_Exit_button_device_id);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Location = new System.Drawing.Point(14, 267);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(736, 46);
            this.panel5.TabIndex = 151;
            // 
            // cmb_exit_button_Switch_type
            // 
            this.cmb_exit_button_Switch_type.FormattingEnabled = true;
            this.cmb_exit_button_Switch_type.Items.AddRange(new object[] {
            "0: normally open",
            "1: normally closed"});
            this.cmb_exit_button_Switch_type.Location = new System.Drawing.Point(572, 20);
            this.cmb_exit_button_Switch_type.Name = "cmb_exit_button_Switch_type";
            this.cmb_exit_button_Switch_type.Size = new System.Drawing.Size(121, 21);
            this.cmb_exit_button_Switch_type.TabIndex = 136;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(461, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 13);
            this.label16.TabIndex = 135;
            this.label16.Text = "Switch_type:";
            // 
            // txt_exit_button_port
            // 
            this.txt_exit_button_port.Location = new System.Drawing.Point(336, 19);
            this.txt_exit_button_port.Name = "txt_exit_button_port";
            this.txt_exit_button_port.Size = new System.Drawing.Size(120, 20);
            this.txt_exit_button_port.TabIndex = 134;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(271, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 133;
            this.label15.Text = "Port :";
            // 
            // cmb_Exit_button_device_id
            // 
            this.cmb_Exit_button_device_id.FormattingEnabled = true;
            this.cmb_Exit_button_device_id.Location = new System.Drawing.Point(89, 16);
            this.cmb_Exit_button_device_id.Name = "cmb_Exit_button_device_id";
            this.cmb_Exit_button_device_id.Size = new System.Drawing.Size(121, 21);
            this.cmb_Exit_button_device_id.TabIndex = 132;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 131;
            this.label14.Text = "Device id :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 130;
            this.label7.Text = "Exit Button:";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txt_accessgroups_approval_dualauthentication);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.cmb_Approver_dualauthentication);
            this.panel4.Controls.Add(this.label23);
            this.panel4.Controls.Add(this.txt_timeout_dualauthentication);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.cmb_scheduleid_for_dualauthentication);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.cmb_Dual_Auth_Device_Id);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new System.Drawing.Point(14, 319);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(736, 76);
            this.panel4.TabIndex = 150;
            // 
            // txt_accessgroups_approval_dualauthentication
            // 
            this.txt_accessgroups_approval_dualauthentication.Location = new System.Drawing.Point(375, 51);
            this.txt_accessgroups_approval_dualauthentication.Name = "txt_accessgroups_approval_dualauthentication";
            this.txt_accessgroups_approval_dualauthentication.Size = new System.Drawing.Size(120, 20);
            this.txt_accessgroups_approval_dualauthentication.TabIndex = 154;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(273, 54);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 13);
            this.label24.TabIndex = 153;
            this.label24.Text = "access group IdS: ";
            // 
            // cmb_Approver_dualauthentication
            // 
            this.cmb_Approver_dualauthentication.FormattingEnabled = true;
            this.cmb_Approver_dualauthentication.Items.AddRange(new object[] {
            "0: Not required(default)",
            "1: Second user"});
            this.cmb_Approver_dualauthentication.Location = new System.Drawing.Point(104, 48);
            this.cmb_Approver_dualauthentication.Name = "cmb_Approver_dualauthentication";
            this.cmb_Approver_dualauthentication.Size = new System.Drawing.Size(121, 21);
            this.cmb_Approver_dualauthentication.TabIndex = 152;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(86, 13);
            this.label23.TabIndex = 151;
            this.label23.Text = "Approver Mode :";
            // 
            // txt_timeout_dualauthentication
            // 
            this.txt_timeout_dualauthentication.Location = new System.Drawing.Point(601, 19);
            this.txt_timeout_dualauthentication.Name = "txt_timeout_dualauthentication";
            this.txt_timeout_dualauthentication.Size = new System.Drawing.Size(120, 20);
            this.txt_timeout_dualauthentication.TabIndex = 150;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(515, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(50, 13);
            this.label21.TabIndex = 149;
            this.label21.Text = "time out :";
            // 
            // cmb_scheduleid_for_dualauthentication
            // 
            this.cmb_scheduleid_for_dualauthentication.FormattingEnabled = true;
            this.cmb_scheduleid_for_dualauthentication.Location = new System.Drawing.Point(375, 16);
            this.cmb_scheduleid_for_dualauthentication.Name = "cmb_scheduleid_for_dualauthentication";
            this.cmb_scheduleid_for_dualauthentication.Size = new System.Drawing.Size(121, 21);
            this.cmb_scheduleid_for_dualauthentication.TabIndex = 148;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(304, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 13);
            this.label20.TabIndex = 147;
            this.label20.Text = "Schedule id :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(55, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 13);
            this.label19.TabIndex = 146;
            this.label19.Text = "Mode :";
            // 
            // cmb_Dual_Auth_Device_Id
            // 
            this.cmb_Dual_Auth_Device_Id.FormattingEnabled = true;
            this.cmb_Dual_Auth_Device_Id.Items.AddRange(new object[] {
            "1: Entrance Only(default)",
            "2: Exit Only",
            "3: Both"});
            this.cmb_Dual_Auth_Device_Id.Location = new System.Drawing.Point(104, 21);
            this.cmb_Dual_Auth_Device_Id.Name = "cmb_Dual_Auth_Device_Id";
            this.cmb_Dual_Auth_Device_Id.Size = new System.Drawing.Size(121, 21);
            this.cmb_Dual_Auth_Device_Id.TabIndex = 145;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 13);
            this.label2.TabIndex = 144;
            this.label2.Text = "Dual Authentication Device";
            // 
            // txt_door_heldOpen_Timeout
            // 
            this.txt_door_heldOpen_Timeout.Location = new System.Drawing.Point(385, 158);
            this.txt_door_heldOpen_Timeout.Name = "txt_door_heldOpen_Timeout";
            this.txt_door_heldOpen_Timeout.Size = new System.Drawing.Size(120, 20);
            this.txt_door_heldOpen_Timeout.TabIndex = 149;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(264, 163);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(115, 13);
            this.label26.TabIndex = 148;
            this.label26.Text = "Held Open TimeOut (s)";
            // 
            // cmb_valid_DoorFlag
            // 
            this.cmb_valid_DoorFlag.FormattingEnabled = true;
            this.cmb_valid_DoorFlag.Items.AddRange(new object[] {
            "0:NONE ",
            "1:SCHEDULE",
            "2:EMERGENCY",
            "4:OPERATOR"});
            this.cmb_valid_DoorFlag.Location = new System.Drawing.Point(384, 188);
            this.cmb_valid_DoorFlag.Name = "cmb_valid_DoorFlag";
            this.cmb_valid_DoorFlag.Size = new System.Drawing.Size(121, 21);
            this.cmb_valid_DoorFlag.TabIndex = 147;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(293, 194);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(87, 13);
            this.label28.TabIndex = 146;
            this.label28.Text = "Doors Valid Flag:";
            // 
            // cmb_door_AlarmFlag
            // 
            this.cmb_door_AlarmFlag.FormattingEnabled = true;
            this.cmb_door_AlarmFlag.Items.AddRange(new object[] {
            "0:NONE ",
            "1:FORCED_OPEN",
            "2:HELD_OPEN",
            "4:APB"});
            this.cmb_door_AlarmFlag.Location = new System.Drawing.Point(120, 188);
            this.cmb_door_AlarmFlag.Name = "cmb_door_AlarmFlag";
            this.cmb_door_AlarmFlag.Size = new System.Drawing.Size(121, 21);
            this.cmb_door_AlarmFlag.TabIndex = 145;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(29, 194);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 13);
            this.label25.TabIndex = 144;
            this.label25.Text = "Doors Alarm Flag:";
            // 
            // ch_Door_be_locked_After_auto_Locktimeout
            // 
            this.ch_Door_be_locked_After_auto_Locktimeout.AutoSize = true;
            this.ch_Door_be_locked_After_auto_Locktimeout.Location = new System.Drawing.Point(14, 133);
            this.ch_Door_be_locked_After_auto_Locktimeout.Name = "ch_Door_be_locked_After_auto_Locktimeout";
            this.ch_Door_be_locked_After_auto_Locktimeout.Size = new System.Drawing.Size(227, 17);
            this.ch_Door_be_locked_After_auto_Locktimeout.TabIndex = 134;
            this.ch_Door_be_locked_After_auto_Locktimeout.Text = "Door_be_locked_After_auto_Lock timeout";
            this.ch_Door_be_locked_After_auto_Locktimeout.UseVisualStyleBackColor = true;
            // 
            // cmb_Act_on_UnLock_Door
            // 
            this.cmb_Act_on_UnLock_Door.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Act_on_UnLock_Door.FormattingEnabled = true;
            this.cmb_Act_on_UnLock_Door.Items.AddRange(new object[] {
            "0: None(default)",
            "1: Schedule",
            "2: Emergency",
            "4: Operator"});
            this.cmb_Act_on_UnLock_Door.Location = new System.Drawing.Point(361, 104);
            this.cmb_Act_on_UnLock_Door.Name = "cmb_Act_on_UnLock_Door";
            this.cmb_Act_on_UnLock_Door.Size = new System.Drawing.Size(121, 21);
            this.cmb_Act_on_UnLock_Door.TabIndex = 133;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(238, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(117, 13);
            this.label17.TabIndex = 132;
            this.label17.Text = "Act_on_UnLock_Door:";
            // 
            // cmb_Act_on_Lock_Door
            // 
            this.cmb_Act_on_Lock_Door.FormattingEnabled = true;
            this.cmb_Act_on_Lock_Door.Items.AddRange(new object[] {
            "0: None(default)",
            "1: Schedule",
            "2: Emergency",
            "4: Operator"});
            this.cmb_Act_on_Lock_Door.Location = new System.Drawing.Point(116, 104);
            this.cmb_Act_on_Lock_Door.Name = "cmb_Act_on_Lock_Door";
            this.cmb_Act_on_Lock_Door.Size = new System.Drawing.Size(121, 21);
            this.cmb_Act_on_Lock_Door.TabIndex = 131;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 107);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(106, 13);
            this.label18.TabIndex = 130;
            this.label18.Text = "Act_on_Lock_Door :";
            // 
            // txt_relay_port
            // 
            this.txt_relay_port.Location = new System.Drawing.Point(362, 72);
            this.txt_relay_port.Name = "txt_relay_port";
            this.txt_relay_port.Size = new System.Drawing.Size(120, 20);
            this.txt_relay_port.TabIndex = 119;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(276, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 118;
            this.label3.Text = "Relay Port :";
            // 
            // cmb_Exit_Device_ID
            // 
            this.cmb_Exit_Device_ID.FormattingEnabled = true;
            this.cmb_Exit_Device_ID.Location = new System.Drawing.Point(362, 45);
            this.cmb_Exit_Device_ID.Name = "cmb_Exit_Device_ID";
            this.cmb_Exit_Device_ID.Size = new System.Drawing.Size(121, 21);
            this.cmb_Exit_Device_ID.TabIndex = 117;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(262, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 116;
            this.label11.Text = "Exit Reader :";
            // 
            // txt_Door_Name
            // 
            this.txt_Door_Name.Location = new System.Drawing.Point(362, 19);
            this.txt_Door_Name.Name = "txt_Door_Name";
            this.txt_Door_Name.Size = new System.Drawing.Size(120, 20);
            this.txt_Door_Name.TabIndex = 115;
            this.txt_Door_Name.TextChanged += new System.EventHandler(this.txt_Door_Name_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(282, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 114;
            this.label10.Text = "Door_Name:";
            // 
            // cmb_Group_Id
            // 
            this.cmb_Group_Id.FormattingEnabled = true;
            this.cmb_Group_Id.Location = new System.Drawing.Point(585, 16);
            this.cmb_Group_Id.Name = "cmb_Group_Id";
            this.cmb_Group_Id.Size = new System.Drawing.Size(121, 21);
            this.cmb_Group_Id.TabIndex = 113;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(510, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 13);
            this.label9.TabIndex = 112;
            this.label9.Text = "Group _ID :";
            // 
            // cmb_Door_Relay_Id
            // 
            this.cmb_Door_Relay_Id.FormattingEnabled = true;
            this.cmb_Door_Relay_Id.Location = new System.Drawing.Point(116, 70);
            this.cmb_Door_Relay_Id.Name = "cmb_Door_Relay_Id";
            this.cmb_Door_Relay_Id.Size = new System.Drawing.Size(121, 21);
            this.cmb_Door_Relay_Id.TabIndex = 108;
            // 
            // cmb_Entry_Device_ID
            // 
            this.cmb_Entry_Device_ID.FormattingEnabled = true;
            this.cmb_Entry_Device_ID.Location = new System.Drawing.Point(116, 45);
            this.cmb_Entry_Device_ID.Name = "cmb_Entry_Device_ID";
            this.cmb_Entry_Device_ID.Size = new System.Drawing.Size(121, 21);
            this.cmb_Entry_Device_ID.TabIndex = 107;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label22);
            this.panel1.Location = new System.Drawing.Point(15, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 38);
            this.panel1.TabIndex = 4;
            // 
            // Edit_Door
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 518);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Edit_Door";
            this.Text = "Edit_Door";
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.TextBox txt_door_autoLock_Timeout;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Door_ID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmb_Door_Relay_Id;
        private System.Windows.Forms.ComboBox cmb_Entry_Device_ID;

        private System.Windows.Forms.ComboBox cmb_Group_Id;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Door_Name;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmb_Exit_Device_ID;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_relay_port;
        private System.Windows.Forms.Label label3;


        private System.Windows.Forms.ComboBox cmb_Act_on_UnLock_Door;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmb_Act_on_Lock_Door;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox ch_Door_be_locked_After_auto_Locktimeout;


        private System.Windows.Forms.ComboBox cmb_valid_DoorFlag;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmb_door_AlarmFlag;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt_door_heldOpen_Timeout;
        private System.Windows.Forms.Label label26;


        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txt_accessgroups_approval_dualauthentication;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmb_Approver_dualauthentication;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txt_timeout_dualauthentication;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmb_scheduleid_for_dualauthentication;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmb_Dual_Auth_Device_Id;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox cmb_exit_button_Switch_type;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_exit_button_port;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmb_Exit_button_device_id;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_sensor_Switch_type;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_sensor_port;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_Door_Sensor_ID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ch_locked;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmb_status_code;
    }
}
