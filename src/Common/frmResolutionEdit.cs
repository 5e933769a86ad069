/*
 * Shows one output's current resolution and a list of resolutions to choose from, and on OK queues
 * a Resolution command to the scaler. The constructor fills the list from built-in tables: the
 * monitor EDID table, the SDI list or the output EDID table. Load then clears the slot's
 * resolution table, marks the scaler as receiving and asks the slot's module for its resolutions.
 * A 300 ms timer replaces the list with the slot's table once receiving has ended and the table
 * holds entries. When the resolution is locked, the list is disabled and OK sends nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common
{
    public class frmResolutionEdit : Form
    {
        #region Locals and Init
        private Scaler cur_scaler;
        private ctlOutput cur_output;
        private int cur_slot_index;
        private bool bResLocked;

        public frmResolutionEdit(Scaler s, int out_idx, string resolution, bool bMonitorCard, bool bResLocked)
        {
            InitializeComponent();
            this.cur_scaler = s;
            this.bResLocked = bResLocked;
            if (bMonitorCard)
                cur_output = s.Mon_List[out_idx];
            else
                cur_output = s.Output_list[out_idx];
            // slot_index counts from 1 and Slots_list from 0, so slot 1 maps to index 0; a
            // slot_index of 0 gives -1, which Load rejects.
            cur_slot_index = cur_output.slot_index - 1;

            txtFixName.Text = cur_output.Fixed_Name;
            txtRes.Text = resolution;

            if (bMonitorCard)
                lstRes.Items.AddRange(cur_output.EDIDTable_Mon.ToArray());
            else if (cur_output.bSDICard)
                lstRes.Items.AddRange(cur_output.SDI_Res);
            else
                lstRes.Items.AddRange(cur_output.EDIDTable.ToArray());
            // If no item equals the trimmed text, the list is left with no selection and OK sends
            // nothing until the user picks one.
            lstRes.SelectedItem = resolution.Trim();

            lstRes.Enabled = !bResLocked;
            lblLocked.Visible = bResLocked;
        }

        private void frmResolutionEdit_Load(object sender, EventArgs e)
        {
            // For an out-of-range slot, no request is sent and the timer never starts, so the
            // built-in list stays.
            if (cur_slot_index < 0 || cur_slot_index >= cur_scaler.Slots_list.Count)
                return;

            Scaler.clsResolution_table table = cur_scaler.Slots_list[cur_slot_index].lstResolution;
            // The table is emptied first so that a count of zero in the tick means no new entries
            // have arrived yet.
            table.ListResolution.Clear();
            table.AspectRatio.Clear();
            table.AnalogType.Clear();
            // The scaler is told which slot the reply is for, and the tick waits for bResReceiving
            // to turn false again.
            cur_scaler.cur_slot_index_res = cur_slot_index;
            cur_scaler.bResReceiving = true;
            cur_scaler.SendMsg(cur_scaler.Slots_list[cur_slot_index].SlotName + ".Module_Resolutions()");
            tmrRes.Enabled = true;
        }

        // the slot's table replaces the built-in one once it has come
        private void tmrRes_Tick(object sender, EventArgs e)
        {
            // No range check is needed because only Load enables the timer, and it does so after
            // its own check.
            Scaler.clsResolution_table table = cur_scaler.Slots_list[cur_slot_index].lstResolution;
            // The timer keeps running while either test holds, so an empty reply leaves it polling
            // every 300 ms until the form closes.
            if (cur_scaler.bResReceiving || table.ListResolution.Count == 0)
                return;

            tmrRes.Enabled = false;
            lstRes.Items.Clear();
            lstRes.Items.AddRange(table.ListResolution.ToArray());
            lstRes.SelectedItem = txtRes.Text.Trim();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!bResLocked && lstRes.SelectedIndex >= 0)
            {
                // For example, output "OUT1" with item "1920x1080" queues
                // "OUT1.Resolution=1920x1080"; SendNextCommand then sends the queued command.
                cur_scaler.Add_Sending_Command(cur_output.Fixed_Name + ".Resolution=" + lstRes.SelectedItem.ToString());
                cur_scaler.SendNextCommand();
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmResolutionEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling so that no tick runs against a closed form.
            tmrRes.Enabled = false;
        }
        #endregion

        #region Designer

        private IContainer components = null;
        private Label label1;
        private TextBox txtFixName;
        private Label lblMRes;
        private TextBox txtRes;
        private Label label2;
        private ListBox lstRes;
        private Label lblLocked;
        private Button btnOK;
        private Button btnCancel;
        private Timer tmrRes;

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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFixName = new System.Windows.Forms.TextBox();
            this.lblMRes = new System.Windows.Forms.Label();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstRes = new System.Windows.Forms.ListBox();
            this.lblLocked = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrRes = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Output";
            // 
            // txtFixName
            // 
            this.txtFixName.Location = new System.Drawing.Point(150, 16);
            this.txtFixName.Name = "txtFixName";
            this.txtFixName.ReadOnly = true;
            this.txtFixName.Size = new System.Drawing.Size(145, 20);
            this.txtFixName.TabIndex = 1;
            // 
            // lblMRes
            // 
            this.lblMRes.AutoSize = true;
            this.lblMRes.Location = new System.Drawing.Point(26, 49);
            this.lblMRes.Name = "lblMRes";
            this.lblMRes.Size = new System.Drawing.Size(57, 13);
            this.lblMRes.TabIndex = 2;
            this.lblMRes.Text = "Resolution";
            // 
            // txtRes
            // 
            this.txtRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRes.Location = new System.Drawing.Point(150, 46);
            this.txtRes.Name = "txtRes";
            this.txtRes.ReadOnly = true;
            this.txtRes.Size = new System.Drawing.Size(145, 20);
            this.txtRes.TabIndex = 3;
            this.txtRes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "New Resolution";
            // 
            // lstRes
            // 
            this.lstRes.FormattingEnabled = true;
            this.lstRes.Location = new System.Drawing.Point(150, 79);
            this.lstRes.Name = "lstRes";
            this.lstRes.Size = new System.Drawing.Size(145, 199);
            this.lstRes.TabIndex = 5;
            // 
            // lblLocked
            // 
            this.lblLocked.AutoSize = true;
            this.lblLocked.Location = new System.Drawing.Point(26, 289);
            this.lblLocked.Name = "lblLocked";
            this.lblLocked.Size = new System.Drawing.Size(96, 13);
            this.lblLocked.TabIndex = 6;
            this.lblLocked.Text = "Resolution Locked";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(139, 312);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(220, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tmrRes
            // 
            this.tmrRes.Interval = 300;
            this.tmrRes.Tick += new System.EventHandler(this.tmrRes_Tick);
            // 
            // frmResolutionEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 350);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblLocked);
            this.Controls.Add(this.lstRes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.lblMRes);
            this.Controls.Add(this.txtFixName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmResolutionEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resolution Edit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmResolutionEdit_FormClosed);
            this.Load += new System.EventHandler(this.frmResolutionEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
