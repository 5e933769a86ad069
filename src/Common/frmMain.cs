/*
 * Shows a remote unit's card slots, its video and audio inputs and outputs, and the routes between
 * them, all built up from the unit's replies. The constructor lays out one slot control per
 * configured slot. On Load the form opens the link through the shared Scaler and queues the
 * startup queries, sending only the first. Replies are posted to the UI thread, where
 * Handle_Received parses them, Update_Items builds controls once for each slot that has turned OK,
 * and the next queued command is sent. The timer sends queued commands or, when the queue is
 * empty, queues status polls; the Paint handlers draw routes from the Scaler's lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class frmMain : Form
    {
        #region Locals and Init
        /// <summary>
        /// Holds the link, the outgoing command queue, the parsed unit state and the control lists
        /// that this form places on its panels. The same instance is passed to every dialog and
        /// thumbnail opened from here, so they all see one state.
        /// </summary>
        private Scaler cur_scaler = new Scaler();
        /// <summary>
        /// Indexes of slots whose controls Build_Slot has already created. Update_Items checks this
        /// list, so a slot that reports OK again in later replies does not add duplicate controls.
        /// </summary>
        private List<int> built_slots = new List<int>();
        /// <summary>
        /// Thumbnails currently on tabMonitor, kept so that Build_Thumbnails can remove and dispose
        /// them before it makes a new set.
        /// </summary>
        private List<ctlThumbnaill> thumbnails = new List<ctlThumbnaill>();

        public frmMain()
        {
            InitializeComponent();
            this.Height = clsGlobal.MainHeight;
            // The slot count comes from the SlotsNum setting. int.Parse throws if the setting is
            // not a whole number, and then the form is never built.
            cur_scaler.SetSlotsList(int.Parse(Common.Properties.Settings.Default.SlotsNum));
            cur_scaler.init_lstPreset();
            cur_scaler.onReceiveMsg += new Communication.userEvent(cur_scaler_onReceiveMsg);
            cur_scaler.onLinkChange += new Communication.userEvent(cur_scaler_onLinkChange);

            // Each slot control stays blank with bStatus false until the Cardtype replies arrive.
            // The controls stack in one column at y = 4 + index * (Height + 8); with Height 40,
            // slot 2 sits at 4 + 2 * 48 = 100.
            foreach (ctlSlots slot in cur_scaler.ctlSlots_list)
            {
                slot.slot_name = cur_scaler.Slots_list[slot.slot_index].SlotName;
                slot.slot_type = "";
                slot.bStatus = false;
                Add_Item(slot, 20, 4 + slot.slot_index * (slot.Height + 8), pnlSlots);
            }

            // In demo mode the items come from Init_Demo rather than from the unit, and
            // frmMain_Load returns early, so no link is opened and the timer never starts. Outputs
            // go through Add_Output so that right-click settings still work.
            if (clsGlobal.bDemo)
            {
                cur_scaler.Init_Demo();
                foreach (ctlInput input in cur_scaler.Input_list)
                    Add_Item(input, input.X, input.Y, pnlVideo);
                foreach (ctlOutput output in cur_scaler.Output_list)
                    Add_Output(output);
            }
            Update_Status();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            if (clsGlobal.bDemo)
                return;

            // CommsAddress is either "host" or "host:port". For "unit:10001" the host is "unit"
            // and IP_Port becomes 10001. If the port part does not parse, TryParse sets IP_Port to
            // 0.
            string[] address = clsGlobal.CommsAddress.Split(':');
            if (address.Length > 1)
                int.TryParse(address[1], out cur_scaler.IP_Port);
            cur_scaler.port = clsGlobal.CommsAddress;
            cur_scaler.open(address[0], clsGlobal.commsType);

            // Queues one Cardtype query per slot, then the status, Ethernet and version queries.
            // Only the first is sent here; each later one goes out after a batch of replies is
            // handled, or on a timer tick.
            foreach (Scaler.slots slot in cur_scaler.Slots_list)
                cur_scaler.Add_Sending_Command(slot.SlotName + ".Cardtype");
            cur_scaler.Add_Sending_Command("System.Status");
            cur_scaler.Add_Sending_Command("System.Comms.Ethernet");
            cur_scaler.Add_Sending_Command("Coriomax.Software_Version");
            cur_scaler.SendNextCommand();

            tmrRefresh.Interval = clsGlobal.iRefreshRate;
            tmrRefresh.Enabled = true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops before the link closes, so a tick cannot send over a closed
            // connection.
            tmrRefresh.Enabled = false;
            cur_scaler.close();
        }
        #endregion

        #region Receiving
        // raised on the receiving thread
        private void cur_scaler_onReceiveMsg()
        {
            // BeginInvoke posts the work to the UI thread without blocking the receiving thread,
            // because controls may only be touched on the UI thread.
            BeginInvoke(new MethodInvoker(Handle_Received));
        }

        private void Handle_Received()
        {
            List<string> lines;
            // The copy and the Clear happen under one lock, so as long as writers take the same
            // lock, no line can arrive between them. Parsing happens after the lock is released.
            lock (cur_scaler.received_msg)
            {
                lines = new List<string>(cur_scaler.received_msg);
                cur_scaler.received_msg.Clear();
            }
            // Each notification posts its own call, so one batch can queue several calls. The
            // first call drains everything, and the later ones return here without sending an
            // extra command.
            if (lines.Count == 0)
                return;

            foreach (string line in lines)
                cur_scaler.SaveData(line.Trim());

            Update_Items();
            // Sending only after a batch is handled paces the command queue to the unit's answers.
            cur_scaler.SendNextCommand();
        }

        private void cur_scaler_onLinkChange()
        {
            pnlVideo.Invalidate();
            pnlAudio.Invalidate();
        }

        /// <summary>
        /// While commands are queued, each tick sends one. Only when the queue is empty, polling is
        /// on and refresh is not paused does a tick queue new status queries, and these go out on
        /// the following ticks.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (cur_scaler.CommandSending.Count > 0)
            {
                cur_scaler.SendNextCommand();
            }
            else if (clsGlobal.bPolling && cur_scaler.bRefreshEnabled)
            {
                cur_scaler.Add_Sending_Command("System.Status");
                foreach (ctlInput input in cur_scaler.Input_list)
                    cur_scaler.Add_Sending_Command(input.Fixed_Name + ".Status");
            }
        }
        #endregion

        #region Items
        private void Update_Items()
        {
            for (int num = 0; num < cur_scaler.Slots_list.Count; num++)
            {
                // A slot is built the first time it is seen as OK and never again, even if it
                // later turns not OK.
                if (cur_scaler.Slots_list[num].bOK && !built_slots.Contains(num))
                {
                    built_slots.Add(num);
                    Build_Slot(cur_scaler.Slots_list[num]);
                }
            }

            // These casts rely on every control in these lists carrying its info object in Tag, as
            // Build_Slot sets it. The names are re-read on every batch so that they follow those
            // objects.
            foreach (ctlAudioInput input in cur_scaler.AudioInput_list)
                input.Audio_input_name = ((AudioCard_input_info)input.Tag).AliasName;
            foreach (ctlAudioOutput output in cur_scaler.AudioOutput_list)
                output.Audio_output_name = ((AudioCard_output_info)output.Tag).AliasName;

            Update_Status();
            pnlVideo.Invalidate();
            pnlAudio.Invalidate();
        }

        /// <summary>
        /// The card type text picks the branch. "Audio" is tested before "Mon", so a type
        /// containing both is built as audio. Each new control's fixed name is queued as a query
        /// and collected for the slot summary. Indexes passed to the controls equal the current
        /// list counts, which keeps each control's index equal to its position in the list; the
        /// Paint handlers index the lists with connected_to_input_idx.
        /// </summary>
        private void Build_Slot(Scaler.slots slot)
        {
            List<string> names = new List<string>();
            int i;

            if (slot.CardType.Contains("Audio"))
            {
                // The result is -1 if the slot name is not found.
                int card_no = cur_scaler.AudioCardInfo.IndexOf(slot.SlotName);
                foreach (AudioCard_input_info info in cur_scaler.AudioCardInput)
                {
                    if (info.slot_index != slot.index)
                        continue;
                    ctlAudioInput input = new ctlAudioInput(info.AliasName, info.input_index, card_no, true);
                    input.Audio_in_fix_name = info.FixName + ".AudInA";
                    input.Tag = info;
                    cur_scaler.AudioInput_list.Add(input);
                    Add_Item(input, input.X, input.Y, pnlAudio);
                    cur_scaler.Add_Sending_Command(info.FixName);
                    names.Add(info.FixName);
                }
                foreach (AudioCard_output_info info in cur_scaler.AudioCardOutput)
                {
                    if (info.slot_index != slot.index)
                        continue;
                    ctlAudioOutput output = new ctlAudioOutput(info.AliasName, info.output_index, card_no, true);
                    output.Audio_out_fix_name = info.FixName + ".AudOutA";
                    output.Tag = info;
                    cur_scaler.AudioOutput_list.Add(output);
                    Add_Item(output, output.X, output.Y, pnlAudio);
                    cur_scaler.Add_Sending_Command(info.FixName);
                    names.Add(info.FixName);
                }
            }
            else if (slot.CardType.Contains("Mon"))
            {
                ctlOutput mon = new ctlOutput(slot.SlotName + ".Out1", cur_scaler.Mon_List.Count);
                mon.Fixed_Name = mon.output_name;
                // slot_index on items is 1-based, while ctlSlots_list and Slots_list are indexed
                // with the 0-based slot.index.
                mon.slot_index = slot.index + 1;
                mon.output_inslot_idx = 1;
                mon.CardType = slot.CardType;
                mon.ctlSelected += new ctlOutput.SelectHandler(Mon_Selected);
                cur_scaler.Mon_List.Add(mon);
                Add_Item(mon, mon.X, mon.Y, tabMonitor);
                cur_scaler.Add_Sending_Command(mon.Fixed_Name);
                names.Add(mon.Fixed_Name);
                // The Monitor tab is not part of tabMain at design time. It is added once, when
                // the first monitor card is built.
                if (!tabMain.TabPages.Contains(tabMonitor))
                    tabMain.TabPages.Add(tabMonitor);
            }
            else
            {
                for (i = 1; i <= slot.input_num; i++)
                {
                    ctlInput input = new ctlInput(slot.SlotName + ".In" + i.ToString(), cur_scaler.Input_list.Count);
                    input.Fixed_Name = input.input_name;
                    input.slot_index = slot.index + 1;
                    input.index_in_slot = i;
                    input.CardType = slot.CardType;
                    cur_scaler.Input_list.Add(input);
                    Add_Item(input, input.X, input.Y, pnlVideo);
                    cur_scaler.Add_Sending_Command(input.Fixed_Name);
                    names.Add(input.Fixed_Name);
                }
                for (i = 1; i <= slot.output_num; i++)
                {
                    ctlOutput output = new ctlOutput(slot.SlotName + ".Out" + i.ToString(), cur_scaler.Output_list.Count);
                    output.Fixed_Name = output.output_name;
                    output.slot_index = slot.index + 1;
                    output.output_inslot_idx = i;
                    output.CardType = slot.CardType;
                    output.bSDICard = slot.CardType.Contains("SDI");
                    cur_scaler.Output_list.Add(output);
                    Add_Output(output);
                    cur_scaler.Add_Sending_Command(output.Fixed_Name);
                    names.Add(output.Fixed_Name);
                }
            }

            // Builds a summary of up to four names with the slot prefix removed: for SlotName
            // "Slot3", the name "Slot3.In2" gives Substring(6) = "In2". Unused positions stay
            // empty.
            string[] first = new string[4] { "", "", "", "" };
            for (i = 0; i < names.Count && i < 4; i++)
                first[i] = names[i].Substring(slot.SlotName.Length + 1);
            ctlSlots ctl = cur_scaler.ctlSlots_list[slot.index];
            // The slot type shown is the card type text before its first space.
            ctl.slot_type = slot.CardType.Split(' ')[0];
            ctl.slot_in_out_name_1 = first[0];
            ctl.slot_in_out_name_2 = first[1];
            ctl.slot_in_out_name_3 = first[2];
            ctl.slot_in_out_name_4 = first[3];
            ctl.bStatus = slot.bOK;
        }

        /// <summary>
        /// Demo outputs and built outputs both come through here, so right-click opens the settings
        /// dialog for either kind.
        /// </summary>
        private void Add_Output(ctlOutput output)
        {
            output.ctlSelected += new ctlOutput.SelectHandler(Output_Selected);
            Add_Item(output, output.X, output.Y, pnlVideo);
        }

        private void Add_Item(Control item, int x, int y, Control parent)
        {
            item.Location = new Point(x, y);
            parent.Controls.Add(item);
        }

        /// <summary>
        /// Left clicks are ignored. The dialog is modal and is disposed once it closes, and the
        /// panel is then repainted so that any changed route is redrawn.
        /// </summary>
        private void Output_Selected(int idx, bool bRightClick)
        {
            if (!bRightClick)
                return;
            frmOutputSetting frm = new frmOutputSetting(cur_scaler) { Form_index = idx };
            frm.ShowDialog(this);
            frm.Dispose();
            pnlVideo.Invalidate();
        }

        private void Mon_Selected(int idx, bool bRightClick)
        {
            if (!bRightClick)
                return;
            Monitorcard frm = new Monitorcard(cur_scaler, idx);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// An empty status shows BeforeBooting. Otherwise "booting" is checked before "serving", in
        /// any case. A status that matches neither leaves the label unchanged. The title is
        /// replaced only when a unit name is known.
        /// </summary>
        private void Update_Status()
        {
            if (cur_scaler.SystemStatus == "")
                lblStatus.Text = BootingMsg.BeforeBooting;
            else if (cur_scaler.SystemStatus.IndexOf("booting", StringComparison.OrdinalIgnoreCase) >= 0)
                lblStatus.Text = BootingMsg.IsBooting;
            else if (cur_scaler.SystemStatus.IndexOf("serving", StringComparison.OrdinalIgnoreCase) >= 0)
                lblStatus.Text = BootingMsg.AfterBooting;

            if (clsGlobal.Unit_Name != "")
                this.Text = clsGlobal.Unit_Name.Trim();
        }
        #endregion

        #region Pages
        /// <summary>
        /// For each output, draws a line from the right middle of its input to its left middle.
        /// Outputs whose index is negative or past the end of Input_list are skipped.
        /// </summary>
        private void pnlVideo_Paint(object sender, PaintEventArgs e)
        {
            foreach (ctlOutput output in cur_scaler.Output_list)
            {
                if (output.connected_to_input_idx < 0 || output.connected_to_input_idx >= cur_scaler.Input_list.Count)
                    continue;
                ctlInput input = cur_scaler.Input_list[output.connected_to_input_idx];
                e.Graphics.DrawLine(Pens.Blue, input.Right, input.Top + input.Height / 2, output.Left, output.Top + output.Height / 2);
            }
        }

        private void pnlAudio_Paint(object sender, PaintEventArgs e)
        {
            foreach (ctlAudioOutput output in cur_scaler.AudioOutput_list)
            {
                if (output.connected_to_input_idx < 0 || output.connected_to_input_idx >= cur_scaler.AudioInput_list.Count)
                    continue;
                ctlAudioInput input = cur_scaler.AudioInput_list[output.connected_to_input_idx];
                e.Graphics.DrawLine(Pens.Blue, input.Right, input.Top + input.Height / 2, output.Left, output.Top + output.Height / 2);
            }
        }

        /// <summary>
        /// Thumbnails are rebuilt every time the Monitor tab is selected, so they show the current
        /// view assignments.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == tabMonitor)
                Build_Thumbnails();
        }

        // 4 x 4 windows of View1, each showing the item whose ViewPosCode is (X+1)*16+(Y+1)
        private void Build_Thumbnails()
        {
            // The old thumbnails are removed and disposed, and every bThumbAssign flag is cleared,
            // so the new set starts with nothing assigned.
            foreach (ctlThumbnaill thumb in thumbnails)
            {
                tabMonitor.Controls.Remove(thumb);
                thumb.Dispose();
            }
            thumbnails.Clear();
            foreach (ctlInput input in cur_scaler.Input_list)
                input.bThumbAssign = false;
            foreach (ctlOutput output in cur_scaler.Output_list)
                output.bThumbAssign = false;

            for (int x = 0; x < 4; x++)
            {
                for (int y = 0; y < 4; y++)
                {
                    // The position code is formed as (x + 1) * 16 + (y + 1); for x = 1 and y = 2
                    // this gives 2 * 16 + 3 = "35".
                    ctlThumbnaill thumb = new ctlThumbnaill(cur_scaler, x, y, 0, View1_Source(((x + 1) * 16 + (y + 1)).ToString()));
                    thumbnails.Add(thumb);
                    Add_Item(thumb, thumb.X, thumb.Y, tabMonitor);
                }
            }
        }

        /// <summary>
        /// Inputs are searched before outputs, and the first match wins. The comparisons are
        /// case-sensitive, and "NULL" is returned when no item sits at that position.
        /// </summary>
        private string View1_Source(string pos)
        {
            foreach (ctlInput input in cur_scaler.Input_list)
            {
                if (input.Mon_View == "MonitorViews.View1" && input.PosCode == pos)
                    return input.Alias_name;
            }
            foreach (ctlOutput output in cur_scaler.Output_list)
            {
                if (output.Mon_View == "MonitorViews.View1" && output.PosCode == pos)
                    return output.Alias_name;
            }
            return "NULL";
        }

        private void mnuIPAddress_Click(object sender, EventArgs e)
        {
            // Polling refresh is paused while the address is edited, and this form never sets it
            // back to true.
            cur_scaler.bRefreshEnabled = false;
            frmIPAddrEdit frm = new frmIPAddrEdit(cur_scaler);
            frm.ShowDialog(this);
            frm.Dispose();
        }
        #endregion

        #region Designer

        private IContainer components = null;
        private MenuStrip menuMain;
        private ToolStripMenuItem mnuSettings;
        private ToolStripMenuItem mnuIPAddress;
        private StatusStrip statusMain;
        private ToolStripStatusLabel lblStatus;
        private TabControl tabMain;
        private TabPage tabVideo;
        private TabPage tabAudio;
        private TabPage tabSlots;
        private TabPage tabMonitor;
        private Panel pnlVideo;
        private Panel pnlAudio;
        private Panel pnlSlots;
        private Timer tmrRefresh;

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
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIPAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabVideo = new System.Windows.Forms.TabPage();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.tabAudio = new System.Windows.Forms.TabPage();
            this.pnlAudio = new System.Windows.Forms.Panel();
            this.tabSlots = new System.Windows.Forms.TabPage();
            this.pnlSlots = new System.Windows.Forms.Panel();
            this.tabMonitor = new System.Windows.Forms.TabPage();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.menuMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabVideo.SuspendLayout();
            this.tabAudio.SuspendLayout();
            this.tabSlots.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettings});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(960, 24);
            this.menuMain.TabIndex = 0;
            // 
            // mnuSettings
            // 
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIPAddress});
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(61, 20);
            this.mnuSettings.Text = "&Settings";
            // 
            // mnuIPAddress
            // 
            this.mnuIPAddress.Name = "mnuIPAddress";
            this.mnuIPAddress.Size = new System.Drawing.Size(152, 22);
            this.mnuIPAddress.Text = "IP Address...";
            this.mnuIPAddress.Click += new System.EventHandler(this.mnuIPAddress_Click);
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusMain.Location = new System.Drawing.Point(0, 658);
            this.statusMain.Name = "statusMain";
            this.statusMain.Size = new System.Drawing.Size(960, 22);
            this.statusMain.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabVideo);
            this.tabMain.Controls.Add(this.tabAudio);
            this.tabMain.Controls.Add(this.tabSlots);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 24);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(960, 634);
            this.tabMain.TabIndex = 1;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabVideo
            // 
            this.tabVideo.Controls.Add(this.pnlVideo);
            this.tabVideo.Name = "tabVideo";
            this.tabVideo.Text = "Video";
            this.tabVideo.UseVisualStyleBackColor = true;
            // 
            // pnlVideo
            // 
            this.pnlVideo.AutoScroll = true;
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVideo_Paint);
            // 
            // tabAudio
            // 
            this.tabAudio.Controls.Add(this.pnlAudio);
            this.tabAudio.Name = "tabAudio";
            this.tabAudio.Text = "Audio";
            this.tabAudio.UseVisualStyleBackColor = true;
            // 
            // pnlAudio
            // 
            this.pnlAudio.AutoScroll = true;
            this.pnlAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAudio.Name = "pnlAudio";
            this.pnlAudio.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAudio_Paint);
            // 
            // tabSlots
            // 
            this.tabSlots.Controls.Add(this.pnlSlots);
            this.tabSlots.Name = "tabSlots";
            this.tabSlots.Text = "Slots";
            this.tabSlots.UseVisualStyleBackColor = true;
            // 
            // pnlSlots
            // 
            this.pnlSlots.AutoScroll = true;
            this.pnlSlots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSlots.Name = "pnlSlots";
            // 
            // tabMonitor
            // 
            this.tabMonitor.Name = "tabMonitor";
            this.tabMonitor.Text = "Monitor View";
            this.tabMonitor.UseVisualStyleBackColor = true;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 680);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmMain";
            this.Text = "Coriomax";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabVideo.ResumeLayout(false);
            this.tabAudio.ResumeLayout(false);
            this.tabSlots.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
