namespace Common
{
    partial class frmOutputSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
        /// 
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combInput;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtOut_insideSlot_index;
        private System.Windows.Forms.TextBox txtSlot_index;
        private System.Windows.Forms.TextBox txtFixName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtRes;
        private System.Windows.Forms.Label lblMRes;
        private System.Windows.Forms.Button btnEditRes;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox combAspect;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox combGenlockSrc;
        private System.Windows.Forms.CheckBox chkGenlock;
        private System.Windows.Forms.CheckBox chkHDCP;
        private System.Windows.Forms.Label lblHDCPDownstream;
        private System.Windows.Forms.ComboBox combAudioSrc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox combHDCPDownstream;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtHDMIFound;
        private System.Windows.Forms.Label lblHDMI;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.Button btnAudio;
        private System.Windows.Forms.Label lblDisplayType;
        private System.Windows.Forms.ComboBox combDisplayType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkResLocked;
        private System.Windows.Forms.Label lblAnalogType;
        private System.Windows.Forms.ComboBox combAnalogType;
        private System.Windows.Forms.CheckBox chkBlack;
        private System.Windows.Forms.Timer timerResUpdate;
        private System.Windows.Forms.Label lblWaiting;
        private System.Windows.Forms.CheckBox chkAudioBars;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtBlueGamma;
        private System.Windows.Forms.TextBox txtGreenGamma;
        private System.Windows.Forms.TextBox txtRedGamma;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkAllOutput;
        private System.Windows.Forms.ComboBox combRawSwitch;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Timer tmrInputRes;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.combInput = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtOut_insideSlot_index = new System.Windows.Forms.TextBox();
            this.txtSlot_index = new System.Windows.Forms.TextBox();
            this.txtFixName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.lblMRes = new System.Windows.Forms.Label();
            this.btnEditRes = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.combAspect = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.combGenlockSrc = new System.Windows.Forms.ComboBox();
            this.chkGenlock = new System.Windows.Forms.CheckBox();
            this.chkHDCP = new System.Windows.Forms.CheckBox();
            this.lblHDCPDownstream = new System.Windows.Forms.Label();
            this.combAudioSrc = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.combHDCPDownstream = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHDMIFound = new System.Windows.Forms.TextBox();
            this.lblHDMI = new System.Windows.Forms.Label();
            this.lblCardType = new System.Windows.Forms.Label();
            this.btnAudio = new System.Windows.Forms.Button();
            this.lblDisplayType = new System.Windows.Forms.Label();
            this.combDisplayType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkResLocked = new System.Windows.Forms.CheckBox();
            this.lblAnalogType = new System.Windows.Forms.Label();
            this.combAnalogType = new System.Windows.Forms.ComboBox();
            this.chkBlack = new System.Windows.Forms.CheckBox();
            this.timerResUpdate = new System.Windows.Forms.Timer(this.components);
            this.lblWaiting = new System.Windows.Forms.Label();
            this.chkAudioBars = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBlueGamma = new System.Windows.Forms.TextBox();
            this.txtGreenGamma = new System.Windows.Forms.TextBox();
            this.txtRedGamma = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkAllOutput = new System.Windows.Forms.CheckBox();
            this.combRawSwitch = new System.Windows.Forms.ComboBox();
            this.tmrInputRes = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(67, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Connect with Input ";
            // 
            // combInput
            // 
            this.combInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combInput.FormattingEnabled = true;
            this.combInput.Location = new System.Drawing.Point(191, 128);
            this.combInput.Name = "combInput";
            this.combInput.Size = new System.Drawing.Size(145, 21);
            this.combInput.TabIndex = 6;
            this.combInput.Click += new System.EventHandler(this.combInput_Click);
            this.combInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.combInput_KeyUp);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(318, 573);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtOut_insideSlot_index
            // 
            this.txtOut_insideSlot_index.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOut_insideSlot_index.Location = new System.Drawing.Point(191, 99);
            this.txtOut_insideSlot_index.Name = "txtOut_insideSlot_index";
            this.txtOut_insideSlot_index.ReadOnly = true;
            this.txtOut_insideSlot_index.Size = new System.Drawing.Size(145, 20);
            this.txtOut_insideSlot_index.TabIndex = 24;
            this.txtOut_insideSlot_index.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSlot_index
            // 
            this.txtSlot_index.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSlot_index.Location = new System.Drawing.Point(191, 70);
            this.txtSlot_index.Name = "txtSlot_index";
            this.txtSlot_index.ReadOnly = true;
            this.txtSlot_index.Size = new System.Drawing.Size(145, 20);
            this.txtSlot_index.TabIndex = 23;
            this.txtSlot_index.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFixName
            // 
            this.txtFixName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFixName.Location = new System.Drawing.Point(191, 41);
            this.txtFixName.Name = "txtFixName";
            this.txtFixName.ReadOnly = true;
            this.txtFixName.Size = new System.Drawing.Size(145, 20);
            this.txtFixName.TabIndex = 22;
            this.txtFixName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(67, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Slot index";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Output Fixed  Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(67, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Output index";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(191, 12);
            this.txtName.MaxLength = 16;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(145, 20);
            this.txtName.TabIndex = 3;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(67, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Output Name";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(408, 573);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtRes
            // 
            this.txtRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRes.Location = new System.Drawing.Point(191, 158);
            this.txtRes.Name = "txtRes";
            this.txtRes.ReadOnly = true;
            this.txtRes.Size = new System.Drawing.Size(145, 20);
            this.txtRes.TabIndex = 26;
            this.txtRes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMRes
            // 
            this.lblMRes.AutoSize = true;
            this.lblMRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMRes.Location = new System.Drawing.Point(67, 162);
            this.lblMRes.Name = "lblMRes";
            this.lblMRes.Size = new System.Drawing.Size(57, 13);
            this.lblMRes.TabIndex = 27;
            this.lblMRes.Text = "Resolution";
            // 
            // btnEditRes
            // 
            this.btnEditRes.Location = new System.Drawing.Point(362, 156);
            this.btnEditRes.Name = "btnEditRes";
            this.btnEditRes.Size = new System.Drawing.Size(90, 23);
            this.btnEditRes.TabIndex = 5;
            this.btnEditRes.Text = "Resolution Edit";
            this.btnEditRes.UseVisualStyleBackColor = true;
            this.btnEditRes.Click += new System.EventHandler(this.btnEditRes_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(67, 390);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(108, 13);
            this.label13.TabIndex = 42;
            this.label13.Text = "Display Aspect Ratio ";
            // 
            // combAspect
            // 
            this.combAspect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combAspect.FormattingEnabled = true;
            this.combAspect.Location = new System.Drawing.Point(191, 384);
            this.combAspect.Name = "combAspect";
            this.combAspect.Size = new System.Drawing.Size(145, 21);
            this.combAspect.TabIndex = 9;
            this.combAspect.SelectedIndexChanged += new System.EventHandler(this.combAspect_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(67, 357);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 44;
            this.label11.Text = "Genlock Source";
            // 
            // combGenlockSrc
            // 
            this.combGenlockSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combGenlockSrc.FormattingEnabled = true;
            this.combGenlockSrc.Location = new System.Drawing.Point(191, 350);
            this.combGenlockSrc.Name = "combGenlockSrc";
            this.combGenlockSrc.Size = new System.Drawing.Size(145, 21);
            this.combGenlockSrc.TabIndex = 8;
            this.combGenlockSrc.SelectedIndexChanged += new System.EventHandler(this.combGenlockSrc_SelectedIndexChanged);
            // 
            // chkGenlock
            // 
            this.chkGenlock.AutoSize = true;
            this.chkGenlock.Enabled = false;
            this.chkGenlock.Location = new System.Drawing.Point(365, 355);
            this.chkGenlock.Name = "chkGenlock";
            this.chkGenlock.Size = new System.Drawing.Size(66, 17);
            this.chkGenlock.TabIndex = 7;
            this.chkGenlock.Text = "Genlock";
            this.chkGenlock.UseVisualStyleBackColor = true;
            // 
            // chkHDCP
            // 
            this.chkHDCP.AutoSize = true;
            this.chkHDCP.BackColor = System.Drawing.SystemColors.Control;
            this.chkHDCP.Checked = true;
            this.chkHDCP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHDCP.Enabled = false;
            this.chkHDCP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkHDCP.Location = new System.Drawing.Point(365, 485);
            this.chkHDCP.Name = "chkHDCP";
            this.chkHDCP.Size = new System.Drawing.Size(15, 14);
            this.chkHDCP.TabIndex = 46;
            this.chkHDCP.UseVisualStyleBackColor = true;
            // 
            // lblHDCPDownstream
            // 
            this.lblHDCPDownstream.AutoSize = true;
            this.lblHDCPDownstream.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDCPDownstream.Location = new System.Drawing.Point(67, 487);
            this.lblHDCPDownstream.Name = "lblHDCPDownstream";
            this.lblHDCPDownstream.Size = new System.Drawing.Size(99, 13);
            this.lblHDCPDownstream.TabIndex = 47;
            this.lblHDCPDownstream.Text = "HDCP Downstream";
            // 
            // combAudioSrc
            // 
            this.combAudioSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combAudioSrc.FormattingEnabled = true;
            this.combAudioSrc.Location = new System.Drawing.Point(191, 416);
            this.combAudioSrc.Name = "combAudioSrc";
            this.combAudioSrc.Size = new System.Drawing.Size(145, 21);
            this.combAudioSrc.TabIndex = 12;
            this.combAudioSrc.SelectedIndexChanged += new System.EventHandler(this.combAudioSrc_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(381, 484);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "HDCP Active";
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // combHDCPDownstream
            // 
            this.combHDCPDownstream.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combHDCPDownstream.FormattingEnabled = true;
            this.combHDCPDownstream.Location = new System.Drawing.Point(191, 481);
            this.combHDCPDownstream.Name = "combHDCPDownstream";
            this.combHDCPDownstream.Size = new System.Drawing.Size(145, 21);
            this.combHDCPDownstream.TabIndex = 10;
            this.combHDCPDownstream.SelectedIndexChanged += new System.EventHandler(this.combHDCPDownstream_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(67, 419);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "Audio";
            // 
            // txtHDMIFound
            // 
            this.txtHDMIFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHDMIFound.Location = new System.Drawing.Point(191, 542);
            this.txtHDMIFound.Name = "txtHDMIFound";
            this.txtHDMIFound.ReadOnly = true;
            this.txtHDMIFound.Size = new System.Drawing.Size(145, 20);
            this.txtHDMIFound.TabIndex = 27;
            this.txtHDMIFound.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHDMI
            // 
            this.lblHDMI.AutoSize = true;
            this.lblHDMI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDMI.Location = new System.Drawing.Point(67, 545);
            this.lblHDMI.Name = "lblHDMI";
            this.lblHDMI.Size = new System.Drawing.Size(68, 13);
            this.lblHDMI.TabIndex = 55;
            this.lblHDMI.Text = "HDMI Found";
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(362, 19);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(0, 13);
            this.lblCardType.TabIndex = 62;
            // 
            // btnAudio
            // 
            this.btnAudio.Location = new System.Drawing.Point(365, 409);
            this.btnAudio.Name = "btnAudio";
            this.btnAudio.Size = new System.Drawing.Size(90, 23);
            this.btnAudio.TabIndex = 63;
            this.btnAudio.Text = "Audio";
            this.btnAudio.UseVisualStyleBackColor = true;
            this.btnAudio.Click += new System.EventHandler(this.btnAudio_Click);
            // 
            // lblDisplayType
            // 
            this.lblDisplayType.AutoSize = true;
            this.lblDisplayType.Location = new System.Drawing.Point(67, 451);
            this.lblDisplayType.Name = "lblDisplayType";
            this.lblDisplayType.Size = new System.Drawing.Size(68, 13);
            this.lblDisplayType.TabIndex = 65;
            this.lblDisplayType.Text = "Display Type";
            // 
            // combDisplayType
            // 
            this.combDisplayType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combDisplayType.FormattingEnabled = true;
            this.combDisplayType.Location = new System.Drawing.Point(191, 448);
            this.combDisplayType.Name = "combDisplayType";
            this.combDisplayType.Size = new System.Drawing.Size(145, 21);
            this.combDisplayType.TabIndex = 64;
            this.combDisplayType.SelectedIndexChanged += new System.EventHandler(this.combDisplayType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(243, 367);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 13);
            this.label6.TabIndex = 68;
            // 
            // chkResLocked
            // 
            this.chkResLocked.AutoSize = true;
            this.chkResLocked.Location = new System.Drawing.Point(365, 386);
            this.chkResLocked.Name = "chkResLocked";
            this.chkResLocked.Size = new System.Drawing.Size(98, 17);
            this.chkResLocked.TabIndex = 69;
            this.chkResLocked.Text = "Aspect Locked";
            this.chkResLocked.UseVisualStyleBackColor = true;
            this.chkResLocked.Visible = false;
            // 
            // lblAnalogType
            // 
            this.lblAnalogType.AutoSize = true;
            this.lblAnalogType.Location = new System.Drawing.Point(67, 517);
            this.lblAnalogType.Name = "lblAnalogType";
            this.lblAnalogType.Size = new System.Drawing.Size(66, 13);
            this.lblAnalogType.TabIndex = 71;
            this.lblAnalogType.Text = "Output Type";
            // 
            // combAnalogType
            // 
            this.combAnalogType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combAnalogType.FormattingEnabled = true;
            this.combAnalogType.Location = new System.Drawing.Point(191, 513);
            this.combAnalogType.Name = "combAnalogType";
            this.combAnalogType.Size = new System.Drawing.Size(145, 21);
            this.combAnalogType.TabIndex = 70;
            this.combAnalogType.Click += new System.EventHandler(this.combAnalogType_Click);
            // 
            // chkBlack
            // 
            this.chkBlack.AutoSize = true;
            this.chkBlack.Location = new System.Drawing.Point(365, 462);
            this.chkBlack.Name = "chkBlack";
            this.chkBlack.Size = new System.Drawing.Size(53, 17);
            this.chkBlack.TabIndex = 72;
            this.chkBlack.Text = "Black";
            this.chkBlack.UseVisualStyleBackColor = true;
            // 
            // timerResUpdate
            // 
            this.timerResUpdate.Interval = 3000;
            this.timerResUpdate.Tick += new System.EventHandler(this.timerResUpdate_Tick);
            // 
            // lblWaiting
            // 
            this.lblWaiting.AutoSize = true;
            this.lblWaiting.Location = new System.Drawing.Point(102, 579);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(73, 13);
            this.lblWaiting.TabIndex = 73;
            this.lblWaiting.Text = "Please wait ...";
            this.lblWaiting.Visible = false;
            // 
            // chkAudioBars
            // 
            this.chkAudioBars.AutoSize = true;
            this.chkAudioBars.Location = new System.Drawing.Point(365, 439);
            this.chkAudioBars.Name = "chkAudioBars";
            this.chkAudioBars.Size = new System.Drawing.Size(115, 17);
            this.chkAudioBars.TabIndex = 79;
            this.chkAudioBars.Text = "Monitor Audio Bars";
            this.chkAudioBars.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBlueGamma);
            this.groupBox1.Controls.Add(this.txtGreenGamma);
            this.groupBox1.Controls.Add(this.txtRedGamma);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(67, 246);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 97);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gamma (0.30-2.30)";
            // 
            // txtBlueGamma
            // 
            this.txtBlueGamma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBlueGamma.Location = new System.Drawing.Point(121, 71);
            this.txtBlueGamma.MaxLength = 16;
            this.txtBlueGamma.Name = "txtBlueGamma";
            this.txtBlueGamma.Size = new System.Drawing.Size(145, 20);
            this.txtBlueGamma.TabIndex = 58;
            this.txtBlueGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBlueGamma.TextChanged += new System.EventHandler(this.txtGamma_TextChanged);
            // 
            // txtGreenGamma
            // 
            this.txtGreenGamma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGreenGamma.Location = new System.Drawing.Point(121, 45);
            this.txtGreenGamma.MaxLength = 16;
            this.txtGreenGamma.Name = "txtGreenGamma";
            this.txtGreenGamma.Size = new System.Drawing.Size(145, 20);
            this.txtGreenGamma.TabIndex = 57;
            this.txtGreenGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGreenGamma.TextChanged += new System.EventHandler(this.txtGamma_TextChanged);
            // 
            // txtRedGamma
            // 
            this.txtRedGamma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRedGamma.Location = new System.Drawing.Point(121, 19);
            this.txtRedGamma.MaxLength = 16;
            this.txtRedGamma.Name = "txtRedGamma";
            this.txtRedGamma.Size = new System.Drawing.Size(145, 20);
            this.txtRedGamma.TabIndex = 56;
            this.txtRedGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRedGamma.TextChanged += new System.EventHandler(this.txtGamma_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 13);
            this.label14.TabIndex = 55;
            this.label14.Text = "Blue Gamma";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Green Gamma";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 53;
            this.label7.Text = "Red Gamma";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(362, 36);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 23);
            this.btnReset.TabIndex = 83;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.chkAllOutput);
            this.groupBox2.Controls.Add(this.combRawSwitch);
            this.groupBox2.Location = new System.Drawing.Point(67, 184);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 56);
            this.groupBox2.TabIndex = 84;
            this.groupBox2.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(9, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.TabIndex = 28;
            this.label15.Text = "Source Switching";
            // 
            // chkAllOutput
            // 
            this.chkAllOutput.AutoSize = true;
            this.chkAllOutput.Location = new System.Drawing.Point(287, 24);
            this.chkAllOutput.Name = "chkAllOutput";
            this.chkAllOutput.Size = new System.Drawing.Size(118, 17);
            this.chkAllOutput.TabIndex = 1;
            this.chkAllOutput.Text = "Apply to All Outputs";
            this.chkAllOutput.UseVisualStyleBackColor = true;
            this.chkAllOutput.CheckedChanged += new System.EventHandler(this.chkAllOutput_CheckedChanged);
            // 
            // combRawSwitch
            // 
            this.combRawSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combRawSwitch.FormattingEnabled = true;
            this.combRawSwitch.Location = new System.Drawing.Point(124, 22);
            this.combRawSwitch.Name = "combRawSwitch";
            this.combRawSwitch.Size = new System.Drawing.Size(145, 21);
            this.combRawSwitch.TabIndex = 0;
            this.combRawSwitch.SelectedIndexChanged += new System.EventHandler(this.combRawSwitch_SelectedIndexChanged);
            // 
            // tmrInputRes
            // 
            this.tmrInputRes.Interval = 1000;
            this.tmrInputRes.Tick += new System.EventHandler(this.tmrInputRes_Tick);
            // 
            // frmOutputSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 608);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkAudioBars);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.chkBlack);
            this.Controls.Add(this.lblAnalogType);
            this.Controls.Add(this.combAnalogType);
            this.Controls.Add(this.chkResLocked);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblDisplayType);
            this.Controls.Add(this.combDisplayType);
            this.Controls.Add(this.btnAudio);
            this.Controls.Add(this.lblCardType);
            this.Controls.Add(this.txtHDMIFound);
            this.Controls.Add(this.lblHDMI);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.combHDCPDownstream);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.combAudioSrc);
            this.Controls.Add(this.lblHDCPDownstream);
            this.Controls.Add(this.chkHDCP);
            this.Controls.Add(this.chkGenlock);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.combGenlockSrc);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.combAspect);
            this.Controls.Add(this.btnEditRes);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.lblMRes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.combInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtOut_insideSlot_index);
            this.Controls.Add(this.txtSlot_index);
            this.Controls.Add(this.txtFixName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmOutputSetting";
            this.Text = "Output Setting Form";
            this.Load += new System.EventHandler(this.frmOutputSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
