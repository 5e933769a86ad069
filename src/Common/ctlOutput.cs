/*
 * Implements a WinForms user control standing for one video output row: a status box, a hidden
 * genlock marker, an alias label and a fixed-name label, plus many public fields holding that
 * output's routing, timing, picture and audio settings as plain values. Several properties keep no
 * field of their own and store state in the child labels instead: the output index in the status
 * box's Tag, the HDCP mark in its Text, status and scaling in its BackColor, genlock in the
 * marker's Text. Clicks leave the control through two events: a click on the status box raises
 * StatusClicked with the output index, and a mouse click on the row or its name labels toggles
 * selection and raises ctlSelected, unless clsGlobal.bLockTemp is set. output_index must be
 * assigned before either event can fire.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public partial class ctlOutput : UserControl
    {

        /// <summary>
        /// Layout constants, in pixels, read only by the two-argument constructor when it computes
        /// X and Y; X_SPACE is the horizontal offset and Y_SPACE the gap between stacked rows.
        /// </summary>
        const int START_X = 20;
        const int START_Y = 4;
        const int Y_SPACE = 8;
        const int X_SPACE = 280;

        /// <summary>
        /// Uses the text "NULL", not a null reference, as its empty value, so checks must compare
        /// against that string; Mon_View and Connected_Inputs_List follow the same convention.
        /// </summary>
        public string SlaveBy = "NULL";

        /// <summary>
        /// Public field separate from the output_name property and lblFixName; nothing in this
        /// class keeps the two in step, so setting one leaves the other unchanged.
        /// </summary>
        public string Fixed_Name = "";  // Output_01;
        public string Audio_Input_src = "";
        public string HDCP_Downstream = "";
        public string HDMI_Found = "";
        /// <summary>
        /// The -1 defaults on these four indices mean no index has been assigned yet.
        /// </summary>
        public int connected_to_input_idx = -1;  // To which input source this output is connected to.
        public int preview_to_input_idx = -1;  // Preview to which input source this output is connected to.
        public int GenlockSource_idx = -1;   // For Genlock Source
        public int AudioSource_idx = -1;   // For Audio Source

        public string CardType = "";
        public string DisplayType = "";
        public string AnalogType = "";

        /// <summary>
        /// Plain position fields, separate from the control's Location: the two-argument
        /// constructor fills them, but setting them does not move the control, and with the
        /// parameterless constructor they stay 0,0.
        /// </summary>
        public int X;
        public int Y;

        public bool bTaken = false;


        /// <summary>
        /// Backing fields for slot_index and output_inslot_idx; unlike output_index, these are kept
        /// in fields rather than in a child label.
        /// </summary>
        private int _slot_index = 0;
        private int _output_inslot_idx = 0;  // This is the index in each slot. depending on number of input channel.
  
        /// <summary>
        /// Resolution and timing values are kept as text with "0" as the unset value, so any
        /// numeric use needs parsing first.
        /// </summary>
        public string Resolution = "0";
        public string Out_Width = "0";
        public string Out_Height = "0";
        public string Frame_Rate = "0";
        public string Frame_ip = "0";

        /// <summary>
        /// The layout edges are integers while the centre and rotation values below are strings, so
        /// the two groups need different handling when read or written.
        /// </summary>
        public int Top_in_Layout = 0;
        public int Bottom_in_Layout = 0;
        public int Left_in_Layout = 0;
        public int Right_in_Layout = 0;
        public string LayoutXCentre = "0";
        public string LayoutYCentre = "0";
        public string RotateOutDeg = "0";

        public string Aspect_Fit = "0";

        public string Edge_Blend = "0";
        /// <summary>
        /// Picture adjustments held as integers, all starting at 0.
        /// </summary>
        public int Bezel = 0;
        public int Brightness = 0;
        public int Contrast = 0;
        public int Noise_Reduction = 0;


        public string EDID_Filename = "0";

        
        public string GenLockSource = "";
        public int audioBars = 0;
        
        public bool AudioOn = false;
        public string Audio = "";
        public string AudioSource = "";
        /// <summary>
        /// HDCP setting as text, defaulting to "On"; it is independent of bHDCP_Display, which only
        /// controls the "H" shown in the status box.
        /// </summary>
        public string HDCP = "On";

        public string Aspect = "4:3";
        public string Shrink = "100.00";

        /// <summary>
        /// Four per-channel audio strings, one for each of the four letters in clsGlobal.strAudCh.
        /// </summary>
        public string AudCHA = "";
        public string AudCHB = "";
        public string AudCHC = "";
        public string AudCHD = "";

        /// <summary>
        /// OldColourScale starts equal to ColourScale, both "Auto", so comparing the two reports no
        /// change until ColourScale is reassigned.
        /// </summary>
        public string ColourScale = "Auto";
        public string OldColourScale = "Auto";
        public string FastSwitch = "Off";
        public string RawSwitch = "Off";
        /// <summary>
        /// Gamma per colour channel, kept as text and starting at "1".
        /// </summary>
        public string REDGamma = "1";
        public string GREENGamma = "1";
        public string BLUEGamma = "1";
        public bool bAudioInd = false;
        public bool bThumbAssign = false;
        public bool bSDICard = false;
        public bool bResLocked = false;

        /// <summary>
        /// Another "NULL"-as-empty string field, like SlaveBy.
        /// </summary>
        public string Mon_View = "NULL";  // The monitor view this output displays.
        public string PosCode = "";
        public string Connected_Inputs_List = "NULL";

        /// <summary>
        /// Each control builds its own new list, so adding or removing modes on one output touches
        /// neither another output nor EDIDTable_Mon. Entries read width x height, then p or i, then
        /// the rate, such as "1920x1080p59.94"; the last two carry a trailing standard name, so a
        /// parser that reads the rate to the end of the string must allow for that suffix.
        /// </summary>
        public List<string> EDIDTable = new List<string> { "640x480p59.94", 
                                                                   "640x480p60",
                                                                    "640x480p67",
                                                                    "640x480p72",
                                                                    "640x480p75",
                                                                    "720x480p30",
                                                                    "720x480p59.94",
                                                                    "720x480p60",
                                                                    "720x487p29.97",
                                                                    "720x487p59.54",
                                                                    "720x576p25",
                                                                    "720x576p50",
                                                                    "720x576i50",
                                                                    "800x600p52",
                                                                    "800x600p56.25",
                                                                    "800x600p60",
                                                                    "800x600p72",
                                                                    "800x600p75",
                                                                    "800x600p85",
                                                                    "1024x768p60",
                                                                    "1024x768p70",
                                                                    "1024x768p75",
                                                                    "1024x768p85",
                                                                    "1152x864p70",
                                                                    "1152x864p75",
                                                                    "1152x864p80",
                                                                    "1280x720p23.98",
                                                                    "1280x720p24",
                                                                    "1280x720p25",
                                                                    "1280x720p29.97",
                                                                    "1280x720p30",
                                                                    "1280x720p50",
                                                                    "1280x720p59.94",
                                                                    "1280x720p60",
                                                                    "1280x768p60",
                                                                    "1280x800p59.94",
                                                                    "1280x800p75",
                                                                    "1280x800p85",
                                                                    "1280x960p60",
                                                                    "1280x960p72",
                                                                    "1280x960p85",
                                                                    "1280x1024p50",
                                                                    "1280x1024p60",
                                                                    "1366x768p29.97",
                                                                    "1366x768p60",
                                                                    "1400x900p59.94",
                                                                    "1400x1050p59.54",
                                                                    "1400x1050p75",
                                                                    "1440x900p59.94",
                                                                    "1440x480i60",
                                                                    "1440x576i60",
                                                                    "1440x1080i25",
                                                                    "1440x1080i30",
                                                                    "1600x1024p90",
                                                                    "1600x1200p60",
                                                                    "1680x1050p60",
                                                                    "1920x1080i47.96",
                                                                    "1920x1080i48",
                                                                    "1920x1080i50",
                                                                    "1920x1080i59.94",
                                                                    "1920x1080i60",
                                                                    "1920x1080p23.98",
                                                                    "1920x1080p24",
                                                                    "1920x1080p25",
                                                                    "1920x1080p29.97",
                                                                    "1920x1080p30",
                                                                    "1920x1080p50",
                                                                    "1920x1080p59.94",
                                                                    "1920x1080p60",
                                                                    "1920x1200p49.97",
                                                                    "1920x1200p50",
                                                                    "1920x1200p59.95",
                                                                    "2048x1080p60",
                                                                    "720x487i59.94ntsc",
                                                                    "720x576i50pal"
                                                                };

        /// <summary>
        /// Starts with exactly the same entries in the same order as EDIDTable but is a separate
        /// list instance, so the two can diverge once either one is modified.
        /// </summary>
        public List<string> EDIDTable_Mon = new List<string> {  "640x480p59.94", 
                                                                    "640x480p60",
                                                                    "640x480p67",
                                                                    "640x480p72",
                                                                    "640x480p75",
                                                                    "720x480p30",
                                                                    "720x480p59.94",
                                                                    "720x480p60",
                                                                    "720x487p29.97",
                                                                    "720x487p59.54",
                                                                    "720x576p25",
                                                                    "720x576p50",
                                                                    "720x576i50",
                                                                    "800x600p52",
                                                                    "800x600p56.25",
                                                                    "800x600p60",
                                                                    "800x600p72",
                                                                    "800x600p75",
                                                                    "800x600p85",
                                                                    "1024x768p60",
                                                                    "1024x768p70",
                                                                    "1024x768p75",
                                                                    "1024x768p85",
                                                                    "1152x864p70",
                                                                    "1152x864p75",
                                                                    "1152x864p80",
                                                                    "1280x720p23.98",
                                                                    "1280x720p24",
                                                                    "1280x720p25",
                                                                    "1280x720p29.97",
                                                                    "1280x720p30",
                                                                    "1280x720p50",
                                                                    "1280x720p59.94",
                                                                    "1280x720p60",
                                                                    "1280x768p60",
                                                                    "1280x800p59.94",
                                                                    "1280x800p75",
                                                                    "1280x800p85",
                                                                    "1280x960p60",
                                                                    "1280x960p72",
                                                                    "1280x960p85",
                                                                    "1280x1024p50",
                                                                    "1280x1024p60",
                                                                    "1366x768p29.97",
                                                                    "1366x768p60",
                                                                    "1400x900p59.94",
                                                                    "1400x1050p59.54",
                                                                    "1400x1050p75",
                                                                    "1440x900p59.94",
                                                                    "1440x480i60",
                                                                    "1440x576i60",
                                                                    "1440x1080i25",
                                                                    "1440x1080i30",
                                                                    "1600x1024p90",
                                                                    "1600x1200p60",
                                                                    "1680x1050p60",
                                                                    "1920x1080i47.96",
                                                                    "1920x1080i48",
                                                                    "1920x1080i50",
                                                                    "1920x1080i59.94",
                                                                    "1920x1080i60",
                                                                    "1920x1080p23.98",
                                                                    "1920x1080p24",
                                                                    "1920x1080p25",
                                                                    "1920x1080p29.97",
                                                                    "1920x1080p30",
                                                                    "1920x1080p50",
                                                                    "1920x1080p59.94",
                                                                    "1920x1080p60",
                                                                    "1920x1200p49.97",
                                                                    "1920x1200p50",
                                                                    "1920x1200p59.95",
                                                                    "2048x1080p60",
                                                                    "720x487i59.94ntsc",
                                                                    "720x576i50pal"
                                                                };


        // Genlock
        public string[] SDI_Res = new string[] { "1920x1080p60", 
                                                    "1920x1080p59.94", 
                                                    "1920x1080p50",
                                                    "1920x1080i60",
                                                    "1920x1080i59.94",
                                                    "1920x1080i50",
                                                    "1920x1080p30",
                                                    "1920x1080p29.97",
                                                    "1920x1080p25",
                                                    "1920x1080p24",
                                                    "1920x1080p23.98",
                                                    "1280x720p60",
                                                    "1280x720p59.94",
                                                    "1280x720p50",
                                                    "1280x720p30",
                                                    "1280x720p29.97",
                                                    "1280x720p25",
                                                    "1280x720p24",
                                                    "1280x720p23.98",
                                                    "720x576i50",
                                                    "720x487i59.94"
        };

        /// <summary>
        /// The left-click branch of ctlOutput_MouseClick flips this flag and BackColor together;
        /// assigning the field directly does not recolour the control, so the flag and the colour
        /// can disagree.
        /// </summary>
        public bool bSelected = false;

        /// <summary>
        /// Raised through OnStatusClicked with the value held in the status box's Tag, which is
        /// output_index.
        /// </summary>
        public delegate void StatusClickedHandler(int idx);
        public event StatusClickedHandler StatusClicked;

        /// <summary>
        /// Raised on left and right mouse clicks with output_index; bRightClick is false for a left
        /// click, which has already toggled bSelected before the event fires, and true for a right
        /// click, which leaves selection as it was.
        /// </summary>
        public delegate void SelectHandler(int idx, bool bRightClick);
        public event SelectHandler ctlSelected;


       

        /// <summary>
        /// Leaves output_index unset, so the status box Tag stays null and reading output_index,
        /// clicking the status box or left/right-clicking the name labels throws until output_index
        /// is assigned.
        /// </summary>
        public ctlOutput()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Sets the index and fixed-name label from the arguments, then computes the row's X and Y
        /// from the row index so that successive rows stack vertically in one column.
        /// </summary>
        public ctlOutput(string lbl_output, int src_idx)
        {
            // Must run first: output_index and output_name write into labels that
            // InitializeComponent creates, and Width and Height are read from the size it sets.
            InitializeComponent();
            output_index = src_idx;
            output_name = lbl_output;

            // Does not depend on src_idx, so every row shares one column; with the designer width
            // of 290, X = 20 + 290 + 280 = 590.
            X = START_X + this.Width + X_SPACE;
            // Each row is one control height plus Y_SPACE below the previous one; with the
            // designer height of 32 and src_idx 2, Y = 4 + 2 * (32 + 8) = 84, so rows sit 40
            // pixels apart.
            Y = START_Y + src_idx * (this. Height + Y_SPACE);
        }
       

        #region "control property"

        /// <summary>
        /// Virtual so a subclass can intercept the event; the null check skips raising when no
        /// handler is attached, since invoking a null delegate throws.
        /// </summary>
        protected virtual void OnStatusClicked(int idx)
        {
            if (StatusClicked != null)
            {
                StatusClicked(idx);
            }
        }

        /// <summary>
        /// Same guard as OnStatusClicked, for the selection event.
        /// </summary>
        protected virtual void OnSelectedClicked(int idx, bool bRightClick)
        {
            if (ctlSelected != null)
            {
                ctlSelected(idx, bRightClick);
            }
        }
        
        /// <summary>
        /// The alias lives only in lblOutput_Alias's text; there is no backing field.
        /// </summary>
        public string Alias_name
        {
            set {
                lblOutput_Alias.Text = value;
            }
            get {
                // Trims only on read: after setting " Out 1 " the label keeps the spaces, but this
                // returns "Out 1".
                return lblOutput_Alias.Text.Trim();
            }
        }

        

        /// <summary>
        /// Stored and returned untrimmed in lblFixName, unlike Alias_name.
        /// </summary>
        public string output_name
        {
            set
            {
                lblFixName.Text = value;
            }
            get
            {
                return lblFixName.Text;
            }
        }


        /// <summary>
        /// Keeps the index boxed in the status box's Tag rather than in a field, so
        /// lbl_status_Click can read it straight from the clicked label.
        /// </summary>
        public int output_index
        {
            set
            {
                Output_status.Tag = value;
            }
            get
            {
                // Unboxing throws a NullReferenceException while Tag is still null and an
                // InvalidCastException if Tag holds anything but a boxed int.
                return (int)Output_status.Tag;
            }
        }

        /// <summary>
        /// slot_index and output_inslot_idx are plain pass-throughs to their fields with no range
        /// checks.
        /// </summary>
        public int slot_index
        {
            set
            {
                _slot_index = value;
            }
            get
            {
                return _slot_index;
            }
        }


        public int output_inslot_idx
        {
            set
            {
                _output_inslot_idx = value;
            }
            get
            {
                return _output_inslot_idx;
            }
        }

        /// <summary>
        /// Genlock state is read back from lbl_Genlock's text and is true only when that text is
        /// exactly "G". The label is created hidden, so setting true changes the text without
        /// making the marker visible by itself.
        /// </summary>
        public bool GenLockOn
        {
            set
            {
                if (value)
                {
                    lbl_Genlock.Text = "G";
                }
                else
                {
                    lbl_Genlock.Text = "";
                }
            }
            get
            {
                if (lbl_Genlock.Text == "G")
                    return true;
                else
                    return false;
            }
        }


        /// <summary>
        /// Stored as the status box text, "H" or empty, and read as true only for exactly "H"; it
        /// is independent of the box colour used by bStatus and bNonScaling.
        /// </summary>
        public bool bHDCP_Display
        {
            set
            {
                if (value)
                {
                    Output_status.Text = "H";
                }
                else
                {
                    Output_status.Text = "";
                }
            }
            get
            {
                if (Output_status.Text == "H")
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Writes Green or Red to the status box background, the same property bNonScaling writes
        /// Gray or White to, and each getter recognises only its own colour. After bNonScaling =
        /// true, bStatus reads false; after bStatus = false (Red), bNonScaling also reads false.
        /// The box starts White, so both read false until one of them is set.
        /// </summary>
        public bool bStatus
        {
            set
            {
                if (value)
                {
                    Output_status.BackColor = Color.Green;   
                }
                else
                {
                    Output_status.BackColor = Color.Red;
                }
            }
            get
            {
                if (Output_status.BackColor == Color.Green)
                {
                    return true;
                }
                else
                    return false;
            }
       }

        /// <summary>
        /// Wired only to Output_status.Click, so sender is the status box and its Tag holds
        /// output_index.
        /// </summary>
        private void lbl_status_Click(object sender, EventArgs e)
        {
            // The cast throws if Tag was never set or holds a non-int, as with the output_index
            // getter.
            OnStatusClicked((Int32)((Label)sender).Tag);
        }


        #endregion


        #region "Scaling/Non Scaling"
        
            /// <summary>
            /// Shares the status box BackColor with bStatus: Gray for non-scaling, White otherwise.
            /// Setting false writes White over any Green or Red, so whichever of the two setters
            /// ran last decides the colour.
            /// </summary>
            public bool bNonScaling
            {
                set
                {
                    if (value)
                    {
                        Output_status.BackColor = Color.Gray;
                    }
                    else
                    {
                        Output_status.BackColor = Color.White;
                    }
                }
                get
                {
                    if (Output_status.BackColor == Color.Gray)
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }

        #endregion

       

        private void ctlOutput_Load(object sender, EventArgs e)
        {

        }

        private void ctlOutput_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Receives MouseClick from the control itself and from the alias and fixed-name labels,
        /// but not from the status box or the genlock marker, so clicking a name counts as clicking
        /// the row.
        /// </summary>
        private void ctlOutput_MouseClick(object sender, MouseEventArgs e)
        {
            // While clsGlobal.bLockTemp is set, every button is ignored: no selection change and
            // no ctlSelected event.
            if (clsGlobal.bLockTemp)
            {
                return;
            }

            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Left click toggles selection, painting the control Blue when selected and
                    // back to the system Control colour when not; the status box keeps its own
                    // background because it sets BackColor explicitly.
                    if (!bSelected)
                    {
                        bSelected = true;
                        BackColor = Color.Blue;
                    }
                    else
                    {
                        bSelected = false;
                        BackColor = SystemColors.Control;
                    }

                    // Raised after the toggle in both directions, so a handler reads bSelected to
                    // learn whether this click selected or deselected the output.
                    OnSelectedClicked(output_index, false);

                    break;

                // Right click reports the index with bRightClick true but leaves bSelected and the
                // colour unchanged.
                case MouseButtons.Right:

                    OnSelectedClicked(output_index, true);

                    break;

                // Middle and extra mouse buttons fall through here and do nothing.
                default:
                    break;

            }
        }


      

    }
}
