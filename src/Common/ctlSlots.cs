/*
 * A fixed-size bordered tile for one slot: a bold name and type, up to four short input/output
 * captions, and a square whose colour carries a boolean status. The string properties read and
 * write label Text directly, so the labels are the only storage for them. The slot index is kept
 * in a plain field, set by the constructor or the property.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class ctlSlots : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblSlot;
        private Label lblType;
        /// <summary>
        /// The four captions start empty. 1 and 2 sit at x=93 in the top and bottom rows and 3 and
        /// 4 at x=125, so they form a two-by-two grid.
        /// </summary>
        private Label lblInOut1;
        private Label lblInOut2;
        private Label lblStatus;
        private Label lblInOut4;
        private Label lblInOut3;

        private int _slot_index;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblSlot = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblInOut1 = new System.Windows.Forms.Label();
            this.lblInOut2 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblInOut4 = new System.Windows.Forms.Label();
            this.lblInOut3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lblSlot.AutoSize = true;
            this.lblSlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlot.Location = new System.Drawing.Point(10, 17);
            this.lblSlot.Name = "lblSlot";
            this.lblSlot.Size = new System.Drawing.Size(29, 13);
            this.lblSlot.TabIndex = 0;
            this.lblSlot.Text = "Slot";
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(55, 17);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "DVI";
            this.lblInOut1.AutoSize = true;
            this.lblInOut1.Location = new System.Drawing.Point(93, 10);
            this.lblInOut1.Name = "lblInOut1";
            this.lblInOut1.Size = new System.Drawing.Size(0, 13);
            this.lblInOut1.TabIndex = 2;
            this.lblInOut2.AutoSize = true;
            this.lblInOut2.Location = new System.Drawing.Point(93, 29);
            this.lblInOut2.Name = "lblInOut2";
            this.lblInOut2.Size = new System.Drawing.Size(0, 13);
            this.lblInOut2.TabIndex = 3;
            this.lblStatus.BackColor = System.Drawing.Color.Green;
            this.lblStatus.Location = new System.Drawing.Point(155, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(23, 23);
            this.lblStatus.TabIndex = 4;
            this.lblInOut4.AutoSize = true;
            this.lblInOut4.Location = new System.Drawing.Point(125, 29);
            this.lblInOut4.Name = "lblInOut4";
            this.lblInOut4.Size = new System.Drawing.Size(0, 13);
            this.lblInOut4.TabIndex = 6;
            this.lblInOut3.AutoSize = true;
            this.lblInOut3.Location = new System.Drawing.Point(125, 10);
            this.lblInOut3.Name = "lblInOut3";
            this.lblInOut3.Size = new System.Drawing.Size(0, 13);
            this.lblInOut3.TabIndex = 5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblInOut4);
            this.Controls.Add(this.lblInOut3);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblInOut2);
            this.Controls.Add(this.lblInOut1);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblSlot);
            this.Name = "ctlSlots";
            this.Size = new System.Drawing.Size(187, 49);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public ctlSlots()
        {
            InitializeComponent();
        }

        public int slot_index
        {
            get { return _slot_index; }
            set { _slot_index = value; }
        }

        public string slot_in_out_name_1
        {
            get { return lblInOut1.Text; }
            set { lblInOut1.Text = value; }
        }

        public string slot_in_out_name_2
        {
            get { return lblInOut2.Text; }
            set { lblInOut2.Text = value; }
        }

        public string slot_in_out_name_4
        {
            get { return lblInOut4.Text; }
            set { lblInOut4.Text = value; }
        }

        public string slot_in_out_name_3
        {
            get { return lblInOut3.Text; }
            set { lblInOut3.Text = value; }
        }

        public string slot_name
        {
            get { return lblSlot.Text; }
            set { lblSlot.Text = value; }
        }

        public string slot_type
        {
            get { return lblType.Text; }
            set { lblType.Text = value; }
        }

        /// <summary>
        /// Status is kept only as the square's colour: true paints it green and false red. Reading
        /// compares against Color.Green, so any other colour set elsewhere reads as false.
        /// </summary>
        public bool bStatus
        {
            set
            {
                if (value)
                {                    
                    lblStatus.BackColor = Color.Green;
                }
                else
                {                    
                    lblStatus.BackColor = Color.Red;
                }
            }
            get
            {
                if ( lblStatus.BackColor == Color.Green )
                    return true;
                else
                    return false;
            }
        }

        public ctlSlots(int slot_idx)
        {
            InitializeComponent();
            _slot_index = slot_idx;
        }
    }
}
