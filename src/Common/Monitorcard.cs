/*
 * Shows the settings of one scaler output, taken from cur_scaler.Mon_List[out_index], and sends
 * the user's edits back as text commands. The constructor fills the fixed choice lists and the
 * genlock sources. Load starts timer1, and its first tick copies the Mon_List entry into the
 * controls and then sets bStart. Selection handlers record a change only once bStart is true, so
 * filling the controls in code does not count as an edit. OK sends or queues one command per
 * changed setting, starts the queue with SendNextCommand, and lets timer2 close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common
{
    public class Monitorcard : Form
    {
        #region Locals and Init
        /// <summary>
        /// Every read and write of output state goes through cur_scaler.Mon_List[cur_out_index];
        /// the index is not range-checked here.
        /// </summary>
        private Scaler cur_scaler;
        private int cur_out_index;
        private bool bGenlock = false;
        /// <summary>
        /// Stays false until Init_form finishes. It picks the branch in timer1_Tick and keeps the
        /// selection handlers from treating code-driven text changes as user edits.
        /// </summary>
        private bool bStart = false;
        private bool bAspectChange = false;
        private bool bSDICard = false;
        private bool bColourScaleChange = false;
        private bool bAnalogTypeChange = false;
        /// <summary>
        /// UpdateOutput fills combAspect from either this list or SDIAspectRatio, chosen by
        /// bSDICard.
        /// </summary>
        private string[] strAspectRatio = { "4:3", "5:3", "5:4", "16:9", "16:10", "1:1" };
        private string[] SDIAspectRatio = { "4:3", "16:9", "1:1" };
        private string[] strColourScale = { "Auto", "Black", "RGB", "YUV", "YUV_601", "YUV_709" };
        private string[] AnalogType = { "RGBHV", "RGBS", "RGsB", "YUV", "CV+YC" };
        private string[] strAudio = { "Off", "BreakAway" };
        /// <summary>
        /// The trimmed output name at the time of Init_form; btnOK_Click sends an Alias command
        /// only when the trimmed text box differs from it.
        /// </summary>
        private string AliasName;
        /// <summary>
        /// The genlock source text captured in Init_form; btnOK_Click compares it with the fixed
        /// name found for the newly selected alias.
        /// </summary>
        private string locksrc;
        /// <summary>
        /// Holds one audio channel's parsed setting: Channel is the letter, FixedName and AudInfo
        /// come from AnalyAudCH, and AliasName comes from the matching input.
        /// </summary>
        public class AFVChoice
        {
            public string Channel;
            public string FixedName;
            public string AliasName;
            public string AudInfo;
            
            public AFVChoice(string CH)
            {
                Channel = CH;
            }
        }
        /// <summary>
        /// One instance per channel A–D, reused on every Audio click; each conversion overwrites
        /// its fields.
        /// </summary>
        private AFVChoice ChoiceA = new AFVChoice("A");
        private AFVChoice ChoiceB = new AFVChoice("B");
        private AFVChoice ChoiceC = new AFVChoice("C");
        private AFVChoice ChoiceD = new AFVChoice("D");
        /// <summary>
        /// Step counter for timerResUpdate: 0 means the resolution query has not been sent yet.
        /// </summary>
        private int count = 0;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. "NULL" is added first, so it
        /// sits at index 0, which Init_form selects when the output has no genlock source. Only
        /// inputs whose bGenlockOK is set are offered, and only when the scaler reports at least
        /// one output.
        /// </summary>
        public Monitorcard(Scaler s, int out_index)
        {
            InitializeComponent();
            this.cur_scaler = s;
            this.cur_out_index = out_index;

            combAnalogType.Items.AddRange(AnalogType);
            combDisplayType.Enabled = false;
            combGenlockSrc.Items.Add("NULL");
            
            if (s.Output_list.Count> 0)
            {
                foreach (ctlInput input in s.Input_list)
                {
                    if (input.bGenlockOK)
                        combGenlockSrc.Items.Add(input.Alias_name);
                }
            }
            
            combHDCPDownstream.Enabled = false;
            combColorScale.Items.AddRange (strColourScale);
        }

        /// <summary>
        /// The form is not filled here; filling happens on the first timer1 tick.
        /// </summary>
        private void Monitorcard_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }
        public string Fixed_name
        {
            get { return txtFixName.Text; }
            set { txtFixName.Text = value; }
        }
        public string source_name_Alias
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }
        public string AudioSource
        {
            get { return combAudioSrc.Text; }
            set { combAudioSrc.Text = value; }
        }
        public string HDMIFound
        {
            get { return txtHDMIFound.Text; }
            set { txtHDMIFound.Text = value; }
        }
        public string ColourScale
        {
            get { return combColorScale.Text; }
            set { combColorScale.Text = value; }
        }
        public string Resolution
        {
            get { return txtRes.Text; }
            set { txtRes.Text = value; }
        }
        public bool GenLockEnabled
        {
            get { return chkGenlock.Checked; }
            set { chkGenlock.Checked = value; }
        }
        public string GenLockSource
        {
            get { return combGenlockSrc.Text; }
            set { combGenlockSrc.Text = value; }
        }

        /// <summary>
        /// Disabling the timer straight away makes each enable give exactly one tick. On the first
        /// tick UpdateOutput must run before Init_form, because Init_form reads txtName,
        /// GenLockEnabled and GenLockSource, which UpdateOutput has just set. Later ticks, caused
        /// by EditRes_FormClosed, refresh only the aspect and the resolution.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (!bStart)
            {
                UpdateOutput();
                Init_form();
            }
            else
            {
                combAspect.Text = cur_scaler.Mon_List[cur_out_index].Aspect;
                Resolution = cur_scaler.Mon_List[cur_out_index].Resolution;
            }
        }

        /// <summary>
        /// Stores the choice in both AudioSource and Audio of the Mon_List entry and queues
        /// "&lt;Fixed_Name&gt;.Audio=&lt;choice&gt;", e.g. "X.Audio=Off". The command goes out only
        /// when btnOK_Click calls SendNextCommand.
        /// </summary>
        private void SendAudioCmd()
        {
            string cmd_str = "";
            cur_scaler.Mon_List[cur_out_index].AudioSource = combAudioSrc.Text;
            cmd_str = cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".Audio=" + combAudioSrc.Text;
            cur_scaler.Add_Sending_Command(cmd_str);
            cur_scaler.Mon_List[cur_out_index].Audio = combAudioSrc.Text;
        }
        /// <summary>
        /// Runs once per form: the audio items are appended here, so a second call would list them
        /// twice. bStart is set last, so the combo text assignments above do not set the change
        /// flags.
        /// </summary>
        private void Init_form()
        {
            AliasName = txtName.Text.Trim();
            combAudioSrc.Items.AddRange(strAudio);
            combAspect.Text = cur_scaler.Mon_List[cur_out_index].Aspect;
            combColorScale.Text = cur_scaler.Mon_List[cur_out_index].ColourScale;
            lblCardType.Text = cur_scaler.Mon_List[cur_out_index].CardType;
            combAnalogType.Text = cur_scaler.Mon_List[cur_out_index].AnalogType;
            bGenlock = GenLockEnabled;
            locksrc = GenLockSource;
            chkResLocked.Checked = cur_scaler.Mon_List[cur_out_index].bResLocked;
            // A negative index means no genlock source, so index 0 ("NULL") is selected instead of
            // a name.
            if (cur_scaler.Mon_List[cur_out_index].GenlockSource_idx >= 0)
            {
                combGenlockSrc.Text = cur_scaler.Mon_List[cur_out_index].GenLockSource;
            }else combGenlockSrc.SelectedIndex = 0;
            bStart = true;
        }
        public string DisplayType
        {
            get { return combDisplayType.Text; }
            set { combDisplayType.Text = value; }
        }

        public bool HDCPEnabled
        {
            get { return chkHDCP.Checked; }
            set { chkHDCP.Checked = value; }
        }
        /// <summary>
        /// Copies the Mon_List entry into the controls. The aspect items are appended here, so this
        /// must also run only once per form.
        /// </summary>
        private void UpdateOutput()
        {
            source_name_Alias = cur_scaler.Mon_List[cur_out_index].Alias_name;
            Fixed_name = cur_scaler.Mon_List[cur_out_index].Fixed_Name;
            Resolution = cur_scaler.Mon_List[cur_out_index].Resolution;
            GenLockEnabled = cur_scaler.Mon_List[cur_out_index].GenLockOn;
            GenLockSource = cur_scaler.Mon_List[cur_out_index].GenLockSource;
            combHDCPDownstream.Text = cur_scaler.Mon_List[cur_out_index].HDCP_Downstream;

            lblCardType.Text = cur_scaler.Mon_List[cur_out_index].CardType;
            combAnalogType.Text = cur_scaler.Mon_List[cur_out_index].AnalogType;
            
            DisplayType = cur_scaler.Mon_List[cur_out_index].DisplayType;
            
            // The HDCP text is searched for "Active" first, so text containing both words counts
            // as enabled. Text containing neither leaves the check box unchanged, and the designer
            // sets it checked.
            if (cur_scaler.Mon_List[cur_out_index].HDCP.IndexOf("Active",StringComparison.OrdinalIgnoreCase)>=0)
            {
                HDCPEnabled = true;
            }
            else if (cur_scaler.Mon_List[cur_out_index].HDCP.IndexOf("Off", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                HDCPEnabled = false;
            }
            AudioSource = cur_scaler.Mon_List[cur_out_index].Audio;
            HDMIFound = cur_scaler.Mon_List[cur_out_index].HDMI_Found;
            if (bSDICard)
            {
                combAspect.Items.AddRange(SDIAspectRatio);
                label10.Visible = false;
                txtHDMIFound.Visible = false;
            }
            else
                combAspect.Items.AddRange(strAspectRatio);
        }
        
        /// <summary>
        /// FormClosed is hooked before ShowDialog, so EditRes_FormClosed runs when the dialog
        /// closes, before Dispose.
        /// </summary>
        private void btnEditRes_Click(object sender, EventArgs e)
        {
            frmResolutionEdit res = new frmResolutionEdit(cur_scaler, cur_out_index, Resolution,true,chkResLocked.Checked);
            res.FormClosed += EditRes_FormClosed;
            res.ShowDialog();
            res.Dispose();
        }

        /// <summary>
        /// Sends the output's fixed name to the scaler, then re-enables timer1. Because bStart is
        /// already true, the next tick reloads the aspect and the resolution from Mon_List.
        /// </summary>
        private void EditRes_FormClosed(object sender, FormClosedEventArgs e)
        {
            Read_Output();
            timer1.Enabled = true;
        }

        private void Read_Output()
        {
            cur_scaler.SendMsg(Fixed_name);           
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The resolution lock is stored only in Mon_List. Alias, AspectChoice and ColourScale go
        /// out at once through SendMsg, keyed by output_name. Genlock, audio and analog-type
        /// commands are queued under Fixed_Name, then the bare Fixed_Name is queued last and
        /// SendNextCommand starts the queue. timer2 then closes the form 200 ms later.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string cmd_str;

            if (chkResLocked.Checked)
            {
                cur_scaler.Mon_List[cur_out_index].bResLocked = true;
            }
            else
            {
                cur_scaler.Mon_List[cur_out_index].bResLocked = false;
            }
            // The comparison uses the trimmed text, but the command carries txtName.Text as typed.
            if(AliasName != txtName.Text.Trim())
                cur_scaler.SendMsg(cur_scaler.Mon_List[cur_out_index].output_name + ".Alias=" + txtName.Text);
            if (bAspectChange)
                cur_scaler.SendMsg(cur_scaler.Mon_List[cur_out_index].output_name + ".AspectChoice=" + combAspect.Text);
            if (bColourScaleChange)
                cur_scaler.SendMsg(cur_scaler.Mon_List[cur_out_index].output_name + ".ColourScale=" + combColorScale.Text);
            // FindFixName returns "" for "NULL" or for an alias it does not know, so the
            // comparison is made against "" in those cases.
            if (locksrc != FindFixName(combGenlockSrc.Text))
            {
                cmd_str = cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".GenLockSource=" + combGenlockSrc.Text.Trim();
                cur_scaler.Add_Sending_Command(cmd_str);
            }
            // The flag is static and shared through clsGlobal. combAudioSrc_SelectedIndexChanged
            // sets it, and this method does not reset it.
            if (clsGlobal.bAudioSourceChanged)
                SendAudioCmd();
            Update_Analog_Type();
            cur_scaler.Add_Sending_Command(cur_scaler.Mon_List[cur_out_index].Fixed_Name);
            cur_scaler.SendNextCommand();
            timer2.Enabled = true;
        }
        /// <summary>
        /// Linear search by exact, case-sensitive alias; returns the first match's fixed name, or
        /// "" when nothing matches.
        /// </summary>
        private string FindFixName(string AliasName)
        {
            string FixName = "";
            foreach (ctlInput input in cur_scaler.Input_list)
            {
                if (input.Alias_name == AliasName)
                {
                    return input.Fixed_Name;
                }
            }

            return FixName;
        }
        /// <summary>
        /// Acts only when bAnalogTypeChange is set. It queues the AnalogType command and then a
        /// colour-scale command derived from the type. "RGBHV", "RGBS" and "RGsB" contain "RG" and
        /// map to RGB, and "YUV" maps to YUV; chkBlack being checked suppresses both of these.
        /// "CV+YC" always maps to YUV_601. Any text outside the list falls through to Auto.
        /// </summary>
        private void Update_Analog_Type()
        {
            string cmd_str;
            if (bAnalogTypeChange)
            {
                cmd_str = cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".AnalogType=" + combAnalogType.Text;
                cur_scaler.Add_Sending_Command(cmd_str); 
                if (combAnalogType.Text.Contains("YUV"))
                {
                    if (!chkBlack.Checked)
                    {
                        cmd_str = cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".ColourScale=YUV";                        
                        cur_scaler.Add_Sending_Command(cmd_str);
                    }
                }
                else if (combAnalogType.Text.Contains("RG"))
                {
                    if (!chkBlack.Checked)
                    {
                        cmd_str = cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".ColourScale=RGB";
                        cur_scaler.Add_Sending_Command(cmd_str);
                    }
                }
                else if (combAnalogType.Text.Contains("CV+YC"))
                {
                    cur_scaler.Add_Sending_Command(cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".ColourScale=YUV_601");                   
                }
                else
                {
                    cmd_str = cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".ColourScale=Auto";
                    cur_scaler.Add_Sending_Command(cmd_str);
                }
            }
        }

        /// <summary>
        /// Before bStart, a selection change comes from filling the form and is ignored.
        /// </summary>
        private void combAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bStart)
                bAspectChange = true;
        }

        private void combColorScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bStart)
                bColourScaleChange = true;
        }

        private void combAnalogType_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The flag is set on a click, not on a selection change, and bStart is not checked.
        /// Clicking the box without changing it still queues the analog-type commands on OK.
        /// </summary>
        private void combAnalogType_Click(object sender, EventArgs e)
        {
            bAnalogTypeChange = true;
        }

        /// <summary>
        /// Returns the Measured_Resolution of the first input whose alias matches exactly, or ""
        /// when none does, which includes "NULL".
        /// </summary>
        private string FindInputResolution(string AliasName)
        {
            string res = "";
            foreach (ctlInput input in cur_scaler.Input_list)
            {
                if (input.Alias_name == AliasName)
                {
                    return input.Measured_Resolution;                    
                }
            }
            return res;
        }

        /// <summary>
        /// Does nothing until bStart is set. It returns early when the source's resolution already
        /// equals the output's or "NULL" is chosen. Otherwise, after the user confirms, it queues
        /// and sends "&lt;Fixed_Name&gt;.resolution=&lt;res&gt;", disables OK and starts the 3000
        /// ms timerResUpdate. An input with no measured resolution only produces a message.
        /// </summary>
        private void combGenlockSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            string SourceRes = FindInputResolution(combGenlockSrc.Text.Trim());
            string cmd_str;
            if (bStart)
            {
                if (txtRes.Text.Trim() == SourceRes | combGenlockSrc.Text.Trim() == "NULL")
                    return;
                if (SourceRes != "")
                {
                    if(MessageBox.Show(this, "This will set the output resolution to " + SourceRes, "Set matched resolution", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        cmd_str = cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".resolution=" + SourceRes;
                        cur_scaler.Add_Sending_Command(cmd_str);
                        cur_scaler.SendNextCommand();
                        lblWaiting.Visible = true;
                        btnOK.Enabled = false;
                        timerResUpdate.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show("The genlock source is invalid");
                }
                   
            }
            
        }

        /// <summary>
        /// Works in two ticks. The first, 3 s after the change, queues and sends
        /// "&lt;Fixed_Name&gt;.Resolution". The second, 6 s after, copies Mon_List's Resolution
        /// into the form, re-enables OK and resets count to 0 so the sequence can run again.
        /// </summary>
        private void timerResUpdate_Tick(object sender, EventArgs e)
        {
            if (count == 0)
            {
                cur_scaler.Add_Sending_Command(cur_scaler.Mon_List[cur_out_index].Fixed_Name + ".Resolution");
                cur_scaler.SendNextCommand();
                count++;
            }
            else
            {
                timerResUpdate.Enabled = false;
                count = 0;
                Resolution = cur_scaler.Mon_List[cur_out_index].Resolution;
                btnOK.Enabled = true;
                lblWaiting.Visible = false;
                this.Refresh();
            }
        }

        /// <summary>
        /// One-shot delay that closes the form after btnOK_Click has started sending.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            Close();
        }

        /// <summary>
        /// Uses substring matching, so a cardName that is part of a longer FixName also counts as
        /// an audio card.
        /// </summary>
        private bool IsAudioCard(string cardName)
        {
            for (int i = 0; i < cur_scaler.AudioCardInput.Count; i++)
            {
                if (cur_scaler.AudioCardInput[i].FixName.Contains(cardName))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Parses AudCHA with AnalyAudCH. A source on an audio card is returned unchanged;
        /// otherwise the fixed name is swapped for the input's alias. For example "X.Y.Z" gives
        /// fixed name "X.Y" and info "Z", and an input "X.Y" aliased "Cam" yields "Cam.Z". It
        /// returns "NULL" when there are fewer than three parts or no input matches. ConvertAudCHB
        /// to ConvertAudCHD do the same for their channels.
        /// </summary>
        private string ConvertAudCHA()
        {
            
            if (AnalyAudCH(cur_scaler.Mon_List[cur_out_index].AudCHA,ref ChoiceA.FixedName, ref ChoiceA.AudInfo))
            {
                if (IsAudioCard(ChoiceA.FixedName))
                {
                    return cur_scaler.Mon_List[cur_out_index].AudCHA;
                }
                else
                {
                    foreach (ctlInput input in cur_scaler.Input_list)
                    {
                        if (input.Fixed_Name == ChoiceA.FixedName)
                        {
                            ChoiceA.AliasName = input.Alias_name;
                            return ChoiceA.AliasName + "." + ChoiceA.AudInfo;
                        }
                    }
                }
            }
            return "NULL";
        }
        private string ConvertAudCHB()
        {

            if (AnalyAudCH(cur_scaler.Mon_List[cur_out_index].AudCHB, ref ChoiceB.FixedName, ref ChoiceB.AudInfo))
            {
                if (IsAudioCard(ChoiceB.FixedName))
                {
                    return cur_scaler.Mon_List[cur_out_index].AudCHB;
                }
                else
                {
                    foreach (ctlInput input in cur_scaler.Input_list)
                    {
                        if (input.Fixed_Name == ChoiceB.FixedName)
                        {
                            ChoiceB.AliasName = input.Alias_name;
                            return ChoiceB.AliasName + "." + ChoiceB.AudInfo;
                        }
                    }
                }
            }
            return "NULL";
        }
        private string ConvertAudCHC()
        {

            if (AnalyAudCH(cur_scaler.Mon_List[cur_out_index].AudCHC, ref ChoiceC.FixedName, ref ChoiceC.AudInfo))
            {
                if (IsAudioCard(ChoiceC.FixedName))
                {
                    return cur_scaler.Mon_List[cur_out_index].AudCHC;
                }
                else
                {
                    foreach (ctlInput input in cur_scaler.Input_list)
                    {
                        if (input.Fixed_Name == ChoiceC.FixedName)
                        {
                            ChoiceC.AliasName = input.Alias_name;
                            return ChoiceC.AliasName + "." + ChoiceC.AudInfo;
                        }
                    }
                }
            }
            return "NULL";
        }
        private string ConvertAudCHD()
        {

            if (AnalyAudCH(cur_scaler.Mon_List[cur_out_index].AudCHD, ref ChoiceD.FixedName, ref ChoiceD.AudInfo))
            {
                if (IsAudioCard(ChoiceD.FixedName))
                {
                    return cur_scaler.Mon_List[cur_out_index].AudCHD;
                }
                else
                {
                    foreach (ctlInput input in cur_scaler.Input_list)
                    {
                        if (input.Fixed_Name == ChoiceD.FixedName)
                        {
                            ChoiceD.AliasName = input.Alias_name;
                            return ChoiceD.AliasName + "." + ChoiceD.AudInfo;
                        }
                    }
                }
            }
            return "NULL";
        }
        /// <summary>
        /// Splits on '.', and at least three parts are needed. The first two rejoined form the
        /// fixed name and the third is the info; any fourth or later part is dropped. On false,
        /// both ref arguments are left as they were.
        /// </summary>
        private bool AnalyAudCH(string received_string, ref string fixed_name, ref string other)
        {
            string[] items = received_string.Split('.');
            if (items.Length >= 3)
            {
                fixed_name = items[0] + "." + items[1];
                other = items[2];
                return true;
            }
            return false;
        }
        /// <summary>
        /// Hands the four converted channel strings to the audio dialog, shows it modally, and
        /// reads nothing back from it.
        /// </summary>
        private void btnAudio_Click(object sender, EventArgs e)
        {
            frmAudioChInfo cas = new frmAudioChInfo(cur_scaler,cur_out_index,true);
            cas.AudCHA = ConvertAudCHA();
            cas.AudCHB = ConvertAudCHB();
            cas.AudCHC = ConvertAudCHC();
            cas.AudCHD = ConvertAudCHD();
            cas.ShowDialog();               
            cas.Dispose();
            
        }

        /// <summary>
        /// Any selection change marks audio for sending on OK. The Audio button is shown only for
        /// "BreakAway".
        /// </summary>
        private void combAudioSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsGlobal.bAudioSourceChanged = true;
            if (combAudioSrc.Text == "BreakAway")
                btnAudio.Visible = true;
            else
                btnAudio.Visible = false;
        }

        #endregion

        #region Designer

        private IContainer components = null;
        private Label label14;
        private ComboBox combColorScale;
        private Label lblCardType;
        private TextBox txtHDMIFound;
        private Label label10;
        private ComboBox combAspect;
        private Button btnEditRes;
        private TextBox txtRes;
        private Label lblMRes;
        private Button btnCancel;
        private TextBox txtName;
        private Label label5;
        private Button btnOK;
        private TextBox txtFixName;
        private Label label1;
        private Timer timer1;
        private Label lblWaiting;
        private Label lblAnalogType;
        private ComboBox combAnalogType;
        private CheckBox chkResLocked;
        private Label label12;
        private ComboBox combDisplayType;
        private ComboBox combHDCPDownstream;
        private Label label8;
        private Label lblHDCPDownstream;
        private CheckBox chkGenlock;
        private Label label11;
        private ComboBox combGenlockSrc;
        private Label label2;
        private CheckBox chkHDCP;
        private CheckBox chkBlack;
        private Timer timerResUpdate;
        private Timer timer2;
        private Button btnAudio;
        private Label label9;
        private ComboBox combAudioSrc;

        /// <summary>
        /// components owns the three timers, so disposing it stops and frees them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. timer1 keeps the default interval, timerResUpdate uses
        /// 3000 ms and timer2 200 ms. The genlock and HDCP check boxes start disabled, and the HDCP
        /// and Black boxes start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label14 = new System.Windows.Forms.Label();
            this.combColorScale = new System.Windows.Forms.ComboBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.txtHDMIFound = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.combAspect = new System.Windows.Forms.ComboBox();
            this.btnEditRes = new System.Windows.Forms.Button();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.lblMRes = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtFixName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblWaiting = new System.Windows.Forms.Label();
            this.lblAnalogType = new System.Windows.Forms.Label();
            this.combAnalogType = new System.Windows.Forms.ComboBox();
            this.chkResLocked = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.combDisplayType = new System.Windows.Forms.ComboBox();
            this.combHDCPDownstream = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblHDCPDownstream = new System.Windows.Forms.Label();
            this.chkGenlock = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.combGenlockSrc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkHDCP = new System.Windows.Forms.CheckBox();
            this.chkBlack = new System.Windows.Forms.CheckBox();
            this.timerResUpdate = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnAudio = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.combAudioSrc = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(26, 117);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 13);
            this.label14.TabIndex = 103;
            this.label14.Text = "Colour Space";
            // 
            // combColorScale
            // 
            this.combColorScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combColorScale.FormattingEnabled = true;
            this.combColorScale.Location = new System.Drawing.Point(150, 109);
            this.combColorScale.Name = "combColorScale";
            this.combColorScale.Size = new System.Drawing.Size(145, 21);
            this.combColorScale.TabIndex = 102;
            this.combColorScale.SelectedIndexChanged += new System.EventHandler(this.combColorScale_SelectedIndexChanged);
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(321, 16);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(0, 13);
            this.lblCardType.TabIndex = 98;
            // 
            // txtHDMIFound
            // 
            this.txtHDMIFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHDMIFound.Location = new System.Drawing.Point(150, 357);
            this.txtHDMIFound.Name = "txtHDMIFound";
            this.txtHDMIFound.ReadOnly = true;
            this.txtHDMIFound.Size = new System.Drawing.Size(145, 20);
            this.txtHDMIFound.TabIndex = 89;
            this.txtHDMIFound.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(28, 359);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 97;
            this.label10.Text = "HDMI Found";
            // 
            // combAspect
            // 
            this.combAspect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combAspect.FormattingEnabled = true;
            this.combAspect.Location = new System.Drawing.Point(150, 182);
            this.combAspect.Name = "combAspect";
            this.combAspect.Size = new System.Drawing.Size(145, 21);
            this.combAspect.TabIndex = 78;
            this.combAspect.SelectedIndexChanged += new System.EventHandler(this.combAspect_SelectedIndexChanged);
            // 
            // btnEditRes
            // 
            this.btnEditRes.Location = new System.Drawing.Point(324, 72);
            this.btnEditRes.Name = "btnEditRes";
            this.btnEditRes.Size = new System.Drawing.Size(105, 23);
            this.btnEditRes.TabIndex = 73;
            this.btnEditRes.Text = "Resolution Edit";
            this.btnEditRes.UseVisualStyleBackColor = true;
            this.btnEditRes.Click += new System.EventHandler(this.btnEditRes_Click);
            // 
            // txtRes
            // 
            this.txtRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRes.Location = new System.Drawing.Point(150, 74);
            this.txtRes.Name = "txtRes";
            this.txtRes.ReadOnly = true;
            this.txtRes.Size = new System.Drawing.Size(145, 20);
            this.txtRes.TabIndex = 88;
            this.txtRes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMRes
            // 
            this.lblMRes.AutoSize = true;
            this.lblMRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMRes.Location = new System.Drawing.Point(26, 79);
            this.lblMRes.Name = "lblMRes";
            this.lblMRes.Size = new System.Drawing.Size(57, 13);
            this.lblMRes.TabIndex = 90;
            this.lblMRes.Text = "Resolution";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(354, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(150, 9);
            this.txtName.MaxLength = 16;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(145, 20);
            this.txtName.TabIndex = 71;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 84;
            this.label5.Text = "Output Name";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(264, 390);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 69;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtFixName
            // 
            this.txtFixName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFixName.Location = new System.Drawing.Point(150, 42);
            this.txtFixName.Name = "txtFixName";
            this.txtFixName.ReadOnly = true;
            this.txtFixName.Size = new System.Drawing.Size(145, 20);
            this.txtFixName.TabIndex = 85;
            this.txtFixName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "Output Fixed  Name";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblWaiting
            // 
            this.lblWaiting.AutoSize = true;
            this.lblWaiting.Location = new System.Drawing.Point(72, 390);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(73, 13);
            this.lblWaiting.TabIndex = 118;
            this.lblWaiting.Text = "Please wait ...";
            this.lblWaiting.Visible = false;
            // 
            // lblAnalogType
            // 
            this.lblAnalogType.AutoSize = true;
            this.lblAnalogType.Location = new System.Drawing.Point(26, 326);
            this.lblAnalogType.Name = "lblAnalogType";
            this.lblAnalogType.Size = new System.Drawing.Size(66, 13);
            this.lblAnalogType.TabIndex = 116;
            this.lblAnalogType.Text = "Output Type";
            // 
            // combAnalogType
            // 
            this.combAnalogType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combAnalogType.FormattingEnabled = true;
            this.combAnalogType.Location = new System.Drawing.Point(150, 322);
            this.combAnalogType.Name = "combAnalogType";
            this.combAnalogType.Size = new System.Drawing.Size(145, 21);
            this.combAnalogType.TabIndex = 115;
            this.combAnalogType.SelectedIndexChanged += new System.EventHandler(this.combAnalogType_SelectedIndexChanged);
            this.combAnalogType.Click += new System.EventHandler(this.combAnalogType_Click);
            // 
            // chkResLocked
            // 
            this.chkResLocked.AutoSize = true;
            this.chkResLocked.Location = new System.Drawing.Point(324, 184);
            this.chkResLocked.Name = "chkResLocked";
            this.chkResLocked.Size = new System.Drawing.Size(98, 17);
            this.chkResLocked.TabIndex = 114;
            this.chkResLocked.Text = "Aspect Locked";
            this.chkResLocked.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 254);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 113;
            this.label12.Text = "Display Type";
            // 
            // combDisplayType
            // 
            this.combDisplayType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combDisplayType.FormattingEnabled = true;
            this.combDisplayType.Location = new System.Drawing.Point(150, 251);
            this.combDisplayType.Name = "combDisplayType";
            this.combDisplayType.Size = new System.Drawing.Size(145, 21);
            this.combDisplayType.TabIndex = 112;
            // 
            // combHDCPDownstream
            // 
            this.combHDCPDownstream.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combHDCPDownstream.FormattingEnabled = true;
            this.combHDCPDownstream.Location = new System.Drawing.Point(150, 287);
            this.combHDCPDownstream.Name = "combHDCPDownstream";
            this.combHDCPDownstream.Size = new System.Drawing.Size(145, 21);
            this.combHDCPDownstream.TabIndex = 108;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(343, 296);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 104;
            this.label8.Text = "HDCP Active";
            this.label8.Visible = false;
            // 
            // lblHDCPDownstream
            // 
            this.lblHDCPDownstream.AutoSize = true;
            this.lblHDCPDownstream.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDCPDownstream.Location = new System.Drawing.Point(26, 293);
            this.lblHDCPDownstream.Name = "lblHDCPDownstream";
            this.lblHDCPDownstream.Size = new System.Drawing.Size(99, 13);
            this.lblHDCPDownstream.TabIndex = 111;
            this.lblHDCPDownstream.Text = "HDCP Downstream";
            // 
            // chkGenlock
            // 
            this.chkGenlock.AutoSize = true;
            this.chkGenlock.Enabled = false;
            this.chkGenlock.Location = new System.Drawing.Point(324, 153);
            this.chkGenlock.Name = "chkGenlock";
            this.chkGenlock.Size = new System.Drawing.Size(66, 17);
            this.chkGenlock.TabIndex = 105;
            this.chkGenlock.Text = "Genlock";
            this.chkGenlock.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 155);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 110;
            this.label11.Text = "Genlock Source";
            // 
            // combGenlockSrc
            // 
            this.combGenlockSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combGenlockSrc.FormattingEnabled = true;
            this.combGenlockSrc.Location = new System.Drawing.Point(150, 148);
            this.combGenlockSrc.Name = "combGenlockSrc";
            this.combGenlockSrc.Size = new System.Drawing.Size(145, 21);
            this.combGenlockSrc.TabIndex = 106;
            this.combGenlockSrc.SelectedIndexChanged += new System.EventHandler(this.combGenlockSrc_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 188);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 109;
            this.label2.Text = "Display Aspect Ratio ";
            // 
            // chkHDCP
            // 
            this.chkHDCP.AutoSize = true;
            this.chkHDCP.BackColor = System.Drawing.SystemColors.Control;
            this.chkHDCP.Checked = true;
            this.chkHDCP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHDCP.Enabled = false;
            this.chkHDCP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkHDCP.Location = new System.Drawing.Point(322, 295);
            this.chkHDCP.Name = "chkHDCP";
            this.chkHDCP.Size = new System.Drawing.Size(15, 14);
            this.chkHDCP.TabIndex = 119;
            this.chkHDCP.UseVisualStyleBackColor = true;
            this.chkHDCP.Visible = false;
            // 
            // chkBlack
            // 
            this.chkBlack.AutoSize = true;
            this.chkBlack.Location = new System.Drawing.Point(324, 261);
            this.chkBlack.Name = "chkBlack";
            this.chkBlack.Size = new System.Drawing.Size(53, 17);
            this.chkBlack.TabIndex = 117;
            this.chkBlack.Text = "Black";
            this.chkBlack.UseVisualStyleBackColor = true;
            this.chkBlack.Visible = false;
            // 
            // timerResUpdate
            // 
            this.timerResUpdate.Interval = 3000;
            this.timerResUpdate.Tick += new System.EventHandler(this.timerResUpdate_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 200;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnAudio
            // 
            this.btnAudio.Location = new System.Drawing.Point(324, 211);
            this.btnAudio.Name = "btnAudio";
            this.btnAudio.Size = new System.Drawing.Size(75, 23);
            this.btnAudio.TabIndex = 122;
            this.btnAudio.Text = "Audio";
            this.btnAudio.UseVisualStyleBackColor = true;
            this.btnAudio.Click += new System.EventHandler(this.btnAudio_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 218);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 121;
            this.label9.Text = "Audio";
            // 
            // combAudioSrc
            // 
            this.combAudioSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combAudioSrc.FormattingEnabled = true;
            this.combAudioSrc.Location = new System.Drawing.Point(150, 215);
            this.combAudioSrc.Name = "combAudioSrc";
            this.combAudioSrc.Size = new System.Drawing.Size(145, 21);
            this.combAudioSrc.TabIndex = 120;
            this.combAudioSrc.SelectedIndexChanged += new System.EventHandler(this.combAudioSrc_SelectedIndexChanged);
            // 
            // Monitorcard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 430);
            this.Controls.Add(this.btnAudio);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.combAudioSrc);
            this.Controls.Add(this.chkHDCP);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.chkBlack);
            this.Controls.Add(this.lblAnalogType);
            this.Controls.Add(this.combAnalogType);
            this.Controls.Add(this.chkResLocked);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.combDisplayType);
            this.Controls.Add(this.combHDCPDownstream);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblHDCPDownstream);
            this.Controls.Add(this.chkGenlock);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.combGenlockSrc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.combColorScale);
            this.Controls.Add(this.lblCardType);
            this.Controls.Add(this.txtHDMIFound);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.combAspect);
            this.Controls.Add(this.btnEditRes);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.lblMRes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFixName);
            this.Controls.Add(this.label1);
            this.Name = "Monitorcard";
            this.Text = "Monitor Card";
            this.Load += new System.EventHandler(this.Monitorcard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
