namespace AccessControls
{
    partial class Device_Edit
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_parent_device_id = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rbSlave = new System.Windows.Forms.RadioButton();
            this.rbMaster = new System.Windows.Forms.RadioButton();
            this.txt_ConnectionMode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_IPAdress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Parent_ID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Clock_Name = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Terminal_ID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Clock_ID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmb_deviceType = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label22);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(526, 38);
            this.panel1.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(181, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(98, 17);
            this.label22.TabIndex = 40;
            this.label22.Text = "Device Editor";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmb_deviceType);
            this.panel2.Controls.Add(this.txt_parent_device_id);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.rbSlave);
            this.panel2.Controls.Add(this.rbMaster);
            this.panel2.Controls.Add(this.txt_ConnectionMode);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtPort);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txt_IPAdress);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.txt_Parent_ID);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txt_Clock_Name);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txt_Terminal_ID);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txt_Clock_ID);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(12, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(526, 210);
            this.panel2.TabIndex = 2;
            // 
            // txt_parent_device_id
            // 
            this.txt_parent_device_id.Location = new System.Drawing.Point(381, 145);
            this.txt_parent_device_id.Name = "txt_parent_device_id";
            this.txt_parent_device_id.Size = new System.Drawing.Size(110, 20);
            this.txt_parent_device_id.TabIndex = 112;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(278, 148);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 13);
            this.label9.TabIndex = 111;
            this.label9.Text = "parent_device_id :";
            // 
            // rbSlave
            // 
            this.rbSlave.AutoSize = true;
            this.rbSlave.Location = new System.Drawing.Point(161, 146);
            this.rbSlave.Name = "rbSlave";
            this.rbSlave.Size = new System.Drawing.Size(52, 17);
            this.rbSlave.TabIndex = 110;
            this.rbSlave.TabStop = true;
            this.rbSlave.Text = "Slave";
            this.rbSlave.UseVisualStyleBackColor = true;
            // 
            // rbMaster
            // 
            this.rbMaster.AutoSize = true;
            this.rbMaster.Location = new System.Drawing.Point(61, 146);
            this.rbMaster.Name = "rbMaster";
            this.rbMaster.Size = new System.Drawing.Size(57, 17);
            this.rbMaster.TabIndex = 109;
            this.rbMaster.TabStop = true;
            this.rbMaster.Text = "Master";
            this.rbMaster.UseVisualStyleBackColor = true;
            // 
            // txt_ConnectionMode
            // 
            this.txt_ConnectionMode.Location = new System.Drawing.Point(381, 116);
            this.txt_ConnectionMode.Name = "txt_ConnectionMode";
            this.txt_ConnectionMode.Size = new System.Drawing.Size(110, 20);
            this.txt_ConnectionMode.TabIndex = 108;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 107;
            this.label3.Text = "Connection Mode :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(333, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "Type  :";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(381, 64);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(110, 20);
            this.txtPort.TabIndex = 104;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(324, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "Port No :";
            // 
            // txt_IPAdress
            // 
            this.txt_IPAdress.Location = new System.Drawing.Point(381, 28);
            this.txt_IPAdress.Name = "txt_IPAdress";
            this.txt_IPAdress.Size = new System.Drawing.Size(110, 20);
            this.txt_IPAdress.TabIndex = 102;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(312, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 101;
            this.label8.Text = "IP Adrress :";
            // 
            // txt_Parent_ID
            // 
            this.txt_Parent_ID.Enabled = false;
            this.txt_Parent_ID.Location = new System.Drawing.Point(131, 120);
            this.txt_Parent_ID.Name = "txt_Parent_ID";
            this.txt_Parent_ID.Size = new System.Drawing.Size(110, 20);
            this.txt_Parent_ID.TabIndex = 100;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(51, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 99;
            this.label7.Text = "Group Name :";
            // 
            // txt_Clock_Name
            // 
            this.txt_Clock_Name.Location = new System.Drawing.Point(131, 91);
            this.txt_Clock_Name.Name = "txt_Clock_Name";
            this.txt_Clock_Name.Size = new System.Drawing.Size(110, 20);
            this.txt_Clock_Name.TabIndex = 98;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(51, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 97;
            this.label6.Text = "Clock_Name :";
            // 
            // txt_Terminal_ID
            // 
            this.txt_Terminal_ID.Location = new System.Drawing.Point(131, 58);
            this.txt_Terminal_ID.Name = "txt_Terminal_ID";
            this.txt_Terminal_ID.Size = new System.Drawing.Size(110, 20);
            this.txt_Terminal_ID.TabIndex = 96;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(58, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 95;
            this.label4.Text = "Device _ID :";
            // 
            // txt_Clock_ID
            // 
            this.txt_Clock_ID.Enabled = false;
            this.txt_Clock_ID.Location = new System.Drawing.Point(131, 26);
            this.txt_Clock_ID.Name = "txt_Clock_ID";
            this.txt_Clock_ID.Size = new System.Drawing.Size(110, 20);
            this.txt_Clock_ID.TabIndex = 94;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(74, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 93;
            this.label5.Text = "Clock_ID";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(15, 272);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(523, 33);
            this.panel3.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(435, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            // cmb_deviceType
            // 
            this.cmb_deviceType.FormattingEnabled = true;
            this.cmb_deviceType.Location = new System.Drawing.Point(379, 91);
            this.cmb_deviceType.Name = "cmb_deviceType";
            this.cmb_deviceType.Size = new System.Drawing.Size(112, 21);
            this.cmb_deviceType.TabIndex = 137;
            // 
            // Device_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 317);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Device_Edit";
            this.Text = "Device_Edit";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_IPAdress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_Parent_ID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_Clock_Name;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Terminal_ID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Clock_ID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_ConnectionMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbSlave;
        private System.Windows.Forms.RadioButton rbMaster;
        private System.Windows.Forms.TextBox txt_parent_device_id;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_deviceType;
    }
}
