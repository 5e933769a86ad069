namespace Common
{
    partial class ctlAudioInput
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
            this.lblFixName = new System.Windows.Forms.Label();
            this.lblAudioInput_Alias = new System.Windows.Forms.Label();
            this.Audio_in_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFixName
            // 
            this.lblFixName.AutoSize = true;
            this.lblFixName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFixName.Location = new System.Drawing.Point(174, 3);
            this.lblFixName.Name = "lblFixName";
            this.lblFixName.Size = new System.Drawing.Size(45, 13);
            this.lblFixName.TabIndex = 6;
            this.lblFixName.Text = "Audio.in";
            this.lblFixName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlAudioInput_MouseClick);
            // 
            // lblAudioInput_Alias
            // 
            this.lblAudioInput_Alias.AutoSize = true;
            this.lblAudioInput_Alias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioInput_Alias.Location = new System.Drawing.Point(19, 3);
            this.lblAudioInput_Alias.Name = "lblAudioInput_Alias";
            this.lblAudioInput_Alias.Size = new System.Drawing.Size(36, 13);
            this.lblAudioInput_Alias.TabIndex = 5;
            this.lblAudioInput_Alias.Text = "Input";
            this.lblAudioInput_Alias.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlAudioInput_MouseClick);
            // 
            // Audio_in_status
            // 
            this.Audio_in_status.BackColor = System.Drawing.Color.Green;
            this.Audio_in_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Audio_in_status.ForeColor = System.Drawing.Color.Yellow;
            this.Audio_in_status.Location = new System.Drawing.Point(296, 2);
            this.Audio_in_status.Name = "Audio_in_status";
            this.Audio_in_status.Size = new System.Drawing.Size(15, 15);
            this.Audio_in_status.TabIndex = 4;
            this.Audio_in_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlAudioInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFixName);
            this.Controls.Add(this.lblAudioInput_Alias);
            this.Controls.Add(this.Audio_in_status);
            this.Name = "ctlAudioInput";
            this.Size = new System.Drawing.Size(320, 20);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlAudioInput_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFixName;
        private System.Windows.Forms.Label lblAudioInput_Alias;
        private System.Windows.Forms.Label Audio_in_status;
    }
}
