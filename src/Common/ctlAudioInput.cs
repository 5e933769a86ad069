using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common
{
    public partial class ctlAudioInput : UserControl
    {
        /*start coord of the first item's(for slot 0) left top corner */
        private const int START_X = 20;
        private const int START_Y = 4;
        /*the distance vertical between 2 items*/
        private const int Y_SPACE = 6;

        ///>locate current item in a list with (X,Y)
        public int X = 0, Y = 0;

        public string CardType;

        public ctlAudioInput()
        {
            InitializeComponent();
        }

        ///>Half start, called by this constructor when load a pkg, to initialize item with alias read from .pkg file
        public ctlAudioInput(string lbl_AudioInput, int src_idx, int cardNo,bool bAES)
        {
            InitializeComponent();
            lblAudioInput_Alias.Text = lbl_AudioInput + ".AES" + (src_idx + 1).ToString();  /*set alias to input source name*/
            // The index runs across all cards: card 1, source 2 gives AUDIO_CH_NUM + 2. It must
            // come after InitializeComponent because the Tag lives on Audio_in_status.
            Audio_index = cardNo * Scaler.AUDIO_CH_NUM +src_idx;                /*keep track of input index*/
            X = START_X;  /*locate where the item is*/
            // Rows stack by index, so with a Height of 30, index 2 lands at 4 + 2 * 36 = 76.
            // Height is only right once InitializeComponent has run.
            Y = START_Y + Audio_index * (this.Height + Y_SPACE);
        }

        public ctlAudioInput(string lbl_AudioInput, int src_idx, int sub_idx) 
        {
            InitializeComponent();
            lblAudioInput_Alias.Text = lbl_AudioInput + ".AudIn" + clsGlobal.strAudCh[sub_idx];/*set alias to input source name*/
            Audio_index = src_idx;                /*keep track of input index*/
            X = START_X;  /*locate where the item is*/
            // Position follows src_idx, not sub_idx, so two items with the same src_idx get the
            // same Y.
            Y = START_Y + src_idx * (this.Height + Y_SPACE);
        }
        public string Audio_input_name
        {
            get { return lblAudioInput_Alias.Text; }
            set { lblAudioInput_Alias.Text = value; }
        }
        public string Audio_in_fix_name
        {
            get { return lblFixName.Text; }
            set { lblFixName.Text = value; }
        }
 

        /// <summary>
        /// Audio in its group context and as a global properties reference index for easy access to all data: use for passing out to external functions
        /// </summary>
        public int Audio_index
        {
            // The Tag is unboxed on read, so reading this before any set throws, and the
            // parameterless constructor never sets it.
            get { return (int)Audio_in_status.Tag; }
            set { Audio_in_status.Tag = value; }
        }

        /// <summary>
        /// false: no object is previously selected before receiving this method's call 
        /// true: reverse its current status
        /// </summary>
        public bool bSelected = false;

        /// <summary>
        /// Limit Display the connection between input and output, visualization
        /// false: not limit
        /// true: limit
        /// </summary>
        public bool bDisplay = false;
        /// <summary>
        /// This event will happen when a StatusClicked event happens,outside can invoke this event as well to trigger ctlInput's StatusClicked event 
        /// </summary>
        public event StatusClickedHandler StatusClicked;
        public delegate void StatusClickedHandler(int idx);
        protected virtual void OnStatusClicked(int idx)
        {
            // With no subscribers the click is dropped.
            if (StatusClicked != null) StatusClicked(idx);
        }

        public event SelectHandler ctlSelected;
        public delegate void SelectHandler(int idx, bool bRightClick);
        protected virtual void OnSelectedClicked(int idx, bool bRightClick)
        {
            if (ctlSelected != null) ctlSelected(idx, bRightClick);
        }

        /// <summary>
        /// When item is Selected with mouse left button down
        /// All items var bSelected will be set;
        /// </summary>
        private void ctlAudioInput_MouseClick(object sender, MouseEventArgs e)
        {/*bSelected is false: not previously selected*/
            // While clsGlobal.bLockTemp is set, clicks change nothing and raise no event.
            if (clsGlobal.bLockTemp) return;


            switch (e.Button)
            {
                /*LeftButton*/
                case MouseButtons.Left:
                    {
                        // Left click toggles the selection and raises the event in both
                        // directions, so listeners must read bSelected rather than assume it
                        // became true.
                        if (!bSelected)
                        {
                            /*reverse its selection status*/
                            bSelected = true;

                            this.BackColor = Color.Blue;
                        }
                        else
                        {
                            bSelected = false;
                           
                            this.BackColor = Control.DefaultBackColor;                    
                        }

                        /*tell the connection panel to load correct connection based on current highlight item*/
                        OnSelectedClicked(Audio_index, false);
                    } break;
                // Right click leaves bSelected and the colour untouched and only reports the index
                // with bRightClick true.
                case MouseButtons.Right:
                    {
                    /*tell the connection panel to load correct connection based on current highlight item*/
                    OnSelectedClicked(Audio_index, true);
                    } break;
                default: break;
            }
        }

	}
}
