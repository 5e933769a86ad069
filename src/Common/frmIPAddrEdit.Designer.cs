namespace Common
{
    partial class frmIPAddrEdit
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtIP4 = new System.Windows.Forms.TextBox();
            this.txtIP3 = new System.Windows.Forms.TextBox();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtSub4 = new System.Windows.Forms.TextBox();
            this.txtSub3 = new System.Windows.Forms.TextBox();
            this.txtSub2 = new System.Windows.Forms.TextBox();
            this.txtSub1 = new System.Windows.Forms.TextBox();
            this.txtPortNumber = new System.Windows.Forms.TextBox();
            this.chkIPEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtGateWay4 = new System.Windows.Forms.TextBox();
            this.txtGateWay3 = new System.Windows.Forms.TextBox();
            this.txtGateWay2 = new System.Windows.Forms.TextBox();
            this.txtGateWay1 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(175, 327);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(274, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtIP4);
            this.groupBox1.Controls.Add(this.txtIP3);
            this.groupBox1.Controls.Add(this.txtIP2);
            this.groupBox1.Controls.Add(this.txtIP1);
            this.groupBox1.Location = new System.Drawing.Point(58, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(298, 52);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IP Address";
            // 
            // txtIP4
            // 
            this.txtIP4.Location = new System.Drawing.Point(216, 19);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(46, 20);
            this.txtIP4.TabIndex = 11;
            // 
            // txtIP3
            // 
            this.txtIP3.Location = new System.Drawing.Point(146, 19);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(46, 20);
            this.txtIP3.TabIndex = 10;
            // 
            // txtIP2
            // 
            this.txtIP2.Location = new System.Drawing.Point(76, 19);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(46, 20);
            this.txtIP2.TabIndex = 9;
            // 
            // txtIP1
            // 
            this.txtIP1.Location = new System.Drawing.Point(6, 19);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(46, 20);
            this.txtIP1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Port Number ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtSub4);
            this.groupBox2.Controls.Add(this.txtSub3);
            this.groupBox2.Controls.Add(this.txtSub2);
            this.groupBox2.Controls.Add(this.txtSub1);
            this.groupBox2.Location = new System.Drawing.Point(58, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(298, 52);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "IP_Subnet_Mask";
            // 
            // txtSub4
            // 
            this.txtSub4.Location = new System.Drawing.Point(216, 19);
            this.txtSub4.Name = "txtSub4";
            this.txtSub4.Size = new System.Drawing.Size(46, 20);
            this.txtSub4.TabIndex = 11;
            // 
            // txtSub3
            // 
            this.txtSub3.Location = new System.Drawing.Point(146, 19);
            this.txtSub3.Name = "txtSub3";
            this.txtSub3.Size = new System.Drawing.Size(46, 20);
            this.txtSub3.TabIndex = 10;
            // 
            // txtSub2
            // 
            this.txtSub2.Location = new System.Drawing.Point(76, 19);
            this.txtSub2.Name = "txtSub2";
            this.txtSub2.Size = new System.Drawing.Size(46, 20);
            this.txtSub2.TabIndex = 9;
            // 
            // txtSub1
            // 
            this.txtSub1.Location = new System.Drawing.Point(6, 19);
            this.txtSub1.Name = "txtSub1";
            this.txtSub1.Size = new System.Drawing.Size(46, 20);
            this.txtSub1.TabIndex = 8;
            // 
            // txtPortNumber
            // 
            this.txtPortNumber.Location = new System.Drawing.Point(136, 137);
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Size = new System.Drawing.Size(114, 20);
            this.txtPortNumber.TabIndex = 13;
            // 
            // chkIPEnabled
            // 
            this.chkIPEnabled.AutoSize = true;
            this.chkIPEnabled.Location = new System.Drawing.Point(62, 24);
            this.chkIPEnabled.Name = "chkIPEnabled";
            this.chkIPEnabled.Size = new System.Drawing.Size(108, 17);
            this.chkIPEnabled.TabIndex = 14;
            this.chkIPEnabled.Text = "Ethernet Enabled";
            this.chkIPEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtGateWay4);
            this.groupBox3.Controls.Add(this.txtGateWay3);
            this.groupBox3.Controls.Add(this.txtGateWay2);
            this.groupBox3.Controls.Add(this.txtGateWay1);
            this.groupBox3.Location = new System.Drawing.Point(58, 257);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(298, 52);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "IP_Gateway";
            // 
            // txtGateWay4
            // 
            this.txtGateWay4.Location = new System.Drawing.Point(216, 19);
            this.txtGateWay4.Name = "txtGateWay4";
            this.txtGateWay4.Size = new System.Drawing.Size(46, 20);
            this.txtGateWay4.TabIndex = 11;
            // 
            // txtGateWay3
            // 
            this.txtGateWay3.Location = new System.Drawing.Point(146, 19);
            this.txtGateWay3.Name = "txtGateWay3";
            this.txtGateWay3.Size = new System.Drawing.Size(46, 20);
            this.txtGateWay3.TabIndex = 10;
            // 
            // txtGateWay2
            // 
            this.txtGateWay2.Location = new System.Drawing.Point(76, 19);
            this.txtGateWay2.Name = "txtGateWay2";
            this.txtGateWay2.Size = new System.Drawing.Size(46, 20);
            this.txtGateWay2.TabIndex = 9;
            // 
            // txtGateWay1
            // 
            this.txtGateWay1.Location = new System.Drawing.Point(6, 19);
            this.txtGateWay1.Name = "txtGateWay1";
            this.txtGateWay1.Size = new System.Drawing.Size(46, 20);
            this.txtGateWay1.TabIndex = 8;
            // 
            // frmIPAddrEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 365);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.chkIPEnabled);
            this.Controls.Add(this.txtPortNumber);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "frmIPAddrEdit";
            this.Text = "IP Address Edit Form";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIPAddrEdit_FormClosed);
            this.Load += new System.EventHandler(this.frmIPAddrEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtIP4;
        private System.Windows.Forms.TextBox txtIP3;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtSub4;
        private System.Windows.Forms.TextBox txtSub3;
        private System.Windows.Forms.TextBox txtSub2;
        private System.Windows.Forms.TextBox txtSub1;
        private System.Windows.Forms.TextBox txtPortNumber;
        private System.Windows.Forms.CheckBox chkIPEnabled;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtGateWay4;
        private System.Windows.Forms.TextBox txtGateWay3;
        private System.Windows.Forms.TextBox txtGateWay2;
        private System.Windows.Forms.TextBox txtGateWay1;
    }
}
