namespace Common
{
    partial class ctlOutput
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Output_status = new System.Windows.Forms.Label();
            this.lblOutput_Alias = new System.Windows.Forms.Label();
            this.lblFixName = new System.Windows.Forms.Label();
            this.lbl_Genlock = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Output_status
            // 
            this.Output_status.BackColor = System.Drawing.Color.White;
            this.Output_status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Output_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Output_status.ForeColor = System.Drawing.Color.Black;
            this.Output_status.Location = new System.Drawing.Point(19, 5);
            this.Output_status.Name = "Output_status";
            this.Output_status.Size = new System.Drawing.Size(24, 21);
            this.Output_status.TabIndex = 3;
            this.Output_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Output_status.Click += new System.EventHandler(this.lbl_status_Click);
            // 
            // lblOutput_Alias
            // 
            this.lblOutput_Alias.AutoSize = true;
            this.lblOutput_Alias.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput_Alias.Location = new System.Drawing.Point(72, 8);
            this.lblOutput_Alias.Name = "lblOutput_Alias";
            this.lblOutput_Alias.Size = new System.Drawing.Size(52, 16);
            this.lblOutput_Alias.TabIndex = 2;
            this.lblOutput_Alias.Text = "Output";
            this.lblOutput_Alias.Click += new System.EventHandler(this.ctlOutput_Click);
            this.lblOutput_Alias.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlOutput_MouseClick);
            // 
            // lblFixName
            // 
            this.lblFixName.AutoSize = true;
            this.lblFixName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFixName.Location = new System.Drawing.Point(222, 9);
            this.lblFixName.Name = "lblFixName";
            this.lblFixName.Size = new System.Drawing.Size(39, 13);
            this.lblFixName.TabIndex = 4;
            this.lblFixName.Text = "Output";
            this.lblFixName.Click += new System.EventHandler(this.ctlOutput_Click);
            this.lblFixName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlOutput_MouseClick);
            // 
            // lbl_Genlock
            // 
            this.lbl_Genlock.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Genlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Genlock.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_Genlock.Location = new System.Drawing.Point(49, 8);
            this.lbl_Genlock.Name = "lbl_Genlock";
            this.lbl_Genlock.Size = new System.Drawing.Size(14, 14);
            this.lbl_Genlock.TabIndex = 5;
            this.lbl_Genlock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Genlock.Visible = false;
            // 
            // ctlOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lbl_Genlock);
            this.Controls.Add(this.lblFixName);
            this.Controls.Add(this.Output_status);
            this.Controls.Add(this.lblOutput_Alias);
            this.Name = "ctlOutput";
            this.Size = new System.Drawing.Size(290, 32);
            this.Load += new System.EventHandler(this.ctlOutput_Load);
            this.Click += new System.EventHandler(this.ctlOutput_Click);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlOutput_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Output_status;
        private System.Windows.Forms.Label lblOutput_Alias;
        private System.Windows.Forms.Label lblFixName;
        private System.Windows.Forms.Label lbl_Genlock;
    }
}
