using System;
using System.Windows.Forms;
using System.Drawing;

namespace Common
{
    public partial class ctlInput : UserControl
    {
        /*start coord of the first item's(for slot 0) left top corner */
        private const int START_X = 20;
        private const int START_Y = 4;
        /*the distance vertical between 2 items*/
        private const int Y_SPACE = 8;

        /*0~7*/
        private int _slot_index = 0;

        /*0~7*/
        private int _input_index = 0;

        ///>locate current item in a list with (X,Y)
        public int X = 0, Y = 0;

        /* writable outside, fixed HDMI/DVI/SDI... */
        public string HDCP_Requested;
        public string HDMI_Found;
        public string Audio;
        public string CardType;
        public string AnResDefault_RGsB;
        public string AnResDefault_RGBHV;
        public string AnResDefault_YUV;
        public string AnResDefault_CV;
        public string AnResDefault_YC;

        /// <summary>
        /// "NULL" is the default until an alternate name is assigned.
        /// </summary>
        private string _alternate_input_name= "NULL";

        public string Fixed_Name = "";
        public string Set_Resolution = "0";  
        public string Measured_Resolution = "0";
        public string Measured_Width = "0"; 
        public string Measured_Height = "0";

        public string Measured_Frame_Rate = "0";
        public string Measured_Frame_ip = "0";

        public string Chosen_Resolution = "0";
        public string Chosen_Width = "0";
        public string Chosen_Height = "0";
        public string Chosen_Frame_Rate = "0";
        public string Chosen_Frame_ip = "0"; 

        public int Deinterlace_Alg = 0;
        public int Top_Adjust = 0;
        public int Bottom_Adjust=0;
        public int Left_Adjust =0;
        public int Right_Adjust=0;
        public int Aspect_Fit = 0;
        public string Brightness = "0";
        public string Contrast = "100";
        public int Noise_Reduction = 0;
        public int Diagonal_Interpolat = 0;
        public string On_Source_Loss = "0";
        public string EDID_Filename = "0";
        public string Auto_Set = "0"; 
        public string Aspect = "4:3";
        public string InputType = "DVI";
        public string ColourScale = "Auto";
        public string SourceLossColour = "Blue";
        public string HDCP = "On";
        public int audioBars = 0;
        public string Audio_Source = "Embedded";
        public string AFVChoiceA = "";
        public string AFVChoiceB = "";
        public string AFVChoiceC = "";
        public string AFVChoiceD = "";
        public int AnH_Offset=0;
        public int AnV_Offset=0;

        public bool bSetAudio = false;

        public bool bThumbAssign = false;

        public string Mon_View = "NULL";

        public string PosCode = "";

        public int LeftCrop = 0;
        public int RightCrop = 0;
        public int TopCrop = 0;
        public int BottomCrop = 0;

        public bool bGenlockOK = true;

        /// <summary>
        ///  writing input's HDCP_Required outside,true = yellow,false = red
        /// </summary>
        public bool bHDCP_Required 
        {
            get 
            {
                // The HDCP flag has no field of its own; it lives in the label's ForeColor. Any
                // colour other than yellow reads as false.
                if (Input_status.ForeColor == Color.Yellow) return true;
                else return false;
            }                
            set 
            {
                if (value) Input_status.ForeColor = Color.Yellow;
                else Input_status.ForeColor = Color.Red;
            }
        }
        /// <summary>
        ///  HDCP_Display = true: requested 
        ///  access input's HDCP_Display inside 
        /// </summary>
        public bool bHDCP_Display
        {
            get
            {
                // Only the exact text "H" counts as displayed; an empty or any other text reads
                // false.
                if (Input_status.Text == "H") return true;
                else return false;
            }
            set
            {
                if (value) Input_status.Text = "H";
                else Input_status.Text = "";
            }
        }

        /// <summary>
        /// access and change input's status outside: writable/readable
        /// </summary>
        public bool bStatus
        {
            get 
            {
                // Status is kept as the label's BackColor, so only green reads as true.
                if (Input_status.BackColor == Color.Green)
                    return true;
                else return false;
            }
            set 
            {
                 if (value)
                 {
                     Input_status.BackColor = Color.Green;
                 }
                  else
                 {
                     // A lost source also clears the "H" mark, so a red status never shows HDCP as
                     // displayed.
                     Input_status.BackColor = Color.Red;
                     bHDCP_Display = false;
                 }

            }
        }

