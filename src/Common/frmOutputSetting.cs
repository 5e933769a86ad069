/*
 * Edits the settings of one output of a Scaler and turns the user's changes into text commands for
 * the device. The caller passes the Scaler to the constructor and sets Form_index; on Load, timer1
 * fires once after 300 ms and fills the controls from Output_list[Form_idx] through
 * Update_Res_AnalogType, UpdateOutput and Init_form. Init_form records the starting values and
 * finally sets bStart, and from then on the change handlers raise dirty flags. On OK, btnOK_Click
 * compares those flags and starting values, queues only the changed settings with
 * Add_Sending_Command, and starts the queue with SendNextCommand. Choosing a genlock source starts
 * a second chain: ask for the input, wait 1 s, offer to match the resolution, then poll twice at 3
 * s.
 */
using System;
using System.Windows.Forms;
using Communication;

namespace Common
{
    public partial class frmOutputSetting : Form
    {
        
        #region Form values

        /// <summary>
        /// Wraps the read-only fixed-name box; UpdateOutput fills it from the output's Fixed_Name.
        /// </summary>
        public string Fixed_name
        {
            get
            {
                return txtFixName.Text;
            }
            set
            {
                this.txtFixName.Text = value;
            }
        }

        /// <summary>
        /// Editable alias box; btnOK_Click compares its trimmed text with AliasName, taken in
        /// Init_form, to decide whether to send an Alias command.
        /// </summary>
        public string source_name_Alias
        {
            get
            {
                return this.txtName.Text;
            }
            set
            {
                this.txtName.Text = value;
            }
        }

        /// <summary>
        /// Index into cur_scaler.Output_list that every handler uses; it must be set before the
        /// form loads, because timer1_Tick reads Output_list[Form_idx] 300 ms after Load.
        /// </summary>
        public int Form_index
        {
            get
            {
                return this.Form_idx;
            }
            set
            {
                this.Form_idx = value;
            }
        }

        /// <summary>
        /// Returns 1 when the box is empty or not numeric, e.g. before UpdateOutput has filled it;
        /// Read_Output builds its query from this value.
        /// </summary>
        public int slot_index
        {
            get
            {
                int ret;
                if (int.TryParse(txtSlot_index.Text, out ret))
                    return ret;
                else
                    return 1;
            }
            set
            {
                txtSlot_index.Text = value.ToString();
            }
        }

        /// <summary>
        /// Same fallback to 1 as slot_index when the text does not parse.
        /// </summary>
        public int output_inSlot_index
        {
            get
            {
                int ret;
                if (int.TryParse(txtOut_insideSlot_index.Text, out ret))
                    return ret;
                else
                    return 1;
                
            }
            set
            {
                txtOut_insideSlot_index.Text = value.ToString();
            }
        }

        /// <summary>
        /// The checkbox is disabled in the designer, so this only shows the status; UpdateOutput
        /// sets it from the output's HDCP text.
        /// </summary>
        public bool HDCPEnabled
        {
            get
            {
                return chkHDCP.Checked;
            }
            set
            {
                chkHDCP.Checked = value;
            }
        }

        /// <summary>
        /// Set by UpdateOutput before Init_form adds the strAudio items; Init_form then clears
        /// clsGlobal.bAudioSourceChanged so this first fill does not count as an edit.
        /// </summary>
        public string AudioSource
        {
            get
            {
                return combAudioSrc.Text;
            }
            set
            {
                combAudioSrc.Text = value;
            }
        }

        /// <summary>
        /// Display only, since chkGenlock is disabled; btnOK_Click never sends this flag.
        /// </summary>
        public bool GenLockEnabled
        {
            get
            {
                return chkGenlock.Checked;
            }
            set
            {
                chkGenlock.Checked = value;
            }
        }

        /// <summary>
        /// Setting the text can raise combGenlockSrc_SelectedIndexChanged, which acts only once
        /// bStart is true.
        /// </summary>
        public string GenLockSource
        {
            get
            {
                return combGenlockSrc.Text;
            }
            set
            {
                combGenlockSrc.Text = value;
            }
        }

        /// <summary>
        /// The SDI or full aspect list is added in UpdateOutput, so a value set earlier may not
        /// match any item.
        /// </summary>
        public string AspectRatio
        {
            get
            {
                return combAspect.Text;
            }
            set
            {
                combAspect.Text = value;
            }
        }

        /// <summary>
        /// Compared by nothing; only bHDCP_DownChange decides whether btnOK_Click sends this value.
        /// </summary>
        public string HDCP_Downstream
        {
            get
            {
                return combHDCPDownstream.Text;

            }
            set
            {
                combHDCPDownstream.Text = value;
            }
        }

        public string HDMIFound
        {
            get
            {
                return txtHDMIFound.Text;
            }
            set
            {
                txtHDMIFound.Text = value;
            }
        }

        /// <summary>
        /// Read-only box refreshed from the scaler's cached Resolution by timer1_Tick and
        /// timerResUpdate_Tick; SetGenlockSource compares it with the genlock input's measured
        /// resolution.
        /// </summary>
        public string Resolution
        {
            get
            {
                return txtRes.Text;
            }
            set
            {
                txtRes.Text = value;
            }
        }

