/*
 * Dialog for choosing the source of four audio channels, A to D, on one scaler output or monitor
 * card. The constructor names each channel label after that output and fills all four combo boxes
 * with the same source list: audio-card inputs first, then each input's AudIn and AFVChoice
 * entries. A caller can preset or read the choices through the AudCH properties. On OK, one
 * "label=choice" command per channel is queued on the Scaler and sending is started, then the form
 * closes. Cancel closes without queuing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class frmAudioChInfo : System.Windows.Forms.Form
    {

        #region Init Dialog
        private System.Windows.Forms.Label lblCHA;
        private System.Windows.Forms.Label lblCHB;
        private System.Windows.Forms.Label lblCHC;
        private System.Windows.Forms.Label lblCHD;
        private System.Windows.Forms.ComboBox combCHA;
        private System.Windows.Forms.ComboBox combCHB;
        private System.Windows.Forms.ComboBox combCHC;
        private System.Windows.Forms.ComboBox combCHD;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCHA = new System.Windows.Forms.Label();
            this.lblCHB = new System.Windows.Forms.Label();
            this.lblCHC = new System.Windows.Forms.Label();
            this.lblCHD = new System.Windows.Forms.Label();
            this.combCHA = new System.Windows.Forms.ComboBox();
            this.combCHB = new System.Windows.Forms.ComboBox();
            this.combCHC = new System.Windows.Forms.ComboBox();
            this.combCHD = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCHA
            // 
            this.lblCHA.AutoSize = true;
            this.lblCHA.Location = new System.Drawing.Point(42, 47);
            this.lblCHA.Name = "lblCHA";
            this.lblCHA.Size = new System.Drawing.Size(35, 13);
            this.lblCHA.TabIndex = 0;
            this.lblCHA.Text = "label1";
            // 
            // lblCHB
            // 
            this.lblCHB.AutoSize = true;
            this.lblCHB.Location = new System.Drawing.Point(42, 79);
            this.lblCHB.Name = "lblCHB";
            this.lblCHB.Size = new System.Drawing.Size(35, 13);
            this.lblCHB.TabIndex = 1;
            this.lblCHB.Text = "label2";
            // 
            // lblCHC
            // 
            this.lblCHC.AutoSize = true;
            this.lblCHC.Location = new System.Drawing.Point(42, 111);
            this.lblCHC.Name = "lblCHC";
            this.lblCHC.Size = new System.Drawing.Size(35, 13);
            this.lblCHC.TabIndex = 2;
            this.lblCHC.Text = "label3";
            // 
            // lblCHD
            // 
            this.lblCHD.AutoSize = true;
            this.lblCHD.Location = new System.Drawing.Point(42, 143);
            this.lblCHD.Name = "lblCHD";
            this.lblCHD.Size = new System.Drawing.Size(35, 13);
            this.lblCHD.TabIndex = 3;
            this.lblCHD.Text = "label4";
            // 
            // combCHA
            // 
            this.combCHA.FormattingEnabled = true;
            this.combCHA.Location = new System.Drawing.Point(206, 47);
            this.combCHA.Name = "combCHA";
            this.combCHA.Size = new System.Drawing.Size(241, 21);
            this.combCHA.TabIndex = 0;
            // 
            // combCHB
            // 
            this.combCHB.FormattingEnabled = true;
            this.combCHB.Location = new System.Drawing.Point(206, 79);
            this.combCHB.Name = "combCHB";
            this.combCHB.Size = new System.Drawing.Size(241, 21);
            this.combCHB.TabIndex = 1;
            // 
            // combCHC
            // 
            this.combCHC.FormattingEnabled = true;
            this.combCHC.Location = new System.Drawing.Point(206, 111);
            this.combCHC.Name = "combCHC";
            this.combCHC.Size = new System.Drawing.Size(241, 21);
            this.combCHC.TabIndex = 2;
            // 
            // combCHD
            // 
            this.combCHD.FormattingEnabled = true;
            this.combCHD.Location = new System.Drawing.Point(206, 143);
            this.combCHD.Name = "combCHD";
            this.combCHD.Size = new System.Drawing.Size(241, 21);
            this.combCHD.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(372, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(282, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAudioChInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 254);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.combCHD);
            this.Controls.Add(this.combCHC);
            this.Controls.Add(this.combCHB);
            this.Controls.Add(this.combCHA);
            this.Controls.Add(this.lblCHD);
            this.Controls.Add(this.lblCHC);
            this.Controls.Add(this.lblCHB);
            this.Controls.Add(this.lblCHA);
            this.Name = "frmAudioChInfo";
            this.Text = "Audio Ch  Info";
            this.Load += new System.EventHandler(this.frmAudioChInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Set by the constructor before the list helpers run, because AddInputAudioCh,
        /// AddAFVChoiceItem and btnOK_Click all read inputs or queue commands through it.
        /// </summary>
        Scaler cur_scaler = null;

        /// <summary>
        /// register label text and item list
        /// </summary>
        public frmAudioChInfo(Scaler s, int out_idx, bool bMornitorCard)
        {
            InitializeComponent();
            this.cur_scaler = s;
            int i;

            string strLable = "";
            // bMornitorCard picks which list out_idx indexes: Mon_List when true, Output_list
            // otherwise. If Fixed_Name were "Out1", lblCHA would read "Out1.AudOutA", and that
            // label text becomes the left side of the command sent on OK.
            if (bMornitorCard == false)
                strLable = cur_scaler.Output_list[out_idx].Fixed_Name + ".AudOut";
            else
                strLable = cur_scaler.Mon_List[out_idx].Fixed_Name + ".AudOut";

            lblCHA.Text = strLable + "A";
            lblCHB.Text = strLable + "B";
            lblCHC.Text = strLable + "C";
            lblCHD.Text = strLable + "D";

            if (s.AudioCardInfo.Count > 0)
            {
                int max = s.AudioCardInfo.Count;
                // Takes AudioCardInfo.Count * AUDIO_CH_NUM entries from AudioInput_list, so that
                // list must hold at least that many items or the indexer throws.
                for (i = 0; i < max * Scaler.AUDIO_CH_NUM; i++)
                {
                    combCHA.Items.Add(s.AudioInput_list[i].Audio_in_fix_name);
                    combCHB.Items.Add(s.AudioInput_list[i].Audio_in_fix_name);
                    combCHC.Items.Add(s.AudioInput_list[i].Audio_in_fix_name);
                    combCHD.Items.Add(s.AudioInput_list[i].Audio_in_fix_name);
                }
            }

            // Items are appended per input, AudIn entries then AFVChoice entries, so the combo
            // order is all card inputs first, then input 0's entries, then input 1's, and so on.
            for (i = 0; i < cur_scaler.Input_list.Count; i++)
            {
                AddInputAudioCh(i);     // 装入输入的 AudioCh
                AddAFVChoiceItem(i);
            }
        }


        private void AddInputAudioCh(int input_idx)
        {
            int ch_max = 4;

            // VGALIKE与HDSDI不一样，需要分开处理
            if (cur_scaler.Input_list[input_idx].CardType.Contains("SDI_HD"))
            {
                ch_max = 2;
                for (int ich = 0; ich < ch_max; ich++)
                {
                    combCHA.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                    combCHB.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                    combCHC.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                    combCHD.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                }
            }
            else
            {
                ch_max = 4;
                for (int ich = 0; ich < ch_max; ich++)
                {
                    combCHA.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                    combCHB.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                    combCHC.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                    combCHD.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AudIn" + clsGlobal.strAudCh[ich]);
                }
            }
        }

        private void AddAFVChoiceItem(int input_idx)
        {
            // Four AFVChoice entries are added for every input, whatever its card type.
            for (int ich = 0; ich < 4; ich++)
            {
                combCHA.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AFVChoice" + clsGlobal.strAudCh[ich]);
                combCHB.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AFVChoice" + clsGlobal.strAudCh[ich]);
                combCHC.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AFVChoice" + clsGlobal.strAudCh[ich]);
                combCHD.Items.Add(cur_scaler.Input_list[input_idx].Alias_name + ".AFVChoice" + clsGlobal.strAudCh[ich]);
            }
        }

        /// <summary>
        /// These properties read and write the combo Text rather than the selected index. With the
        /// default DropDown style, the text need not match a listed item, and typed text is
        /// returned as it stands.
        /// </summary>
        public string AudCHA
        {
            get { return this.combCHA.Text; }
            set { this.combCHA.Text = value; }
        }
        public string AudCHB
        {
            get { return this.combCHB.Text; }
            set { this.combCHB.Text = value; }
        }
        public string AudCHC
        {
            get { return this.combCHC.Text; }
            set { this.combCHC.Text = value; }
        }
        public string AudCHD
        {
            get { return this.combCHD.Text; }
            set { this.combCHD.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strComm = "";

            // Commands are queued in A, B, C, D order, one per channel. A combo left blank is
            // still sent, as "label=" with nothing after the equals sign.
            strComm = this.lblCHA.Text + "=" + combCHA.Text;
            cur_scaler.Add_Sending_Command(strComm);

            strComm = this.lblCHB.Text + "=" + combCHB.Text;
            cur_scaler.Add_Sending_Command(strComm);

            strComm = this.lblCHC.Text + "=" + combCHC.Text;
            cur_scaler.Add_Sending_Command(strComm);

            strComm = this.lblCHD.Text + "=" + combCHD.Text;
            cur_scaler.Add_Sending_Command(strComm);

            // Called once, after all four commands are queued, so that sending starts only when
            // the full set is waiting.
            cur_scaler.SendNextCommand();

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without queuing or sending any command.
            this.Close();
        }

        private void frmAudioChInfo_Load(object sender, EventArgs e)
        {
        }
    }
}
