/*
 * A one-row bordered control for a single audio output, with a clickable status square, a bold
 * alias and a fixed name. The constructors build the alias text, store an index and compute an X,Y
 * position a parent can use to stack outputs in a column. A left click on the control or either
 * name label toggles a blue selection highlight, and left and right clicks both raise ctlSelected
 * with the index. A click on the status square raises StatusClicked instead. The index lives in
 * the status square's Tag, and both events read it from there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class ctlAudioOutput : UserControl
    {
        private const int START_X = 20;
        private const int START_Y = 4;
        private const int Y_SPACE = 6;
        private const int X_SPACE = 280;

        private System.ComponentModel.IContainer components = null;

        private Label lblAudioOutput_Alias;
        private Label Audio_out_status;
        private Label lblFixName;

        public int connected_to_input_idx = -1;
        public int preview_to_input_idx = -1;
        public int X = 0;        
        public int Y = 0;
        public bool bTaken = false;
        /// <summary>
        /// Changed only by left clicks and mirrored by the background: blue when selected, the
        /// system control colour when not.
        /// </summary>
        public bool bSelected = false;
        public bool bDisplay = false;
        public string Audio_Alias_Name;
        public string Audio_ConnectTo = "";
        public string SlaveTo = "";

        public delegate void StatusClickedHandler(int idx);
        public event StatusClickedHandler StatusClicked;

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
            this.lblAudioOutput_Alias = new System.Windows.Forms.Label();
            this.Audio_out_status = new System.Windows.Forms.Label();
            this.lblFixName = new System.Windows.Forms.Label();
            this.SuspendLayout();            
            this.lblAudioOutput_Alias.AutoSize = true;
            this.lblAudioOutput_Alias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioOutput_Alias.Location = new System.Drawing.Point(40, 3);
            this.lblAudioOutput_Alias.Name = "lblAudioOutput_Alias";
            this.lblAudioOutput_Alias.Size = new System.Drawing.Size(81, 13);
            this.lblAudioOutput_Alias.TabIndex = 7;
            this.lblAudioOutput_Alias.Text = "Audio Output";
            this.lblAudioOutput_Alias.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlAudioOutput_MouseClick);
            this.Audio_out_status.BackColor = System.Drawing.Color.Green;
            this.Audio_out_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Audio_out_status.ForeColor = System.Drawing.Color.Yellow;
            this.Audio_out_status.Location = new System.Drawing.Point(7, 2);
            this.Audio_out_status.Name = "Audio_out_status";
            this.Audio_out_status.Size = new System.Drawing.Size(15, 15);
            this.Audio_out_status.TabIndex = 6;
            this.Audio_out_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Audio_out_status.Click += new System.EventHandler(this.Audio_out_status_Click);
            this.lblFixName.AutoSize = true;
            this.lblFixName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFixName.Location = new System.Drawing.Point(190, 3);
            this.lblFixName.Name = "lblFixName";
            this.lblFixName.Size = new System.Drawing.Size(52, 13);
            this.lblFixName.TabIndex = 8;
            this.lblFixName.Text = "Audio.out";
            this.lblFixName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlAudioOutput_MouseClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFixName);            
            this.Controls.Add(this.lblAudioOutput_Alias);
            this.Controls.Add(this.Audio_out_status);            
            this.Name = "ctlAudioOutput";
            this.Size = new System.Drawing.Size(320, 20);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctlAudioOutput_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public ctlAudioOutput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The index combines card and channel as CardNo * Scaler.AUDIO_CH_NUM + src_idx, and the
        /// label shows the 1-based channel, so src_idx 0 appears as AES1. At the designer size of
        /// 320×20, X is 20 + 320 + 280 = 620 for every output and Y is 4 + index × 26.
        /// </summary>
        public ctlAudioOutput(string lbl_output, int src_idx, int CardNo, bool bAES)
        {
            InitializeComponent();
            lblAudioOutput_Alias.Text = lbl_output + ".AES" + (src_idx + 1).ToString();
            Audio_index = CardNo * Scaler.AUDIO_CH_NUM + src_idx; 
            
            this.X = START_X + this.Width + X_SPACE;
            this.Y = START_Y + Audio_index * (this.Height + Y_SPACE);   
        }

        /// <summary>
        /// Here the index is src_idx itself, and the alias suffix is taken from clsGlobal.strAudCh
        /// at sub_idx. The position follows the same column rule as the other constructor.
        /// </summary>
        public ctlAudioOutput(string lbl_output, int src_idx, int sub_idx)
        {
            InitializeComponent();
            lblAudioOutput_Alias.Text = lbl_output + ".AudOut" + clsGlobal.strAudCh[sub_idx];
            Audio_index = src_idx; 
            this.X = START_X + this.Width + X_SPACE;
            this.Y = START_Y + src_idx * (this.Height + Y_SPACE);      
        }

        public string Audio_output_name
        {
            set { lblAudioOutput_Alias.Text = value; }
            get { return lblAudioOutput_Alias.Text; }
        }

        public string Audio_out_fix_name
        {
            set { lblFixName.Text = value; }
            get { return lblFixName.Text; }
        }

        /// <summary>
        /// Stored in the status label's Tag so the click handler on that label can recover it from
        /// the sender. The getter unboxes the Tag as an int.
        /// </summary>
        public int Audio_index
        {
            set { Audio_out_status.Tag = value; }
            get { return (int)Audio_out_status.Tag; }
        }

        /// <summary>
        /// Green means true and orange false. Reading compares with Color.Green, so any other
        /// colour reads as false.
        /// </summary>
        public bool bStatus
        {
            set
            {
                if (value)
                {
                    Audio_out_status.BackColor = Color.Green;
                }
                else
                {
                    Audio_out_status.BackColor = Color.Orange;
                }
            }
            get
            {
                if (Audio_out_status.BackColor == Color.Green)
                    return true;
                else
                    return false;
            }
        }

        public delegate void SelectHandler(int idx, bool bRightClick);
        public event SelectHandler ctlSelected;


        private void ctlAudioOutput_MouseClick(object sender, MouseEventArgs e)
        {
            // While the global lock flag is set, clicks change nothing and raise no event.
            if (clsGlobal.bLockTemp)
            {                
                return;
            }
            
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (!bSelected)
                    {
                        bSelected = true;
                        this.BackColor = Color.Blue;
                    }
                    else
                    {
                        bSelected = false;
                        this.BackColor = System.Drawing.SystemColors.Control;
                    }
                    OnSelectedClicked(Audio_index, false);
                    break;
                // A right click leaves the selection as it is and only reports the index, with
                // bRightClick true. Other buttons are ignored.
                case MouseButtons.Right:
                    OnSelectedClicked(Audio_index, true);
                    break;
            }
        }

        private void Audio_out_status_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the Tag cast or from a subscriber is caught and discarded.
                OnStatusClicked((int)((Label)sender).Tag);
            }
            catch
            {
            }
        }

        protected virtual void OnStatusClicked(int idx)
        {
            if (StatusClicked != null)
            {
                StatusClicked(idx);
            }
        }

        protected virtual void OnSelectedClicked(int idx, bool bRightClick)
        {
            if (ctlSelected != null)
            {
                ctlSelected(idx, bRightClick);
            }
        }

    }
}