        /// <summary>
        /// btnOK_Click sends this text when bDisplayTypeChanged is set, mapping "Unknown" to
        /// "none".
        /// </summary>
        public string DisplayType
        {
            get
            {
                return combDisplayType.Text;
            }
            set
            {
                combDisplayType.Text = value;
            }
        }
        #endregion

                
        #region Private values

        /// <summary>
        /// Backing field of Form_index.
        /// </summary>
        private int Form_idx;
        /// <summary>
        /// Set by any click or key release on combInput; only then does btnOK_Click send a routing
        /// command. Cancel clears it.
        /// </summary>
        private bool bChanged = false;
        /// <summary>
        /// Public so the caller can tell, after the dialog closes, that Cancel was pressed.
        /// </summary>
        public bool bCancel = false;
        /// <summary>
        /// This flag and the HDCP, display type and gamma flags are raised only after bStart, so
        /// filling the controls in code is not taken as an edit.
        /// </summary>
        private bool bAspectChange = false;
        private bool bHDCP_DownChange = false;
        /// <summary>
        /// False until Init_form ends. It gates the change handlers and makes timer1_Tick choose a
        /// full fill (first tick) or a light refresh (later ticks).
        /// </summary>
        private bool bStart = false;
        /// <summary>
        /// True when the output's CardType contains "SDI"; it hides HDMI, HDCP, analog and display
        /// type controls and selects the SDI aspect list.
        /// </summary>
        private bool bSDICard = false;
        private bool bHDBASETCard = false;
        /// <summary>
        /// When true, UpdateOutput hides the resolution edit button.
        /// </summary>
        private bool bNonScalingCard = false;
        /// <summary>
        /// Set by any click on combAnalogType, with no bStart check, so a click that does not
        /// change the value still resends the analog type.
        /// </summary>
        private bool bAnalogTypeChange = false;
        private bool bFastSwitch = false;
        /// <summary>
        /// Wanted raw-switch state from the combo on OK; bPreRawSwitch holds the state read in
        /// Init_form, and UpdateRawSwitch compares the two.
        /// </summary>
        private bool bRawSwitch = false;
        private bool bPreRawSwitch = false;
        /// <summary>
        /// True if ColourScale contained "Black" at load; btnOK_Click sends a ColourScale command
        /// only when chkBlack differs from it.
        /// </summary>
        private bool _bBlack = false;
        private bool bGenlock = false;
        private bool bDisplayTypeChanged = false;
        /// <summary>
        /// Genlock source text at load, compared on OK with both the combo text and its fixed name.
        /// </summary>
        private string locksrc;
        private Scaler cur_scaler;
        /// <summary>
        /// Trimmed alias at load; Cancel writes it back into txtName.
        /// </summary>
        private string AliasName;
        private int ret;
        /// <summary>
        /// Aspect choices for non-SDI outputs; SDI outputs get the shorter SDIAspectRatio list.
        /// </summary>
        private string[] strAspectRatio = new string[6] { "4:3", "5:3", "5:4", "16:9", "16:10", "1:1" };
        private string[] SDIAspectRatio = new string[3] { "4:3", "16:9", "1:1"};
        /// <summary>
        /// The analog type text also picks the ColourScale by substring: "YUV" gives YUV, any of
        /// the three "RG" types gives RGB, "CV+YC" gives YUV_601.
        /// </summary>
        private string[] AnalogType = new string[5]{"RGBHV", "RGBS", "RGsB", "YUV", "CV+YC"};
        /// <summary>
        /// Only two analog types are offered for HDBASET cards.
        /// </summary>
        private string[] AnalogType_HDBASET = new string[2] { "RGBHV", "YUV" };
        /// <summary>
        /// Choosing "BreakAway" shows btnAudio for per-channel routing.
        /// </summary>
        private string[] strAudio = new string[3] { "Off","AFV","BreakAway"};

        /// <summary>
        /// Scratch holders for the four audio channels A to D; ConvertAudCHA to ConvertAudCHD fill
        /// their fields through AnalyAudCH's ref parameters.
        /// </summary>
        AFVChoice ChoiceA = new AFVChoice("A");
        AFVChoice ChoiceB = new AFVChoice("B");
        AFVChoice ChoiceC = new AFVChoice("C");
        AFVChoice ChoiceD = new AFVChoice("D");
        /// <summary>
        /// Set by a change to any of the three gamma boxes after bStart; OK then sends all three
        /// values.
        /// </summary>
        private bool bGammaChanged = false;
        #endregion

        #region Construction

        /// <summary>
        /// Item 0 of combInput and combGenlockSrc is "NULL", so Input_list[i] sits at combInput
        /// index i+1; Init_form depends on this offset. The genlock list holds only inputs with
        /// bGenlockOK, so its indices do not follow Input_list.
        /// </summary>
        public frmOutputSetting(Scaler s)
        {
            InitializeComponent();
            string[] stHDCPDownstream = new string[3] { "HoldOn","KeepOff","FollowSources" };
            string[] stDisplayType = new string[4] { "Monitor","Projector","Repeater","Unknown" };
            // Order matters: Items[0] means raw switch off and Items[1] means on, both in
            // Init_form and in btnOK_Click.
            string[] stRawSwitch = new string[2] { "Fade through Black","Freeze and Cut" };
            cur_scaler = s;
            this.combInput.Items.Add("NULL");
            this.combGenlockSrc.Items.Add("NULL");
            this.combDisplayType.Items.AddRange(stDisplayType);
            this.combRawSwitch.Items.AddRange(stRawSwitch);
            // Inputs are listed only when the scaler reports at least one output.
            if (s.Output_list.Count > 0)
            {
                foreach(ctlInput l in s.Input_list)
                {
                    this.combInput.Items.Add(l.Alias_name);
                    if (l.bGenlockOK)
                        this.combGenlockSrc.Items.Add(l.Alias_name);
                }
            }

            this.combHDCPDownstream.Items.AddRange(stHDCPDownstream);
        }

