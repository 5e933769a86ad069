namespace Common
{
    partial class ctlInput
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
            this.Input_status = new System.Windows.Forms.Label();
            this.lblInput_Alias = new System.Windows.Forms.Label();
            this.lblFixName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Input_status
            // 
            this.Input_status.BackColor = System.Drawing.Color.Green;
            this.Input_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Input_status.ForeColor = System.Drawing.Color.Yellow;
            this.Input_status.Location = new System.Drawing.Point(250, 6);
            this.Input_status.Name = "Input_status";
            this.Input_status.Size = new System.Drawing.Size(24, 21);
            this.Input_status.TabIndex = 1;
            this.Input_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Input_status.Click += new System.EventHandler(this.lbl_status_Click);
            // 
            // lblInput_Alias
            // 
            this.lblInput_Alias.AutoSize = true;
            this.lblInput_Alias.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput_Alias.Location = new System.Drawing.Point(18, 8);
            this.lblInput_Alias.Name = "lblInput_Alias";
            this.lblInput_Alias.Size = new System.Drawing.Size(41, 16);
            this.lblInput_Alias.TabIndex = 2;
            this.lblInput_Alias.Text = "Input";
            this.lblInput_Alias.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlInput_MouseClick);
            // 
            // lblFixName
            // 
            this.lblFixName.AutoSize = true;
            this.lblFixName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFixName.Location = new System.Drawing.Point(177, 9);
            this.lblFixName.Name = "lblFixName";
            this.lblFixName.Size = new System.Drawing.Size(31, 13);
            this.lblFixName.TabIndex = 3;
            this.lblFixName.Text = "Input";
            this.lblFixName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlInput_MouseClick);
            // 
            // ctlInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFixName);
            this.Controls.Add(this.lblInput_Alias);
            this.Controls.Add(this.Input_status);
            this.Name = "ctlInput";
            this.Size = new System.Drawing.Size(290, 32);
            this.Load += new System.EventHandler(this.ctlInput_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlInput_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Input_status;
        private System.Windows.Forms.Label lblInput_Alias;
        private System.Windows.Forms.Label lblFixName;
    }
}
