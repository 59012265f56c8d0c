namespace AccessControls
{
    partial class Acceee_Level_Editor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_Access_Level_NAme;
        private System.Windows.Forms.TextBox txt_Descreption;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Access_Level_ID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_Add_Schedule;
        private System.Windows.Forms.Button btnAdd_Door;
        private System.Windows.Forms.CheckedListBox ch_Schedule_ID;
        private System.Windows.Forms.CheckedListBox ch_Door_ID_ID;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Add_Schedule = new System.Windows.Forms.Button();
            this.btnAdd_Door = new System.Windows.Forms.Button();
            this.txt_Access_Level_NAme = new System.Windows.Forms.TextBox();
            this.txt_Descreption = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Access_Level_ID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ch_Schedule_ID = new System.Windows.Forms.CheckedListBox();
            this.ch_Door_ID_ID = new System.Windows.Forms.CheckedListBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label22);
            this.panel1.Location = new System.Drawing.Point(21, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(526, 38);
            this.panel1.TabIndex = 10;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(183, 10);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(143, 17);
            this.label22.TabIndex = 40;
            this.label22.Text = "Access Level  Editor";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(17, 363);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(523, 33);
            this.panel3.TabIndex = 12;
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 114;
            this.label10.Text = "Name :";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ch_Schedule_ID);
            this.panel2.Controls.Add(this.ch_Door_ID_ID);
            this.panel2.Controls.Add(this.btn_Add_Schedule);
            this.panel2.Controls.Add(this.btnAdd_Door);
            this.panel2.Controls.Add(this.txt_Access_Level_NAme);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txt_Descreption);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txt_Access_Level_ID);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(18, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(526, 304);
            this.panel2.TabIndex = 11;
            // 
            // btn_Add_Schedule
            // 
            this.btn_Add_Schedule.Location = new System.Drawing.Point(250, 115);
            this.btn_Add_Schedule.Name = "btn_Add_Schedule";
            this.btn_Add_Schedule.Size = new System.Drawing.Size(106, 23);
            this.btn_Add_Schedule.TabIndex = 121;
            this.btn_Add_Schedule.Text = "Add_Schedule";
            this.btn_Add_Schedule.UseVisualStyleBackColor = true;
            this.btn_Add_Schedule.Click += new System.EventHandler(this.btn_Add_Schedule_Click);
            // 
            // btnAdd_Door
            // 
            this.btnAdd_Door.Location = new System.Drawing.Point(37, 112);
            this.btnAdd_Door.Name = "btnAdd_Door";
            this.btnAdd_Door.Size = new System.Drawing.Size(122, 23);
            this.btnAdd_Door.TabIndex = 120;
            this.btnAdd_Door.Text = "Add Door";
            this.btnAdd_Door.UseVisualStyleBackColor = true;
            this.btnAdd_Door.Click += new System.EventHandler(this.btnAdd_Door_Click);
            // 
            // txt_Access_Level_NAme
            // 
            this.txt_Access_Level_NAme.Location = new System.Drawing.Point(131, 52);
            this.txt_Access_Level_NAme.Name = "txt_Access_Level_NAme";
            this.txt_Access_Level_NAme.Size = new System.Drawing.Size(110, 20);
            this.txt_Access_Level_NAme.TabIndex = 115;
            // 
            // txt_Descreption
            // 
            this.txt_Descreption.Location = new System.Drawing.Point(131, 80);
            this.txt_Descreption.Name = "txt_Descreption";
            this.txt_Descreption.Size = new System.Drawing.Size(110, 20);
            this.txt_Descreption.TabIndex = 111;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 110;
            this.label3.Text = "Descreption :";
            // 
            // txt_Access_Level_ID
            // 
            this.txt_Access_Level_ID.Location = new System.Drawing.Point(131, 26);
            this.txt_Access_Level_ID.Name = "txt_Access_Level_ID";
            this.txt_Access_Level_ID.Size = new System.Drawing.Size(110, 20);
            this.txt_Access_Level_ID.TabIndex = 94;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 93;
            this.label5.Text = "Access_Level_ID";
            // 
            // ch_Schedule_ID
            // 
            this.ch_Schedule_ID.FormattingEnabled = true;
            this.ch_Schedule_ID.Location = new System.Drawing.Point(232, 151);
            this.ch_Schedule_ID.Name = "ch_Schedule_ID";
            this.ch_Schedule_ID.Size = new System.Drawing.Size(145, 94);
            this.ch_Schedule_ID.TabIndex = 126;
            // 
            // ch_Door_ID_ID
            // 
            this.ch_Door_ID_ID.FormattingEnabled = true;
            this.ch_Door_ID_ID.Location = new System.Drawing.Point(37, 151);
            this.ch_Door_ID_ID.Name = "ch_Door_ID_ID";
            this.ch_Door_ID_ID.Size = new System.Drawing.Size(172, 94);
            this.ch_Door_ID_ID.TabIndex = 125;
            // 
            // Acceee_Level_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 404);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "Acceee_Level_Editor";
            this.Text = "Acceee_Level_Editor";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