        public ctlInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Half Start: constructed by this routine when load pre-saved system configuration for DVIModular
        /// </summary>
        /// <param name="lbl_input">text to be shown at the input display label</param>
        /// <param name="src_idx">index to be assigned to input object</param>
        public ctlInput(string lbl_input, int src_idx)
	    {
		    InitializeComponent();
		    // Setting the index here is what makes input_index readable later for click events.
		    input_index= src_idx;	/*keep track of input index*/
            input_name = lbl_input;        /*initial name = DVI1...*/
		    X=START_X;				/*locate where the item is*/
		    // This relies on InitializeComponent having already set Height. Example with the
		    // designer height of 32: src_idx 2 gives Y = 4 + 2*(32+8) = 84.
		    Y=START_Y+ src_idx*(this.Height+Y_SPACE);
	    }

        public int slot_index
        {
            get { return _slot_index; }
            set { _slot_index= value; }
        }

        public int index_in_slot
        {
            get { return _input_index; }
            set {_input_index = value; }
        }

        /// <summary>
        /// Input name writeable/readable
        /// </summary>
        public string input_name
        {
            get { return lblFixName.Text; }
            set { lblFixName.Text = value; }
        }

        /// <summary>
        /// Alias name shown on the item, trimmed when read
        /// </summary>
        public string Alias_name    
        {
            // Only reads are trimmed; the set value is stored as given, so text read back can
            // differ from text written.
            get { return lblInput_Alias.Text.Trim(); }
            set { lblInput_Alias.Text = value; }
        }


        /// <summary>
        /// index_f_input be displayed onscreen:to see if it's used
        /// </summary>
        public int input_index
        {
            // Input_status.Tag holds this index, so it must be set before it is read. The
            // parameterless constructor never sets it, and unboxing a null Tag throws.
            get { return (int)Input_status.Tag; }
            set { Input_status.Tag = value; }
        }

        /// <summary>
        /// Alternate name can use for concat'ing the names of 2 or more input objects (for example: original Name="SDIAnalog" alternate_name ="RGB-HV"
        /// result controlsPanel display "SDI:RGB-HV")
        /// </summary>
        public string alternate_input_name
        {
            get { return _alternate_input_name; }
            set { _alternate_input_name = value; }
        }

        /// <summary>
        /// false: no object is previously selected before receiving this click
        /// true: reverse its current status
        /// </summary>
        public bool bSelected = false;
 

        public event StatusClickedHandler StatusClicked;
        public delegate void StatusClickedHandler(int idx);
     


        protected virtual void OnStatusClicked(int idx)
        {
            // With no subscriber, the click is dropped silently.
            if (StatusClicked != null) StatusClicked(idx);
        }

        /// <summary>
        /// OnSelectedClicked will be overloaded if individual control has some rule to follow in doing something
        /// </summary>
        public event SelectHandler ctlSelected;
        public delegate void SelectHandler(int idx, bool bRightClick);

        protected virtual void OnSelectedClicked(int idx, bool bRightClick)
        {
            if (ctlSelected != null) ctlSelected(idx, bRightClick);
        }


        /// <summary>
        /// src user can ignore it
        /// </summary>
        private void lbl_status_Click(object sender, EventArgs e)
        {
            // Only Input_status is wired to this handler, so the sender's Tag is the same value as
            // input_index. Any exception here, such as an unset Tag, is swallowed and no event is
            // raised.
            try { OnStatusClicked((int)((Label)sender).Tag); }
            catch{}
        }

        /// <summary>
        /// When item is Selected with mouse left button down
        /// All items var bSelected will be set;
        /// </summary>
        private void ctlInput_MouseClick(object sender, MouseEventArgs e)
        {/*bSelected is false: not previously selected*/
            // While clsGlobal.bLockTemp is set, all clicks are ignored and no selection change or
            // event happens.
            if (clsGlobal.bLockTemp) return;
            

            switch (e.Button)
            {
                /* LeftButton */
                case MouseButtons.Left:
                   {
                    // The left button toggles selection and highlights the item in blue. The event
                    // is raised for both the select and deselect cases.
                    if (!bSelected)
                    {
                        /*reverse its selection status*/
                        bSelected = true;
                        this.BackColor = Color.Blue;
                    }
                    else
                    {/*bSelected Could 'be true on another control's update*/
                        bSelected = false;
                        this.BackColor = Control.DefaultBackColor;
                    }

                    /*tell the connection panel to load correct connection based on current highlight item*/
                    OnSelectedClicked(input_index, false);
                    } break;
                // The right button raises the event without changing bSelected or the colour.
                // Other buttons do nothing.
                case MouseButtons.Right:
                    {
                        /*tell the connection panel to load correct connection based on current highlight item*/
                        OnSelectedClicked(input_index, true);
                    } break;
            }
           
        }

        private void ctlInput_Load(object sender, EventArgs e)
        {
            
        }
    }
}
