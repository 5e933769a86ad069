/*
 * One cell in a grid of monitor-view windows, with a combo box that picks which input or output of
 * a Scaler feeds that window. Inputs and outputs carry a bThumbAssign flag that cells set and
 * clear, and a pick of an already flagged source is refused with a warning and the combo reverts.
 * On a user pick, commands are queued with Add_Sending_Command and flushed with SendNextCommand.
 * AssignedName holds the current choice and OriAssignedName the one before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Communication;

namespace Common
{
    public class ctlThumbnaill : UserControl
    {
        private const int START_X = 20;
        private const int START_Y =  4;
        private const int Y_SPACE =  8;

        private System.ComponentModel.IContainer components = null;

        public  int window_index = 0;
        public  string AssignedName = "";
        public  string OriAssignedName = "";
        public  int X = 0;        
        public  int Y = 0;
        public  int X_Index = 0;
        public  int Y_Index = 0;

        /// <summary>
        /// Set at the start of Load. Any selection change before that is ignored.
        /// </summary>
        private bool bStart = false;
        /// <summary>
        /// Set by a mouse-up on the combo and cleared by the next handled selection change. Only a
        /// change that follows it claims sources and sends commands; text set from code just
        /// updates the names.
        /// </summary>
        private bool bChange = false;
        private Scaler cur_scaler;

        private ComboBox combIn;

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
            this.combIn = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();            
            this.combIn.FormattingEnabled = true;
            this.combIn.Location = new System.Drawing.Point(3, 6);
            this.combIn.Name = "combIn";
            this.combIn.Size = new System.Drawing.Size(91, 21);
            this.combIn.TabIndex = 0;
            this.combIn.SelectedIndexChanged += new System.EventHandler(this.combIn_SelectedIndexChanged);
            this.combIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.combIn_MouseUp);
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.combIn);
            this.Name = "ctlThumbnaill";
            this.Size = new System.Drawing.Size(97, 32);
            this.Load += new System.EventHandler(this.ctlThumbnaill_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Marks the starting source as taken unless its name contains NULL. With the designer size
        /// 97×32, X_idx 2 and Y_idx 1 give X = 20 + 194 = 214 and Y = 4 + 32 = 36.
        /// </summary>
        public ctlThumbnaill(Scaler s, int X_idx, int Y_idx, int window_idx, string strInOut)
        {
            InitializeComponent();     
            cur_scaler = s;
            window_index = window_idx;
            OriAssignedName = AssignedName = strInOut;            
            if (!strInOut.Contains("NULL"))
            {
                Clear_AssignedWindowSource(strInOut, true);
            }
            X = START_X + X_idx * (this.Width);
            Y = START_Y + Y_idx * (this.Height);
            X_Index = X_idx;
            Y_Index = Y_idx;
        }

        public ctlThumbnaill(Scaler s, int X_idx, int Y_idx, int window_idx)
        {
            InitializeComponent();
            cur_scaler = s;
            window_index = window_idx;
            OriAssignedName = AssignedName = "NULL";            
            X = START_X + X_idx * (this.Width);
            Y = START_Y + Y_idx * (this.Height);
            X_Index = X_idx;
            Y_Index = Y_idx;
        }

        private void ctlThumbnaill_Load(object sender, EventArgs e)
        {
            bStart = true;
            // An empty name leaves the list unfilled. Otherwise the items are NULL, then every
            // input alias, then every output alias.
            if (AssignedName == "")
                return;

            combIn.Items.Add("NULL");
            foreach (ctlInput input in cur_scaler.Input_list)            
            {
                combIn.Items.Add(input.Alias_name);
            }

            foreach (ctlOutput output in cur_scaler.Output_list)
            {
                combIn.Items.Add(output.Alias_name);                
            }

            combIn.Text = AssignedName;
        }

        private void combIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bStart)
                return;

            // The previous name is saved before AssignedName takes the new text, because both the
            // freeing step and the rollback work from it.
            OriAssignedName = AssignedName;
            AssignedName = combIn.Text;

            if (bChange)
            {
                if (SetAssignedSource(AssignedName))
                {
                    SendCmd_ClearSource(OriAssignedName);
                    Send_Cmd_SelSource(AssignedName);
                }
                else
                {
                    // bChange is cleared before the rollback, so the change event raised by
                    // resetting combIn.Text only updates names. SetAssignedSource already freed
                    // the old source, so it is marked taken again here.
                    bChange = false;
                    Clear_AssignedWindowSource(OriAssignedName, true);
                    AssignedName = OriAssignedName;
                    combIn.Text = AssignedName;
                }
                bChange = false;
            }
        }

        /// <summary>
        /// Sets the flag to bAssigned on the first source whose alias appears as a substring of
        /// WindowSource. Inputs are searched first and outputs only when no input matched; if
        /// nothing matches, nothing changes.
        /// </summary>
        public void Clear_AssignedWindowSource(string WindowSource, bool bAssigned)
        {
            bool bInOuput = false;
            foreach (ctlInput input in cur_scaler.Input_list)
            {
                if (WindowSource.Contains(input.Alias_name))
                {
                    input.bThumbAssign = bAssigned;
                    bInOuput = true;
                    break;
                }
            }

            if (!bInOuput)
            {                                                                                                         
                foreach (ctlOutput output in cur_scaler.Output_list)
                {
                    if (WindowSource.Contains(output.Alias_name))
                    {
                        output.bThumbAssign = bAssigned;                 
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the source the same way. It returns false with a warning if that source is already
        /// flagged, and true when it was claimed or when no alias matched.
        /// </summary>
        private bool SetAssignedWindowSource(string WindowSource)
        {
            bool bInOuput = false;
            foreach (ctlInput input in cur_scaler.Input_list)
            {
                if (WindowSource.Contains(input.Alias_name))
                {
                    bInOuput = true;
                    if (!input.bThumbAssign)  
                        input.bThumbAssign = true;
                    else
                    {
                        MessageBox.Show(this, "The selected Input Source has been used", "Free the selected Input Source", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                }
            }

            if (!bInOuput)
            { 
                foreach (ctlOutput output in cur_scaler.Output_list)
                {
                    if (WindowSource.Contains(output.Alias_name))
                    {
                        if (!output.bThumbAssign)
                            output.bThumbAssign = true;
                        else
                        {
                            MessageBox.Show(this, "The selected Output has been used", "Free the selected Output", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                                                           
                            return false;
                        }
                        break;
                    }
                }
            }
            return true;
        }

        private void SendCmd_ClearSource(string WindowSource)
        {
            if (!WindowSource.Contains("NULL"))
            {
                string strNewCommand = WindowSource + ".View=NULL";
                cur_scaler.Add_Sending_Command(strNewCommand);                
                cur_scaler.SendNextCommand();
            }
        }

        /// <summary>
        /// Freeing the old source before claiming the new one lets a re-pick of the same source
        /// succeed. Picking NULL only frees the old source and returns true.
        /// </summary>
        private bool SetAssignedSource(string WindowSource)
        { 
            if (WindowSource.Contains("NULL"))
            {
                if (!OriAssignedName.Contains("NULL"))
                {
                    Clear_AssignedWindowSource(OriAssignedName, false);
                }
            }
            else
            {
                Clear_AssignedWindowSource(OriAssignedName, false);
                return SetAssignedWindowSource(WindowSource);
            }
            return true;
        }

        private void Send_Cmd_SelSource(string WindowSource)
        {
            string strNewCommand;
            string strView, strPos;
            if (!WindowSource.Contains("NULL"))
            {                
                strView = "View"+(window_index+1).ToString();                
                // Encodes column and row as (X_Index+1)*16 + (Y_Index+1), so X_Index 1 and Y_Index
                // 2 give 35. With window_index 0 the commands are
                // "<source>.View=MonitorViews.View1" and "<source>.ViewPosCode=35".
                strPos = ((X_Index + 1) * 16 + (Y_Index + 1)).ToString();
                strNewCommand = WindowSource + ".View=MonitorViews." + strView;                
                cur_scaler.Add_Sending_Command(strNewCommand);
                strNewCommand = WindowSource + ".ViewPosCode=" + strPos;
                cur_scaler.Add_Sending_Command(strNewCommand);
            }
            else
            {
                // For a NULL pick, the previous source's view is cleared unless its name is
                // exactly NULL.
                if ( OriAssignedName != "NULL")
                {
                    strNewCommand = OriAssignedName + ".View=NULL";
                    cur_scaler.Add_Sending_Command(strNewCommand);
                }                
            }            
            cur_scaler.SendNextCommand();
        }

        /// <summary>
        /// Commands follow from the resulting change event only when bChange is set.
        /// </summary>
        public void SetSource(string strInOut)
        {
            combIn.Text = strInOut; 
        }

        /// <summary>
        /// Parses the text after the first four characters of the first dot-separated part when
        /// that part contains "slot" in any case, so Slot3.In2 gives 3. No dot, no match or a
        /// failed parse gives 0.
        /// </summary>
        private int GetSlotIndex(string ThumbnailSource)
        {
            int slot_idx = 0;
            string[] sources = ThumbnailSource.Split('.');
            string src_name;
            if (sources.Length > 1)
            {
                if (sources[0].IndexOf("slot", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    src_name = sources[0].Substring(4);

                    int.TryParse(src_name, out slot_idx);
                }
            }
            return slot_idx;
        }

        /// <summary>
        /// Reads the second part, checking "in" before "out" and skipping two or three characters,
        /// then converts 1-based to 0-based. Slot3.In2 gives 1 and Slot3.Out4 gives 3; a missing or
        /// unparsable number gives 0.
        /// </summary>
        private int GetInsideSlotIndex(string ThumbnailSource)
        {
            int idx = 0;
            string[] sources = ThumbnailSource.Split('.');
            string src_name;
            if (sources.Length > 1)
            {
                if (sources[1].IndexOf("in", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    src_name = sources[1].Substring(2);
                    int.TryParse(src_name, out idx);
                }
                else if (sources[1].IndexOf("out", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    src_name = sources[1].Substring(3);
                    int.TryParse(src_name, out idx);
                }
            }

            if (idx > 0)
                idx--;
            
            return idx;
        }

        private void combIn_MouseUp(object sender, MouseEventArgs e)
        {
            bChange = true;
        }
    }
}