        #endregion


        #region Button calling

        /// <summary>
        /// Commands go into the scaler's queue and one SendNextCommand at the end starts sending
        /// them. Each setting is queued only when its flag, or a comparison with the value taken in
        /// Init_form, shows a change. Alias, aspect, HDCP downstream and routing commands use
        /// output_name, while the other commands use Fixed_Name.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sel;
            string cmd;
            // Aspect lock is stored only on the output object; no command is sent for it.
            if (chkResLocked.Checked)
                cur_scaler.Output_list[Form_idx].bResLocked = true;
            else
                cur_scaler.Output_list[Form_idx].bResLocked = false;

            cur_scaler.SendMsg(cur_scaler.Output_list[Form_idx].Fixed_Name);

            // Text that matches neither item leaves bRawSwitch at its last value, which starts as
            // false.
            if (combRawSwitch.Text.Contains(combRawSwitch.Items[0].ToString()))
                this.bRawSwitch = false;

            if (combRawSwitch.Text.Contains(combRawSwitch.Items[1].ToString()))
                this.bRawSwitch = true;


            // With "Apply to All Outputs" checked, the command goes to every output even when
            // nothing changed.
            UpdateRawSwitch(chkAllOutput.Checked);

            //Aliasname
            if (AliasName != this.txtName.Text.Trim())
                cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].output_name + ".Alias=" + this.txtName.Text);

            //aspect
            if (this.bAspectChange)
                cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].output_name + ".AspectChoice=" + combAspect.Text);

            if (this.bHDCP_DownChange)
                cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].output_name + ".HDCP_Downstream=" + combHDCPDownstream.Text);

            // Commands are sent only on a real change: checked while bars are 0 turns them on with
            // 4, unchecked while above 0 turns them off with 0.
            if (this.chkAudioBars.Checked)
            {
                if (cur_scaler.Output_list[Form_idx].audioBars == 0)
                {
                    cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].Fixed_Name + ".AudioBars=4");
                }
            }
            else
            {
                if(cur_scaler.Output_list[Form_idx].audioBars > 0)
                {
                    cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].Fixed_Name + ".AudioBars=0");
                }
            }
            

            // "NULL" sets both input indices to -1 and queues "NULL>" plus the fixed name. Any
            // other choice is matched by alias: for example Input_list[2] with alias Cam2 sets the
            // indices to 2 and queues "Cam2>" plus output_name. If aliases repeat, each match
            // queues a command and the last match sets the indices.
            if (bChanged)
            {
                sel = combInput.Text;
                if (sel == "NULL")
                {
                    cur_scaler.Output_list[Form_idx].preview_to_input_idx = cur_scaler.Output_list[Form_idx].connected_to_input_idx = -1;
                    cur_scaler.Output_list[Form_idx].bTaken = true;
                    cur_scaler.Add_Sending_Command(sel + ">" + cur_scaler.Output_list[Form_idx].Fixed_Name);
                    cur_scaler.SendNextCommand();
                }
                else
                {
                    for (int i = 0; i < cur_scaler.Input_list.Count; i++)
                    {
                        if (cur_scaler.Input_list[i].Alias_name == sel)
                        {
                            cur_scaler.Output_list[Form_idx].preview_to_input_idx = cur_scaler.Output_list[Form_idx].connected_to_input_idx = i;
                            cur_scaler.Output_list[Form_idx].bTaken = true;
                            cur_scaler.Add_Sending_Command(sel + ">" + cur_scaler.Output_list[Form_idx].output_name);
                            cur_scaler.SendNextCommand();
                        }
                    }
                }
            }



            //Genlock
            if (locksrc != combGenlockSrc.Text)
            {
                // locksrc may hold an alias or a fixed name, so nothing is sent when it equals
                // either the combo text or the fixed name FindFixName returns for it; FindFixName
                // gives "" for "NULL" or an unknown alias.
                if (locksrc != FindFixName(combGenlockSrc.Text))
                {
                    cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".GenLockSource=" + combGenlockSrc.Text.Trim();
                    cur_scaler.Add_Sending_Command(cmd);
                }
            }

            // All three gamma values are sent trimmed, as typed.
            if (bGammaChanged)
            {
                cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".GammaRed=" + txtRedGamma.Text.Trim();
                cur_scaler.Add_Sending_Command(cmd);
                cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".GammaGreen=" + txtGreenGamma.Text.Trim();
                cur_scaler.Add_Sending_Command(cmd);
                cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".GammaBlue=" + txtBlueGamma.Text.Trim();
                cur_scaler.Add_Sending_Command(cmd);
            }


            // The flag lives in clsGlobal, is cleared in Init_form and is raised by
            // combAudioSrc_SelectedIndexChanged.
            if (clsGlobal.bAudioSourceChanged)
                SendAudioCmd();


            //Display Type
            if (bDisplayTypeChanged)
            {
                if (combDisplayType.Text == "Unknown")
                    cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".DisplayType=none";
                else
                    cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".DisplayType=" + combDisplayType.Text;
                cur_scaler.Add_Sending_Command(cmd);
            }
            //Colourscale black
            if (this._bBlack != chkBlack.Checked)
            {
                if (chkBlack.Checked)
                {
                    cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=Black";
                    cur_scaler.Add_Sending_Command(cmd);
                }
                else
                {
                    if (bSDICard)
                    {
                        cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=Auto";
                        cur_scaler.Add_Sending_Command(cmd);
                    }
                    else
                    {
                        if (combAnalogType.Text.Contains("YUV"))
                        {
                            cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=YUV";
                            cur_scaler.Add_Sending_Command(cmd);
                        }
                        else if(combAnalogType.Text.Contains("RG"))
                        {
                            cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=RGB";
                            cur_scaler.Add_Sending_Command(cmd);
                        }
                        else if(combAnalogType.Text.Contains("CV+YC"))
                        {
                            cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=YUV_601";
                            cur_scaler.Add_Sending_Command(cmd);
                        }
                        else
                        {
                            cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=Auto";
                            cur_scaler.Add_Sending_Command(cmd);
                        }
                    }
                }
               
            }


            // Runs after the ColourScale step, so if the analog type also changed, its AnalogType
            // and ColourScale commands come later in the queue.
            Update_Analog_Type();

            cur_scaler.SendNextCommand();

            // The form closes right after the queue is started; replies are handled by the scaler.
            this.Close();
        }

        /// <summary>
        /// Sends "On" or "Off". In per-output mode a command is queued only when the state differs
        /// from the loaded one, and bPreRawSwitch is updated after it. In global mode one command
        /// is queued for each output in Output_list.
        /// </summary>
        private void UpdateRawSwitch(bool bGlobal)
        {
            string strS = "On";
            
            if (!bRawSwitch)
                strS = "Off";



            if (!bGlobal)
            {
                if (bPreRawSwitch != bRawSwitch)
                {
                    cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].Fixed_Name + ".RawMatrixSwitch =" + strS);
                    bPreRawSwitch = bRawSwitch;
                }
            }
            else
            {
                foreach (ctlOutput l in cur_scaler.Output_list)
                    cur_scaler.Add_Sending_Command(l.Fixed_Name + ".RawMatrixSwitch = " + strS);
            }

        }

        /// <summary>
        /// Acts only when bAnalogTypeChange is set: it queues the analog type, then a matching
        /// ColourScale. It skips YUV and RGB while Black is ticked, but always sends YUV_601 for
        /// CV+YC. Any exception is caught and ignored, so btnOK_Click still reaches SendNextCommand
        /// and Close.
        /// </summary>
        private void Update_Analog_Type()
        {
            try
            {
                string cmd;
                if (bAnalogTypeChange)
                {
                    cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".AnalogType=" + combAnalogType.Text;
                    cur_scaler.Add_Sending_Command(cmd);

                    if (combAnalogType.Text.Contains("YUV"))
                    {
                        if (!chkBlack.Checked)
                        {
                            cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=YUV";
                            cur_scaler.Add_Sending_Command(cmd);
                        }

                    }
                    else if (combAnalogType.Text.Contains("RG"))
                    {
                        if (!chkBlack.Checked)
                        {
                            cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=RGB";
                            cur_scaler.Add_Sending_Command(cmd);
                        }
                            
                    }
                    else if (combAnalogType.Text.Contains("CV+YC"))
                    {
                        cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=YUV_601");
                    }
                    else
                    {
                        cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".ColourScale=Auto";
                        cur_scaler.Add_Sending_Command(cmd);
                    }
     
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Updates both AudioSource and Audio on the output object and queues the ".Audio=" command
        /// with the combo text.
        /// </summary>
        private void SendAudioCmd()
        {
            string sel = "";

            cur_scaler.Output_list[Form_idx].AudioSource = combAudioSrc.Text;
            sel = cur_scaler.Output_list[Form_idx].Fixed_Name + ".Audio=" + combAudioSrc.Text;
            cur_scaler.Add_Sending_Command(sel);
            cur_scaler.Output_list[Form_idx].Audio = combAudioSrc.Text;
        }

        /// <summary>
        /// Runs only when the connected input index is above zero. The input's audio source name is
        /// mapped to an audio input's fixed name; "Embedded" stops here, and a name with no match
        /// is sent as is. The result is queued for four channels named by clsGlobal.strAudCh[0..3],
        /// and also to SlaveBy when that is not "NULL".
        /// </summary>
        private void CheckAudioSource()
        {
            string cmd = "";
            int in_source_idx;
            string out_source;
            if (cur_scaler.Output_list[Form_idx].connected_to_input_idx > 0)
            {
                in_source_idx = cur_scaler.Output_list[Form_idx].connected_to_input_idx;
                out_source = cur_scaler.Input_list[in_source_idx].Audio_Source;
                if (out_source == "Embedded")
                    return;
                foreach (ctlAudioInput l in cur_scaler.AudioInput_list)
                {
                    if (out_source == l.Audio_input_name)
                    {
                        out_source = l.Audio_in_fix_name;
                        break;
                    }
                }

                for (int c = 0; c < 4; c++)
                {
                    cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".AudOut" + clsGlobal.strAudCh[c] + "=" + out_source;
                    cur_scaler.Add_Sending_Command(cmd);
                }
                //slave by
                if (cur_scaler.Output_list[Form_idx].SlaveBy!= "NULL")
                {
                    cmd = cur_scaler.Output_list[Form_idx].SlaveBy + "=" + out_source;
                    cur_scaler.Add_Sending_Command(cmd);
                }

            }
        }

        /// <summary>
        /// Returns the first input whose alias matches, or "" when none does, e.g. for "NULL".
        /// </summary>
        private string FindFixName(string AliasName)
        {
            string reString = "";

            foreach (ctlInput f in cur_scaler.Input_list)
            {
                if (f.Alias_name == AliasName)
                    return f.Fixed_Name;
            }

            return reString;
        }

        /// <summary>
        /// Returns "" when no input has this alias; SetGenlockSource takes "" to mean an invalid
        /// source.
        /// </summary>
        private string FindInputResolution(string AliasName)
        {
            string reString = "";

            foreach (ctlInput f in cur_scaler.Input_list)
            {
                if (f.Alias_name == AliasName)
                    return f.Measured_Resolution;
            }

            return reString;
        }

        /// <summary>
        /// Sends SendMsg with the alias of each matching input; Measured_Resolution is read later,
        /// when tmrInputRes fires 1 s after this.
        /// </summary>
        private void GettingInputResolution(string AliasName)
        {
            foreach (ctlInput f in cur_scaler.Input_list)
            {
                if (f.Alias_name == AliasName)
                    cur_scaler.SendMsg(f.Alias_name);
            }
        }

        /// <summary>
        /// Runs on every timer1 tick. On the first tick UpdateOutput has not run yet, so
        /// bHDBASETCard is still false and the full list is loaded; Init_form then replaces it
        /// through SetHDBASELayout.
        /// </summary>
        private void Update_Res_AnalogType()
        {
            Resolution = cur_scaler.Output_list[Form_idx].Resolution;
            combAnalogType.Items.Clear();
            if (bHDBASETCard)
                combAnalogType.Items.AddRange(AnalogType_HDBASET);
            else
                combAnalogType.Items.AddRange(AnalogType);

            // Set after the items so the stored type can match an entry in the new list.
            combAnalogType.Text = cur_scaler.Output_list[Form_idx].AnalogType;
        }

        /// <summary>
        /// Runs once, on the first timer1 tick. It sets the card flags from CardType and copies the
        /// output's values into the controls through the form properties.
        /// </summary>
        private void UpdateOutput()
        {
            if (cur_scaler.Output_list[Form_idx].CardType.Contains("SDI"))
                bSDICard = true;
			else
				bSDICard = false;

            if (cur_scaler.Output_list[Form_idx].CardType.Contains("HDBASET"))
                bHDBASETCard = true;
            else
                bHDBASETCard = false;

            this.source_name_Alias = cur_scaler.Output_list[Form_idx].Alias_name;
            this.Fixed_name = cur_scaler.Output_list[Form_idx].Fixed_Name;
            this.slot_index = cur_scaler.Output_list[Form_idx].slot_index;
            this.output_inSlot_index = cur_scaler.Output_list[Form_idx].output_inslot_idx;
            this.GenLockEnabled = cur_scaler.Output_list[Form_idx].GenLockOn;
            this.GenLockSource = cur_scaler.Output_list[Form_idx].GenLockSource;
            this.Resolution = cur_scaler.Output_list[Form_idx].Resolution;
            this.DisplayType = cur_scaler.Output_list[Form_idx].DisplayType;

            // "Active" anywhere in the HDCP text ticks the box and "Off" clears it; text with
            // neither leaves the checkbox as it is (checked by default in the designer).
            if (cur_scaler.Output_list[Form_idx].HDCP.IndexOf("Active", StringComparison.OrdinalIgnoreCase) >= 0)
                this.HDCPEnabled = true;
            else if (cur_scaler.Output_list[Form_idx].HDCP.IndexOf("Off", StringComparison.OrdinalIgnoreCase) >= 0)
                this.HDCPEnabled = false;
            this.HDMIFound = cur_scaler.Output_list[Form_idx].HDMI_Found;
            this.AudioSource = cur_scaler.Output_list[Form_idx].Audio;
            // Aspect items are added here, not in the constructor, because the list depends on the
            // card type.
            if (bSDICard)
            {
                this.combAspect.Items.AddRange(SDIAspectRatio);
                this.combHDCPDownstream.Enabled = false;

                lblHDMI.Visible = false;
                txtHDMIFound.Visible = false;
                chkHDCP.Visible = false;
                label8.Visible = false;
                lblAnalogType.Visible = false;
                combAnalogType.Visible = false;

            }
            else
                this.combAspect.Items.AddRange(strAspectRatio);

            if (this.bNonScalingCard)
            {
                this.btnEditRes.Visible = false;
            }
        }

        private void SetHDBASELayout()
        {
            combAnalogType.Items.Clear();
            combAnalogType.Items.AddRange(AnalogType_HDBASET);
        }

        /// <summary>
        /// Records the starting values that btnOK_Click compares against. Assignments here fire
        /// change handlers, but bStart is still false, so no dirty flag is raised.
        /// </summary>
        private void Init_form()
        {
            AliasName = txtName.Text.Trim();
            // Adds one to skip the "NULL" item: connected_to_input_idx 2 selects index 3, and -1
            // selects "NULL".
            if (cur_scaler.Output_list[Form_idx].connected_to_input_idx >= 0)
                combInput.SelectedIndex = cur_scaler.Output_list[Form_idx].connected_to_input_idx + 1;
            else
                combInput.SelectedIndex = 0;
            if (cur_scaler.Output_list[Form_idx].audioBars > 0)
                chkAudioBars.Checked = true;
            else
                chkAudioBars.Checked = false;

            bGenlock = GenLockEnabled;
            locksrc = GenLockSource;
            // A negative genlock index selects the "NULL" item.
            if (cur_scaler.Output_list[Form_idx].GenlockSource_idx >= 0)
                combGenlockSrc.Text = cur_scaler.Output_list[Form_idx].GenLockSource;
            else
                combGenlockSrc.SelectedIndex = 0;

            // Any "On" in the RawSwitch text, ignoring case, selects Items[1]; bPreRawSwitch is
            // then worked out again from the combo text.
            if (cur_scaler.Output_list[Form_idx].RawSwitch.IndexOf("On", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                bFastSwitch = true;
                this.combRawSwitch.SelectedText = combRawSwitch.Items[1].ToString();
            }
            else
            {
                bFastSwitch = false;
                this.combRawSwitch.SelectedText = combRawSwitch.Items[0].ToString();
            }

            if (combRawSwitch.Text.Contains(combRawSwitch.Items[0].ToString()))
                this.bPreRawSwitch = false;

            if (combRawSwitch.Text.Contains(combRawSwitch.Items[1].ToString()))
                this.bPreRawSwitch = true;


            this.combAspect.Text = cur_scaler.Output_list[Form_idx].Aspect;

            this.combHDCPDownstream.Text = cur_scaler.Output_list[Form_idx].HDCP_Downstream;

            this.txtRedGamma.Text= cur_scaler.Output_list[Form_idx].REDGamma;
            this.txtGreenGamma.Text= cur_scaler.Output_list[Form_idx].GREENGamma;
            this.txtBlueGamma.Text = cur_scaler.Output_list[Form_idx].BLUEGamma;

            this.lblCardType.Text = cur_scaler.Output_list[Form_idx].CardType;

            // Clears the flag that the AudioSource assignment in UpdateOutput may have raised.
            clsGlobal.bAudioSourceChanged = false;

            chkResLocked.Checked = cur_scaler.Output_list[Form_idx].bResLocked;

            // _bBlack is only set to true here; it starts false, so the else branch needs no
            // assignment.
            if(cur_scaler.Output_list[Form_idx].ColourScale.Contains("Black"))
            {
                this.chkBlack.Checked = true;
                this._bBlack = true;
            }
            else
            {
                this.chkBlack.Checked = false;
            }

            combAudioSrc.Items.AddRange(strAudio);

            if (this.bSDICard)
                SetSDILayout();

            if (this.bHDBASETCard)
                SetHDBASELayout();
            // Set last, so later events count as user edits.
            bStart = true;
        }

        /// <summary>
        /// Hides more controls than UpdateOutput does for SDI, including HDCP downstream and
        /// display type.
        /// </summary>
        private void SetSDILayout()
        {
            this.txtHDMIFound.Visible = false;
            this.lblHDMI.Visible = false;

            this.lblHDCPDownstream.Visible = false;
            this.combHDCPDownstream.Visible = false;

            lblAnalogType.Visible = false;
            combAnalogType.Visible = false;

            lblDisplayType.Visible = false;
            combDisplayType.Visible = false;
        }

        /// <summary>
        /// Filling the controls is deferred to timer1, which runs once 300 ms after Load.
        /// </summary>
        private void frmOutputSetting_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        #endregion

        #region cl_basic event

        private void combInput_Click(object sender, EventArgs e)
        {
            bChanged = true;
        }

        private void combInput_KeyUp(object sender, KeyEventArgs e)
        {
            bChanged = true;
        }

        /// <summary>
        /// Restores the alias box so a caller that reads source_name_Alias after Cancel gets the
        /// original name.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            bCancel = true;
            bChanged = false;
            txtName.Text = AliasName;
            this.Close();
        }
        #endregion

        #region btnEDID

        /// <summary>
        /// Opens modally; when it closes, Read_Output asks for the output again and timer1 is
        /// restarted. Because bStart is true, that tick refreshes only the aspect and resolution.
        /// </summary>
        private void btnEditRes_Click(object sender, EventArgs e)
        {
            frmResolutionEdit f = new frmResolutionEdit(cur_scaler, Form_idx, Resolution,false, chkResLocked.Checked);
            f.FormClosed += EditRes_FormClosed;
            f.ShowDialog();
            f.Dispose();
        }

        private void EditRes_FormClosed(object sender, FormClosedEventArgs e)
        {
            Read_Output();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Builds a query such as "Slot2.Out1" for slot 2, output 1, and sends it with SendMsg.
        /// </summary>
        private void Read_Output()
        {
            string cmd = "";

            cmd = "Slot" + slot_index.ToString() + ".Out" + output_inSlot_index.ToString();
            cur_scaler.SendMsg(cmd);
        }

        /// <summary>
        /// Resets out_idx_edd and sets bEDIDReceiving, then adds one query per output straight to
        /// CommandSending, e.g. "Resources.edid.s2o1.resolutions()", and starts sending.
        /// </summary>
        private void GetResolutionTable()
        {
            string cmd = "";
            cur_scaler.out_idx_edd = 0;
            cur_scaler.bEDIDReceiving = true;
            for (int i = 0; i < cur_scaler.Output_list.Count; i++)
            {
                cmd = "Resources.edid.s" + cur_scaler.Output_list[i].slot_index.ToString() + "o" + (cur_scaler.Output_list[i].output_inslot_idx) + ".resolutions()";
                cur_scaler.CommandSending.Add(cmd);

            }

            cur_scaler.SendNextCommand();
        }

        #endregion

        private void combAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bStart)
                bAspectChange = true;
        }

        /// <summary>
        /// One-shot: it turns itself off first and is turned on again only by Load and
        /// EditRes_FormClosed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Update_Res_AnalogType();
            if (!bStart)
            {
                UpdateOutput();
                Init_form();
            }
            else
            {
                combAspect.Text = cur_scaler.Output_list[Form_idx].Aspect;
                this.Resolution = cur_scaler.Output_list[Form_idx].Resolution;

            }
        }

        private void combHDCPDownstream_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bStart)
                bHDCP_DownChange = true;

        }

        /// <summary>
        /// Not gated by bStart, so any index change raises the global flag; Init_form clears it
        /// after the first fill.
        /// </summary>
        private void combAudioSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsGlobal.bAudioSourceChanged = true;

            if (combAudioSrc.Text == "BreakAway")
                btnAudio.Visible = true;
            else
                btnAudio.Visible = false;
        }

        /// <summary>
        /// Matches by substring, so cardName only has to appear somewhere in an audio card's
        /// FixName.
        /// </summary>
        bool IsAudioCard(string cardName)
        {
            for(int i = 0; i < cur_scaler.AudioCardInput.Count;i++)
            {
                if (cur_scaler.AudioCardInput[i].FixName.Contains(cardName))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// For a channel value "p0.p1.p2", the fixed name "p0.p1" is kept as is if an audio card
        /// holds it; if an input has that fixed name, "alias.p2" is returned. Any other value, or
        /// one with fewer than three parts, gives "NULL".
        /// </summary>
        string ConvertAudCHA()
        {
            if(AnalyAudCH(cur_scaler.Output_list[Form_idx].AudCHA,ref ChoiceA.FixedName, ref ChoiceA.AudInfo))
            {
                if (IsAudioCard(ChoiceA.FixedName))
                    return cur_scaler.Output_list[Form_idx].AudCHA;

                foreach (ctlInput l in cur_scaler.Input_list)
                {
                    if (l.Fixed_Name == ChoiceA.FixedName)
                    {
                        ChoiceA.AliasName = l.Alias_name;
                        return ChoiceA.AliasName + "." + ChoiceA.AudInfo;
                    }
                }

            }
            return "NULL";

        }

        /// <summary>
        /// Same conversion as ConvertAudCHA, for channel B.
        /// </summary>
        string ConvertAudCHB()
        {
            if (AnalyAudCH(cur_scaler.Output_list[Form_idx].AudCHB, ref ChoiceB.FixedName, ref ChoiceB.AudInfo))
            {
                if (IsAudioCard(ChoiceB.FixedName))
                    return cur_scaler.Output_list[Form_idx].AudCHB;

                foreach (ctlInput l in cur_scaler.Input_list)
                {
                    if (l.Fixed_Name == ChoiceB.FixedName)
                    {
                        ChoiceB.AliasName = l.Alias_name;
                        return ChoiceB.AliasName + "." + ChoiceB.AudInfo;
                    }
                }

            }
            return "NULL";
        }

        /// <summary>
        /// Same conversion as ConvertAudCHA, for channel C.
        /// </summary>
        string ConvertAudCHC()
        {
            if (AnalyAudCH(cur_scaler.Output_list[Form_idx].AudCHC, ref ChoiceC.FixedName, ref ChoiceC.AudInfo))
            {
                if (IsAudioCard(ChoiceC.FixedName))
                    return cur_scaler.Output_list[Form_idx].AudCHC;

                foreach (ctlInput l in cur_scaler.Input_list)
                {
                    if (l.Fixed_Name == ChoiceC.FixedName)
                    {
                        ChoiceC.AliasName = l.Alias_name;
                        return ChoiceC.AliasName + "." + ChoiceC.AudInfo;
                    }
                }

            }
            return "NULL";
        }

        /// <summary>
        /// Same conversion as ConvertAudCHA, for channel D.
        /// </summary>
        string ConvertAudCHD()
        {
            if (AnalyAudCH(cur_scaler.Output_list[Form_idx].AudCHD, ref ChoiceD.FixedName, ref ChoiceD.AudInfo))
            {
                if (IsAudioCard(ChoiceD.FixedName))
                    return cur_scaler.Output_list[Form_idx].AudCHD;

                foreach (ctlInput l in cur_scaler.Input_list)
                {
                    if (l.Fixed_Name == ChoiceD.FixedName)
                    {
                        ChoiceD.AliasName = l.Alias_name;
                        return ChoiceD.AliasName + "." + ChoiceD.AudInfo;
                    }
                }

            }
            return "NULL";
        }

        /// <summary>
        /// Splits on dots: "a.b.c.d" gives fixed name "a.b" and other "c", and any parts after the
        /// third are dropped. With fewer than three parts it returns false and leaves both ref
        /// arguments unchanged.
        /// </summary>
        bool AnalyAudCH(string received_string, ref string fixed_name, ref string other)
        {
            string[] tmps = received_string.Split('.');
            if (tmps.Length >= 3)
            {
                fixed_name = (tmps[0] + "." + tmps[1]);
                other = tmps[2];
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Passes the four channels in alias form to the audio channel dialog, which gets the same
        /// scaler and output index.
        /// </summary>
        private void btnAudio_Click(object sender, EventArgs e)
        {
            frmAudioChInfo frm = new frmAudioChInfo(cur_scaler, Form_idx,false);
            frm.AudCHA = ConvertAudCHA();
            frm.AudCHB = ConvertAudCHB();
            frm.AudCHC = ConvertAudCHC();
            frm.AudCHD = ConvertAudCHD();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void combDisplayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bStart)
                bDisplayTypeChanged = true;
        }

        /// <summary>
        /// Allows only ASCII letters, digits, underscore and Backspace. Any other key shows a
        /// warning and is suppressed through e.Handled; the designer caps the name at 16
        /// characters.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool ret = false;
            if ((e.KeyChar >= '0' & e.KeyChar <= '9') |
                (e.KeyChar >= 'a' & e.KeyChar <= 'z') |
                (e.KeyChar >= 'A' & e.KeyChar <= 'Z') |
                e.KeyChar == '_' | e.KeyChar == (char)Keys.Back)
                ret = true;


            if (!ret)
            {
                MessageBox.Show(this, "Output name only can contain characters, numbers and underscore", "Output Name",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Handled = true;
            }
        }

        private void combAnalogType_Click(object sender, EventArgs e)
        {
            bAnalogTypeChange = true;
        }

        /// <summary>
        /// Nothing happens if the output already has the source's measured resolution or the source
        /// is "NULL". If the user confirms, the resolution command is queued, OK is disabled,
        /// "Please wait" is shown and timerResUpdate starts.
        /// </summary>
        private void SetGenlockSource()
        {
            string result = FindInputResolution(combGenlockSrc.Text.Trim());
            string cmd;
            if ((txtRes.Text.Trim() == result) || (combGenlockSrc.Text.Trim() == "NULL"))
            {
                return;
            }
            if (result != "")
            {

                if (MessageBox.Show(this, "This will set the output resolution to " + result, "Set matched resolution", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".resolution=" + result;
                    cur_scaler.Add_Sending_Command(cmd);
                    cur_scaler.SendNextCommand();
                    this.lblWaiting.Visible = true;
                    this.btnOK.Enabled = false;
                    timerResUpdate.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("The genlock source is invalid");
            }
        }


        /// <summary>
        /// Starts the genlock chain: ask for the input, then let tmrInputRes wait 1 s before
        /// SetGenlockSource reads the measured resolution.
        /// </summary>
        private void combGenlockSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bStart)
            {
                GettingInputResolution(combGenlockSrc.Text.Trim());
                tmrInputRes.Enabled = true;
            }
        }

        /// <summary>
        /// Step counter for timerResUpdate: 0 means the resolution query has not been sent yet.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Runs twice at 3000 ms. The first tick queues a Resolution query; the second stops the
        /// timer, resets count, shows the cached resolution and enables OK again, about 6 s after
        /// the change.
        /// </summary>
        private void timerResUpdate_Tick(object sender, EventArgs e)
        {
            string cmd;

            if(count == 0)
            {
                cmd = cur_scaler.Output_list[Form_idx].Fixed_Name + ".Resolution";
                cur_scaler.Add_Sending_Command(cmd);
                cur_scaler.SendNextCommand();
                this.count++;
            }
            else
            {
                this.timerResUpdate.Enabled = false;
                this.count = 0;
                Resolution = cur_scaler.Output_list[Form_idx].Resolution;
                this.btnOK.Enabled = true;
                this.lblWaiting.Visible = false;
                this.Refresh();
            }
        }

        private void txtGamma_TextChanged(object sender, EventArgs e)
        {
            if (bStart)
            {
                bGammaChanged = true;
            }
        }

        /// <summary>
        /// Queues the HDBASET reset for this output and starts sending at once, without waiting for
        /// OK.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cur_scaler.Add_Sending_Command(cur_scaler.Output_list[Form_idx].Fixed_Name+ ".hdbaseset.reset()");
            cur_scaler.SendNextCommand();
        }

        private void chkAllOutput_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void combRawSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// One-shot: it turns itself off, then checks the genlock source against the output
        /// resolution.
        /// </summary>
        private void tmrInputRes_Tick(object sender, EventArgs e)
        {
            tmrInputRes.Enabled = false;
            SetGenlockSource();
        }

        /// <summary>
        /// Holds one audio channel's parsed value: its fixed name and the text after it from
        /// AnalyAudCH, and the input alias found by ConvertAudCH*.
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
    }

}
