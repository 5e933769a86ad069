/*
 * Keeps a local model of a video and audio matrix device (inputs, outputs, monitor outputs, slots,
 * audio channels, presets and views) and exchanges text commands with it over a serial or Ethernet
 * link. open creates the IComms link and wires onComms, which collects received characters into
 * rxMessage until a '\r' ends a line. HandleCommand then queues that line in received_msg under a
 * lock and raises onReceiveMsg. SaveData parses one reply line by keyword and writes the value
 * after '=' into the matching entry of the lists, which must already be filled (for example by
 * SetSlotsList or Init_Demo) before any reply can match. Outgoing commands queue in
 * CommandSending, and each SendNextCommand call sends one of them through SendMsg.
 */
using Communication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Common
{
    public class Scaler
    {
        /// <summary>
        /// open compares its int commType argument against these values cast to int, so SERIAL is 1
        /// and ETHERNET is 2; NONE (0) falls to the default case and open returns false.
        /// </summary>
        public enum CommsType { NONE, SERIAL, ETHERNET };

        public enum INFO_TYPE { INFO, DONE, ERROR };

        public enum MessageType { INFO, READ, ASSIGN };

        /// <summary>
        /// Init_Demo builds this many demo inputs and the next constant's number of demo outputs,
        /// named input1..input12 and output1..output12.
        /// </summary>
        private const int DEMO_INPUT_NUM = 12;
        private const int DEMO_OUTPUT_NUM = 12;
        /// <summary>
        /// Sets the length of the ipAddress array, one string per address part.
        /// </summary>
        private const int IP_ADDRESS_LEN = 4;
        /// <summary>
        /// CreateAudioInOutList creates this many input channels and this many output channels for
        /// each audio slot, so one audio card adds 16 entries in total.
        /// </summary>
        public const int AUDIO_CH_NUM = 8;

        public CommsType commsType;
        public string strAddress;
        /// <summary>
        /// In the SERIAL case, open uses this field as the address and ignores the strAddress
        /// argument it was given.
        /// </summary>
        public string port;
        /// <summary>
        /// SaveData stores the raw text after '=' from IP_Address replies here without trimming;
        /// the subnet mask and gateway fields below are filled the same way.
        /// </summary>
        public string ipAddress_string = "";
        public string ipSubnetMask = "";
        public string ipGateway = "";

        /// <summary>
        /// SendMsg appends each sent message followed by "; " while bLogON is true.
        /// </summary>
        public string log = "";
        /// <summary>
        /// Raised by HandleCommand once for every completed received line, after the line has been
        /// queued in received_msg.
        /// </summary>
        public event userEvent onReceiveMsg;
        /// <summary>
        /// Raised by SaveData each time a routing line sets an output's connected input, so one
        /// line can raise it several times.
        /// </summary>
        public event userEvent onLinkChange;
        public int slots_number = 0;
        /// <summary>
        /// Holds the trimmed text after the first '=' of a System.Status reply.
        /// </summary>
        public string SystemStatus = "";

        /// <summary>
        /// SaveData looks up names here by fixed and alias name; an entry's position in the list is
        /// used as an input index by the InsList and Genlock handlers.
        /// </summary>
        public List<ctlInput> Input_list = new List<ctlInput>();
        public List<ctlOutput> Output_list = new List<ctlOutput>();
        /// <summary>
        /// Monitor outputs; most SaveData handlers search this list only when MonitorCardInfo is
        /// non-empty, that is, after a slot reported a card type containing "Mon".
        /// </summary>
        public List<ctlOutput> Mon_List = new List<ctlOutput>();

        /// <summary>
        /// AudLinkCheck matches these audio inputs by substring against the routed value to find an
        /// audio output's source index.
        /// </summary>
        public List<ctlAudioInput> AudioInput_list = new List<ctlAudioInput>();
        public List<ctlAudioOutput> AudioOutput_list = new List<ctlAudioOutput>();

        /// <summary>
        /// SetSlotsList adds one entry here for each entry it adds to Slots_list, so the two lists
        /// are parallel when both start empty.
        /// </summary>
        public List<ctlSlots> ctlSlots_list = new List<ctlSlots>();
        /// <summary>
        /// Entry i is named "Slot" + (i + 1); Cardtype and Module_Resolutions() replies find their
        /// slot by comparing this name.
        /// </summary>
        public List<slots> Slots_list = new List<slots>();
        public List<input_info> Input_info = new List<input_info>();
        public List<output_info> Output_info = new List<output_info>();
        /// <summary>
        /// Filled by CreateAudioInOutList with eight entries per audio slot; Alias replies can
        /// rename these entries.
        /// </summary>
        public List<AudioCard_input_info> AudioCardInput = new List<AudioCard_input_info>();
        public List<AudioCard_output_info> AudioCardOutput = new List<AudioCard_output_info>();

        /// <summary>
        /// Receive buffer built one character at a time by onComms; it still holds the terminating
        /// '\r' when handed on, and HandleCommand empties it.
        /// </summary>
        public string rxMessage = "";
        /// <summary>
        /// First-in first-out queue: Add_Sending_Command appends at the end and SendNextCommand
        /// sends and removes the head.
        /// </summary>
        public List<string> CommandSending = new List<string>();
        public List<string> CommandWaitToTake = new List<string>();


        /// <summary>
        /// Port passed to the Ethernet link in open; a Command_Port reply overwrites it only when
        /// the value parses as an integer.
        /// </summary>
        public int IP_Port = 10001;
        public bool bLoginOK = false;
        public bool bLocked = false;
        public bool bRefreshEnabled = true;
        public int Out_MsgType = 0;
        public string[] ipAddress = new string[IP_ADDRESS_LEN];
        /// <summary>
        /// Set from comms.ethernet.Enabled replies: true when the line contains "On", false when it
        /// contains "Off", otherwise unchanged.
        /// </summary>
        public bool bEathnetEnable = true;
        /// <summary>
        /// Non-null while a link is open; open refuses to create a second link until close has set
        /// this back to null.
        /// </summary>
        private IComms comms = null;

        // var for saving received_msg
        public List<string> received_msg = new List<string>();
        public List<string> outing_msg = new List<string>();
        public bool bEDIDReceiving = false;
        /// <summary>
        /// While true and cur_slot_index_res is at least 0, SaveData treats lines with an 'x' and
        /// no '=' as resolution-table rows; a Module_Resolutions() "!Done" line for a known slot
        /// clears it.
        /// </summary>
        public bool bResReceiving = false;
        public int out_idx_edd = -1;
        public int SeqNum_FileTransfer = -1;
        public bool bFileTransfer = false;
        /// <summary>
        /// Names of slots whose card type contains "Mon"; a name is added once, and a non-empty
        /// list enables the Mon_List searches in SaveData.
        /// </summary>
        public List<string> MonitorCardInfo = new List<string>();
        /// <summary>
        /// Names of slots whose card type contains "Audio"; checking this list keeps
        /// CreateAudioInOutList from running twice for the same slot.
        /// </summary>
        public List<string> AudioCardInfo = new List<string>();

        public List<Audio_input> lstAllAudioInput = new List<Audio_input>();
        public List<Audio_output> lstAllAudiOutput = new List<Audio_output>();
        /// <summary>
        /// SaveData finds a view for a View property line by checking that the key text contains
        /// the view's current FullName.
        /// </summary>
        public List<clsView> lstView = new List<clsView>();

        public class Audio_input
        {
            public string FixName;       //including stack name
            public int index;       //the real index in current stack
            public bool bDisplay;       //for displaying
        };

        public class Audio_output
        {
            public string FixName;       //including stack name
            public int index;       //the real index in current stack
            public bool bDisplay;       //for displaying
            public string Connected_Input_FixName;
        };

        /// <summary>
        /// One view's canvas geometry; SaveData fills CanWidth, CanHeight, CanXCentre, CanYCentre
        /// and VNum from View replies, storing 0 when a value does not parse as an integer.
        /// </summary>
        public class clsView
        {
            public int View_index;
            public string FullName;
            public string Status;
            public int CanWidth;
            public int CanHeight;
            public int CanXCentre;
            public int CanYCentre;
            public int VNum;
            public int Size_X;
            public int Size_Y;
            public int Zorder = 1; // 1 - back, large value - front
        };

        /// <summary>
        /// Slot whose resolution rows save_Res_table appends to; -1 means no slot is being filled,
        /// and a Module_Resolutions() "!Done" line resets it to -1.
        /// </summary>
        public int cur_slot_index_res = -1;

        /// <summary>
        /// One physical slot; SetSlotsList fixes index and SlotName, and Cardtype replies fill
        /// CardType and, for cards that are neither audio nor monitor cards, input_num and
        /// output_num.
        /// </summary>
        public class slots
        {
            public int index = 0;
            public string SlotName = "";        // like Slot1, Slot2, Slot3, Slot4
            public string CardType = "";            // cardtype like 24mon, D32-V6, D32W, ADA8-AVB, etc
            public int input_num = 0;               // input number of card
            public int output_num = 0;              // output number of card
            /// <summary>
            /// SaveData sets this to true whenever a Cardtype reply names this slot, even when the
            /// reply carries no value after '='.
            /// </summary>
            public bool bOK = false;                // for delete use
            /// <summary>
            /// Filled row by row by save_Res_table while resolution capture is active for this
            /// slot.
            /// </summary>
            public clsResolution_table lstResolution = new clsResolution_table();
            List<input_info> input_list = new List<input_info>();
            List<output_info> output_list = new List<output_info>();
        };

        /// <summary>
        /// Three lists filled together by save_Res_table; AspectRatio and AnalogType grow together,
        /// but they stay in step with ListResolution only while every row has at least two
        /// ';'-separated fields.
        /// </summary>
        public class clsResolution_table
        {
            public List<string> ListResolution = new List<string>();
            public List<string> AspectRatio = new List<string>();
            public List<string> AnalogType = new List<string>();
        }

        /// <summary>
        /// Preset slots; init_lstPreset fills it, and Valid replies set the entry at position
        /// clsGlobal.iPresetReading_Num.
        /// </summary>
        public List<Preset_Structure> lstPreset = new List<Preset_Structure>();

        /// <summary>
        /// One preset: a number and a flag for whether the device reported it as valid.
        /// </summary>
        public class Preset_Structure
        {
            private int _id;
            private bool _valid;

            public int ID
            {
                set { _id = value; }
                get { return _id; }
            }

            public bool valid
            {
                set { _valid = value; }
                get { return _valid; }
            }
        }

        /// <summary>
        /// Appends 21 presets numbered 1 to 21, all invalid, so position p holds ID p + 1. It
        /// expects lstPreset to be empty: otherwise lstPreset[i] addresses older entries and not
        /// the ones just added, and a second call leaves 42 entries.
        /// </summary>
        public void init_lstPreset()
        {
            for (int i = 0; i < 21; i++)
            {
                lstPreset.Add(new Preset_Structure());
                lstPreset[i].ID = i + 1;
                lstPreset[i].valid = false;
            }
        }

        /// <summary>
        /// Appends DEMO_INPUT_NUM inputs and DEMO_OUTPUT_NUM outputs, with index i at list position
        /// i; for example the third input is "input3" with index 2. This keeps index and list
        /// position equal, which the InsList and routing handlers rely on being the same.
        /// </summary>
        public void Init_Demo()
        {
            int i = 0;

            for (i = 0; i < Scaler.DEMO_INPUT_NUM; i++)
            {
                ctlInput new_input = new ctlInput("input" + (i + 1).ToString(), i);
                Input_list.Add(new_input);
            }

            for (i = 0; i < Scaler.DEMO_OUTPUT_NUM; i++)
            {
                ctlOutput new_output = new ctlOutput("output" + (i + 1).ToString(), i);
                Output_list.Add(new_output);
            }
        }

        /// <summary>
        /// Appends slot_num slots named Slot1..SlotN with index 0..N-1, then one ctlSlots per slot;
        /// for slot_num 3 this adds Slot1, Slot2 and Slot3. Calling it again appends another set,
        /// so the new slots repeat earlier names.
        /// </summary>
        public void SetSlotsList(int slot_num)
        {
            int i = 0;
            for (i = 0; i < slot_num; i++)
            {
                slots new_slots = new slots();
                new_slots.index = i;
                new_slots.SlotName = "Slot" + (i + 1).ToString();
                Slots_list.Add(new_slots);
            }

            for (i = 0; i < slot_num; i++)
            {
                ctlSlots new_ctlSlots = new ctlSlots(i);
                ctlSlots_list.Add(new_ctlSlots);
            }
        }

        // adding command into array
        public void Add_Sending_Command(string Command_sending)
        {
            // Only queues the command; nothing is sent until SendNextCommand is called.
            CommandSending.Add(Command_sending);
        }

        // send next command
        public void SendNextCommand()
        {

            // Sends the oldest queued command; the command is removed next even when no link is
            // open, because SendMsg then does nothing.
            if (CommandSending.Count > 0)
            {
                SendMsg(CommandSending[0]);
            }

            // The second Count check keeps RemoveAt(0) from throwing when the queue was already
            // empty.
            if (CommandSending.Count > 0)
            {
                CommandSending.RemoveAt(0);
            }
        }

        /// <summary>
        /// Opens a link only when none is open. On a failed open, comms goes back to null so a
        /// later call can retry, and the receive handler is attached only after success. It returns
        /// false when a link is already open, the type is unknown or opening fails.
        /// </summary>
        public bool open(string strAddress, int commType)
        {
            if (comms == null)
            {
                switch (commType)
                {
                    case (int)CommsType.SERIAL:
                        comms = new Serial();
                        // The caller's address is replaced by the port field here, so for serial
                        // links the strAddress argument has no effect.
                        strAddress = port;
                        if (!comms.open(strAddress))
                        {
                            comms = null;
                            return false;
                        }
                        comms.onComms += new onCommsDelegate(onComms);
                        break;
                    case (int)CommsType.ETHERNET:
                        // The Ethernet link is built with the current IP_Port, so a Command_Port
                        // reply changes the port only for links opened after it.
                        comms = new Ethernet(IP_Port);
                        if (!comms.open(strAddress))
                        {
                            comms = null;
                            return false;
                        }
                        comms.onComms += new onCommsDelegate(onComms);
                        // Only the Ethernet path calls start_receive; the serial link delivers
                        // characters through onComms without it.
                        comms.start_receive();

                        break;
                    default:
                        return false;
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Closes the link and clears comms so open can be called again; it does nothing when no
        /// link is open.
        /// </summary>
        public void close()
        {
            if (comms != null)
            {
                comms.close();
                comms = null;
            }
        }

        /// <summary>
        /// Receive handler called once per character. On '\r', device log lines are dropped, very
        /// short lines are discarded, and any other line goes to HandleCommand, which clears the
        /// buffer.
        /// </summary>
        private void onComms(char c)
        {
            rxMessage += c;

            if (c == '\r')
            {
                // Any completed line containing "// Log:" is thrown away without being queued or
                // raising onReceiveMsg.
                if (rxMessage.Contains("// Log:"))
                {
                    rxMessage = "";
                    return;
                }
                // rxMessage still includes the '\r', so a length of 1 or 2 means at most one other
                // character, such as a stray '\n', came before it; such a line is cleared without
                // being queued.
                if (rxMessage.Length <= 2)
                    rxMessage = "";
                else
                    HandleCommand(rxMessage);

            }
        }

        private void onComms_IP(string msg)
        {
            string rx = msg;
        }

        /// <summary>
        /// Splits card_type on spaces; the first word becomes CardType, and the second holds one or
        /// two counts separated by a comma. For example "X 4-in,2-out" gives CardType "X",
        /// input_num 4 and output_num 2. With no second word, the IndexOutOfRangeException is
        /// swallowed by the empty catch and the counts keep their previous values.
        /// </summary>
        public void Save_Slot_info(int slot_idx, string card_type)
        {
            string[] tempstring;
            string[] tempstring2;
            string temp;

            tempstring = card_type.Split(' ');
            // SaveData has already stored the whole value as CardType before calling here; this
            // line cuts it down to its first word.
            Slots_list[slot_idx].CardType = tempstring[0].Trim();

            try
            {
                temp = tempstring[1].Trim();
                // Only the first two comma-separated parts are read; a third part would be
                // ignored.
                if (temp.Contains(','))
                {
                    tempstring2 = temp.Split(',');
                    slot_info_sub(slot_idx, tempstring2[0]);
                    slot_info_sub(slot_idx, tempstring2[1]);
                }
                else
                {
                    slot_info_sub(slot_idx, temp);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Parses one "count-direction" token such as "12-in" or "8-out". A count that is missing,
        /// not numeric or zero sets nothing. A token without '-' throws when temp2[1] is read, and
        /// Save_Slot_info's catch swallows that.
        /// </summary>
        private void slot_info_sub(int slot_idx, string temp)
        {
            int num;
            string[] temp2 = temp.Split('-');
            if (temp2[0].Trim().Length > 0)
            {
                num = 0;
                int.TryParse(temp2[0], out num);
                if (num > 0)
                {
                    // "in" is tested first; "out" does not contain "in", so an "-out" token
                    // reaches the second test.
                    if (temp2[1].Contains("in"))
                    {
                        Slots_list[slot_idx].input_num = num;
                    }
                    else if (temp2[1].Contains("out"))
                    {
                        Slots_list[slot_idx].output_num = num;
                    }
                }

            }
        }

        /// <summary>
        /// Adds AUDIO_CH_NUM input and output channel entries for one slot. For slot_idx 1 and
        /// channel 0, the names are FixName "Slot2.In1" with AliasName "s2i1", and "Slot2.Out1"
        /// with "s2o1"; the indices stay 0-based while the names count from 1.
        /// </summary>
        private void CreateAudioInOutList(int slot_idx)
        {
            int i = 0;
            for (i = 0; i < AUDIO_CH_NUM; i++)
            {
                AudioCard_input_info new_info = new AudioCard_input_info();
                new_info.input_index = i;
                new_info.slot_index = slot_idx;
                new_info.FixName = "Slot" + (slot_idx + 1).ToString() + ".In" + (i + 1).ToString();
                new_info.AliasName = "s" + (slot_idx + 1).ToString() + "i" + (i + 1).ToString();
                this.AudioCardInput.Add(new_info);
            }

            for (i = 0; i < AUDIO_CH_NUM; i++)
            {
                AudioCard_output_info new_info = new AudioCard_output_info();
                new_info.output_index = i;
                new_info.slot_index = slot_idx;
                new_info.FixName = "Slot" + (slot_idx + 1).ToString() + ".Out" + (i + 1).ToString();
                new_info.AliasName = "s" + (slot_idx + 1).ToString() + "o" + (i + 1).ToString();
                this.AudioCardOutput.Add(new_info);
            }
        }


        /// <summary>
        /// Queues rxMessage, not InMsg; when called from onComms the two are the same string. The
        /// lock on received_msg lets code on another thread use the same lock while it drains the
        /// queue.
        /// </summary>
        public void HandleCommand(string InMsg)
        {
            lock (received_msg)
                received_msg.Add(rxMessage);
            // The buffer is cleared before the event is raised, so handlers find the new line
            // already in received_msg and an empty rxMessage.
            rxMessage = "";

            if (onReceiveMsg != null)
                onReceiveMsg();

        }

        public bool bWaiting = false;
        /// <summary>
        /// Turns on recording of sent commands into log by SendMsg.
        /// </summary>
        public bool bLogON = false;

        /// <summary>
        /// Parses one reply line by testing keyword blocks in a fixed order. A block that finds its
        /// target usually returns. A block whose keyword matches but whose target is not found
        /// falls through to the later blocks, so one line can be tested against many keywords. Most
        /// blocks ignore lines containing "!Done". Names are matched with LookingString, as whole
        /// words with case ignored, or in some monitor and audio searches with plain Contains.
        /// </summary>
        public void SaveData(string msg)
        {
            string[] tempstring;
            string localname;
            int num;
            int tempvalue;

            // Routing line: it has '>' and "//" but no '<'. The trimmed text after the first '>'
            // must equal an output's alias or fixed name exactly (case ignored), and the text
            // before it names the source input or NULL.
            if (msg.Contains(">") & msg.Contains("//") & !msg.Contains("<"))
            {
                string value = msg.Trim();
                tempstring = value.Split('>');
                localname = tempstring[1].Trim();

                foreach (ctlOutput output in this.Output_list)
                {
                    if (string.Equals(output.Alias_name, localname, StringComparison.OrdinalIgnoreCase) | string.Equals(output.Fixed_Name, localname, StringComparison.OrdinalIgnoreCase))
                    {
                        // A NULL source marks the output as taken but connected to nothing (index
                        // -1).
                        if (tempstring[0].IndexOf("NULL", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            output.connected_to_input_idx = -1;
                            output.bTaken = true;
                            if (onLinkChange != null) onLinkChange();
                        }
                        else
                            foreach (ctlInput input in Input_list)
                                if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                                {
                                    // Each input whose name appears in the source text overwrites
                                    // the index, so when several match the last one wins, and
                                    // onLinkChange fires once per match.
                                    output.connected_to_input_idx = input.input_index;
                                    output.bTaken = true;
                                    if (onLinkChange != null) onLinkChange();
                                }
                        // Returns once an output has matched, even if no input matched; a line
                        // whose output name matches nothing falls through to the blocks below.
                        return;
                    }
                }
            }

            if (msg.IndexOf("Status", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                // A System.Status line sets SystemStatus from the text after the first '='; any
                // other Status line updates the first input whose name appears in the line.
                if (msg.IndexOf("System.Status", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (msg.Contains("!Done")) return;

                    tempstring = msg.Split('=');
                    if (tempstring.Length > 1)
                    {
                        this.SystemStatus = tempstring[1].Trim();
                    }
                }

                else
                    foreach (ctlInput input in Input_list)
                    {
                        if (this.LookingString(msg, input.Fixed_Name, input.Alias_name))
                        {
                            // An input is marked bad only when the line contains
                            // clsGlobal.StatusINVALID; any other status text marks it good.
                            if (msg.Contains(clsGlobal.StatusINVALID))
                                input.bStatus = false;
                            else
                                input.bStatus = true;
                            return;
                        }
                    }
            }

            // The slot name is the text before the first '.'; for example "Slot2.Cardtype = ..."
            // is compared with each SlotName, with case ignored.
            if (msg.IndexOf("Cardtype", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;
                tempstring = msg.Split('.');
                localname = tempstring[0].Trim();
                num = 0;
                for (num = 0; num < this.Slots_list.Count; num++)
                {
                    if (string.Equals(this.Slots_list[num].SlotName, localname, StringComparison.OrdinalIgnoreCase))
                    {
                        this.Slots_list[num].bOK = true;
                        tempstring = msg.Split('=');
                        if (tempstring.Length > 1)
                        {
                            // get the card information here and save it
                            this.Slots_list[num].CardType = tempstring[1].Trim();
                            // Audio cards are registered once and get their 16 channel entries.
                            // Monitor cards are only registered. Any other card goes to
                            // Save_Slot_info, which reads the input and output counts from the
                            // value.
                            if (this.Slots_list[num].CardType.Contains("Audio"))
                            {
                                if (!AudioCardInfo.Contains(this.Slots_list[num].SlotName))
                                {
                                    AudioCardInfo.Add(this.Slots_list[num].SlotName);
                                    CreateAudioInOutList(num);
                                }
                            }
                            else if (this.Slots_list[num].CardType.Contains("Mon"))
                            {
                                if (!MonitorCardInfo.Contains(this.Slots_list[num].SlotName))
                                {
                                    MonitorCardInfo.Add(this.Slots_list[num].SlotName);
                                }
                            }
                            else
                            {
                                this.Save_Slot_info(num, tempstring[1].Trim());
                            }
                        }
                        // Returns as soon as the named slot is found, whether or not the line had
                        // a value; an unknown slot name falls through.
                        return;
                    }



                }
            }

            // The three IP settings are tested as a chain, and each returns on any matching line;
            // the stored value is the raw text after the first '=', with no trimming.
            if (msg.IndexOf("IP_Address", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    this.ipAddress_string = tempstring[1];
                }
                return;
            }
            else
                if (msg.IndexOf("IP_Subnet_Mask", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (msg.Contains("!Done")) return;

                    tempstring = msg.Split('=');
                    if (tempstring.Length > 1)
                    {
                        this.ipSubnetMask = tempstring[1];
                    }
                    return;
                }
                else
                    if (msg.IndexOf("IP_Gateway", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        if (msg.Contains("!Done")) return;

                        tempstring = msg.Split('=');
                        if (tempstring.Length > 1)
                        {
                            this.ipGateway = tempstring[1];
                        }
                        return;
                    }

            if (msg.IndexOf("Command_Port", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;
                tempstring = msg.Split('=');

                // IP_Port changes only when the text after '=' parses as an integer; int.TryParse
                // accepts surrounding spaces, so " 10001" is read as 10001.
                int port_val = 10001;
                if (tempstring.Length > 1 && int.TryParse(tempstring[1], out port_val))
                    this.IP_Port = port_val;
                return;
            }

            if (msg.IndexOf("comms.ethernet.Enabled", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // "On" is tested first, anywhere in the line with case ignored; a line with
                // neither word leaves the flag as it was.
                if (msg.IndexOf("On", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    this.bEathnetEnable = true;
                }
                else if (msg.IndexOf("Off", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    this.bEathnetEnable = false;
                }
                return;
            }

            // Alias assignment. Lines containing "Aliases" are skipped so they do not match here.
            // The value is stored untrimmed into the first match, searched in this order: inputs,
            // outputs, audio-card inputs, audio-card outputs, then monitors.
            if ((msg.IndexOf("Alias", StringComparison.OrdinalIgnoreCase) >= 0) & !msg.Contains("Aliases"))
            {
                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        // Inputs and outputs are matched by fixed name or base name and not by
                        // their current alias, so an alias can be replaced even when the key uses
                        // the underlying name.
                        if (LookingString(tempstring[0], input.Fixed_Name, input.input_name))
                        {
                            input.Alias_name = tempstring[1];
                            return;
                        }
                    }

                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.output_name))
                        {
                            output.Alias_name = tempstring[1];
                            return;
                        }
                    }

                    foreach (AudioCard_input_info input in this.AudioCardInput)
                    {
                        // Audio-card entries match when the key contains either their fixed name
                        // or their current alias as a plain substring, case-sensitive.
                        if (tempstring[0].Contains(input.FixName) | tempstring[0].Contains(input.AliasName))
                        {
                            input.AliasName = tempstring[1];
                            return;
                        }
                    }

                    foreach (AudioCard_output_info output in this.AudioCardOutput)
                    {
                        if (tempstring[0].Contains(output.FixName) | tempstring[0].Contains(output.AliasName))
                        {
                            output.AliasName = tempstring[1];
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.output_name))
                            {
                                mon.Alias_name = tempstring[1];
                                return;
                            }
                        }
                    }
                }
            }

            if (msg.IndexOf(".Resolution", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // Lines containing "()" are skipped as well, so query echoes do not overwrite a
                // stored resolution.
                if (msg.Contains("!Done") | msg.Contains("()")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        // The whole line is searched, so a name appearing only in the value part
                        // can also select the output; the value stored is the text after the first
                        // '='.
                        if (LookingString(msg, output.Fixed_Name, output.Alias_name))
                        {
                            output.Resolution = tempstring[1].Trim();
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (LookingString(msg, mon.Fixed_Name, mon.Alias_name))
                            {
                                mon.Resolution = tempstring[1];
                                return;
                            }
                        }
                    }
                }
            }

            // Stores the trimmed input list for the output, then turns an exact fixed-name match
            // into an input index.
            if (msg.IndexOf(".InsList", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                for (int i = 0; i < Output_list.Count; i++)
                {
                    if (LookingString(msg, Output_list[i].Fixed_Name, Output_list[i].Alias_name))
                    {
                        tempstring = msg.Split('=');
                        if (tempstring.Length > 1)
                        {
                            Output_list[i].Connected_Inputs_List = tempstring[1].Trim();
                        }

                        // For "NULL", the break leaves the output loop without returning, so the
                        // line goes on to the later blocks.
                        if (Output_list[i].Connected_Inputs_List == "NULL")
                        {
                            Output_list[i].connected_to_input_idx = -1;
                            break;
                        }

                        // The match is exact and case-sensitive against Fixed_Name. The list
                        // position j is stored, whereas the routing block stores input_index; the
                        // two agree only while each input's index equals its position.
                        for (int j = 0; j < Input_list.Count; j++)
                        {
                            if (Output_list[i].Connected_Inputs_List == Input_list[j].Fixed_Name)
                            {
                                Output_list[i].connected_to_input_idx = j;
                                break;
                            }
                        }
                        return;
                    }
                }
            }

            // GenlockSource lines record which input an output or monitor locks to; other Genlock
            // lines carry the lock state and are handled in the else branch.
            if (msg.IndexOf("Genlock", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;
                if (msg.IndexOf("GenlockSource", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (msg.Contains("!Done")) return;
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(msg, output.Fixed_Name, output.Alias_name))
                        {
                            tempstring = msg.Split('=');
                            if (tempstring.Length > 1)
                            {
                                output.GenLockSource = tempstring[1].Trim();

                                // For outputs, a matched source name is replaced by that input's
                                // alias; for monitors the fixed name is kept and only the index is
                                // set.
                                if (output.GenLockSource.Contains("NULL"))
                                    output.GenlockSource_idx = -1;
                                else
                                    for (int j = 0; j < Input_list.Count; j++)
                                    {
                                        if (output.GenLockSource == Input_list[j].Fixed_Name)
                                        {
                                            output.GenLockSource = Input_list[j].Alias_name;
                                            output.GenlockSource_idx = j;
                                            break;
                                        }
                                    }
                            }
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (LookingString(msg, mon.Fixed_Name, mon.Alias_name))
                            {
                                tempstring = msg.Split('=');
                                if (tempstring.Length > 1)
                                {
                                    mon.GenLockSource = tempstring[1].Trim();
                                    // Unlike the output branch, the input search still runs after
                                    // a NULL value; a NULL value cannot equal a real fixed name,
                                    // so the index stays -1.
                                    if (mon.GenLockSource.Contains("NULL"))
                                        mon.GenlockSource_idx = -1;

                                    for (int j = 0; j < Input_list.Count; j++)
                                    {
                                        if (mon.GenLockSource == Input_list[j].Fixed_Name)
                                        {
                                            mon.GenlockSource_idx = j;
                                            break;
                                        }
                                    }

                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Output_list.Count; i++)
                    {
                        if (LookingString(msg, Output_list[i].Fixed_Name, Output_list[i].Alias_name))
                        {
                            tempstring = msg.Split('=');
                            if (tempstring.Length > 1)
                            {
                                // "Off" is tested before "Locked". A value containing neither
                                // leaves GenLockOn unchanged and does not return, so the output
                                // loop keeps scanning.
                                if (tempstring[1].IndexOf("Off", StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    Output_list[i].GenLockOn = false;
                                    return;
                                }
                                else
                                    if (tempstring[1].IndexOf("Locked", StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        Output_list[i].GenLockOn = true;
                                        return;
                                    }
                            }
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (LookingString(msg, mon.Fixed_Name, mon.Alias_name))
                            {
                                tempstring = msg.Split('=');
                                if (tempstring.Length > 1)
                                {
                                    if (tempstring[1].IndexOf("Off", StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        mon.GenLockOn = false;
                                        return;
                                    }
                                    else
                                        if (tempstring[1].IndexOf("Locked", StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            mon.GenLockOn = true;
                                            return;
                                        }
                                }
                                // For monitors, any matched name returns here even when the state
                                // text was not recognised.
                                return;
                            }
                        }
                    }
                }


            }

            // The HDCP, HDMI and DisplayType blocks match names against the key part only, apart
            // from the monitor HDMI and DisplayType searches, which use the whole line.
            if (msg.IndexOf("HDCP_Downstream", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.HDCP_Downstream = tempstring[1].Trim();
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (LookingString(tempstring[0], mon.Fixed_Name, mon.Alias_name))
                            {
                                mon.HDCP_Downstream = tempstring[1];
                                return;
                            }
                        }
                    }
                }

            }

            if (msg.IndexOf("HDCP_Required", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.HDCP_Requested = tempstring[1].Trim();
                            return;
                        }
                    }
                }

            }

            if (msg.IndexOf("HDMI", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.HDMI_Found = tempstring[1].Trim();
                            return;
                        }
                    }

                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.HDMI_Found = tempstring[1].Trim();
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (LookingString(msg, mon.Fixed_Name, mon.Alias_name))
                            {
                                mon.HDMI_Found = tempstring[1];
                                return;
                            }
                        }
                    }

                }

            }

            if (msg.IndexOf(".DisplayType", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, ""))
                        {
                            // A value containing "None" is stored as "Unknown". Outputs are
                            // matched by fixed name only, because an empty second name makes
                            // LookingString skip it.
                            if (tempstring[1].IndexOf("None", StringComparison.OrdinalIgnoreCase) >= 0)
                                output.DisplayType = "Unknown";
                            else
                                output.DisplayType = tempstring[1].Trim();
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (LookingString(msg, mon.Fixed_Name, mon.Alias_name))
                            {
                                mon.DisplayType = tempstring[1];
                                return;
                            }
                        }
                    }
                }

            }


            // Stores channel A's routing on a matched output or monitor; both lists are searched,
            // so both can be updated. AudLinkCheck then updates the audio routing model. With no
            // video match, an audio-card output is accepted only if AudioOutput_list holds the
            // entry "<FixName>.AudOutA"; for example the key "Slot3.Out2.AudOutA" needs
            // "Slot3.Out2.AudOutA" there.
            if (msg.IndexOf(".AudOutA", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                bool bfound = false;
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.AudCHA = tempstring[1].Trim();
                            bfound = true;
                            break;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if ((tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.Alias_name)))
                            {
                                mon.AudCHA = tempstring[1].Trim();
                                bfound = true;
                                break;
                            }
                        }
                    }
                    if (bfound)
                    {
                        AudLinkCheck(tempstring[0].Trim(), tempstring[1].Trim());
                        return;
                    }

                    foreach (AudioCard_output_info card_output in AudioCardOutput)
                    {
                        if (tempstring[0].Contains(card_output.FixName) | tempstring[0].Contains(card_output.AliasName))
                        {
                            foreach (ctlAudioOutput output in AudioOutput_list)
                            {
                                if (card_output.FixName + ".AudOutA" == output.Audio_out_fix_name)
                                {
                                    AudLinkCheck(tempstring[0].Trim(), tempstring[1].Trim());
                                    return;
                                }

                            }

                        }
                    }
                }

            }

            // Channels B, C and D match outputs by fixed name only. They call AudLinkCheck
            // whenever the line has a value, even without a video match, and do not return, so the
            // line continues to the later blocks.
            if (msg.IndexOf(".AudOutB", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, ""))
                        {
                            output.AudCHB = tempstring[1].Trim();
                            break;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if ((tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.Alias_name)))
                            {
                                mon.AudCHB = tempstring[1].Trim();
                                break;
                            }
                        }
                    }
                    AudLinkCheck(tempstring[0].Trim(), tempstring[1].Trim());
                }

            }

            if (msg.IndexOf(".AudOutC", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, ""))
                        {
                            output.AudCHC = tempstring[1].Trim();
                            break;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if ((tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.Alias_name)))
                            {
                                mon.AudCHC = tempstring[1].Trim();
                                break;
                            }
                        }
                    }
                    AudLinkCheck(tempstring[0].Trim(), tempstring[1].Trim());
                }

            }

            if (msg.IndexOf(".AudOutD", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, ""))
                        {
                            output.AudCHD = tempstring[1].Trim();
                            break;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if ((tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.Alias_name)))
                            {
                                mon.AudCHD = tempstring[1].Trim();
                                break;
                            }
                        }
                    }
                    AudLinkCheck(tempstring[0].Trim(), tempstring[1].Trim());
                }

            }

            // AudioBars values are parsed as integers, and an unparsable value still returns
            // without any change. Other Audio lines store text and, unlike most blocks, search
            // Mon_List without the MonitorCardInfo check.
            if (msg.IndexOf("Audio", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    if (msg.IndexOf("AudioBars", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        tempvalue = 0;
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                if (int.TryParse(tempstring[1].Trim(), out tempvalue))
                                    input.audioBars = tempvalue;
                                return;
                            }
                        }

                        foreach (ctlOutput output in Output_list)
                        {
                            if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                            {
                                if (int.TryParse(tempstring[1].Trim(), out tempvalue))
                                {
                                    output.audioBars = tempvalue;
                                }
                                return;
                            }
                        }
                    }
                    else
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                input.Audio = tempstring[1].Trim();
                                return;
                            }
                        }

                        foreach (ctlOutput output in Output_list)
                        {
                            if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                            {
                                output.Audio = tempstring[1].Trim();
                                return;
                            }
                        }

                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (LookingString(tempstring[0], mon.Fixed_Name, mon.Alias_name))
                            {
                                mon.Audio = tempstring[1].Trim();
                                return;
                            }
                        }
                    }


                }

            }

            // These blocks store the trimmed value into the first input (and for some keys the
            // first output) named in the key; if nothing matches, the line falls through.
            if (msg.IndexOf("EDID_Filename", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.EDID_Filename = tempstring[1].Trim();
                            return;
                        }
                    }

                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.EDID_Filename = tempstring[1].Trim();
                            return;
                        }
                    }

                }

            }

            if (msg.IndexOf("Measured_Resolution", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.Measured_Resolution = tempstring[1].Trim();
                            return;
                        }
                    }
                }

            }

            if (msg.IndexOf("HDCP_Enabled", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.HDCP = tempstring[1].Trim();
                            return;
                        }
                    }
                }

            }

            if (msg.IndexOf("HDCP_Active", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.HDCP = tempstring[1].Trim();
                            return;
                        }
                    }
                }

            }

            // Inputs and outputs are matched against the whole line, while monitors are matched by
            // plain substring of the key using output_name.
            if (msg.IndexOf("AspectChoice", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(msg, input.Fixed_Name, input.Alias_name))
                        {
                            input.Aspect = tempstring[1].Trim();
                            return;
                        }
                    }

                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(msg, output.Fixed_Name, output.Alias_name))
                        {
                            output.Aspect = tempstring[1].Trim();
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.output_name))
                            {
                                mon.Aspect = tempstring[1];
                                return;
                            }
                        }
                    }

                }

            }

            if (msg.IndexOf("TypeChoice", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.InputType = tempstring[1].Trim();
                            return;
                        }
                    }
                }

            }

            // OnSrcLossColour
            if (msg.IndexOf("OnSrcLossColour", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.SourceLossColour = tempstring[1].Trim();
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("ColourScale", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.ColourScale = tempstring[1].Trim();
                            return;
                        }
                    }

                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.ColourScale = tempstring[1].Trim();
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.output_name))
                            {
                                mon.ColourScale = tempstring[1];
                                return;
                            }
                        }
                    }
                }
            }

            if (msg.IndexOf(".AnalogType", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.AnalogType = tempstring[1].Trim();
                            return;
                        }
                    }

                    if (this.MonitorCardInfo.Count > 0)
                    {
                        foreach (ctlOutput mon in Mon_List)
                        {
                            if (tempstring[0].Contains(mon.Fixed_Name) | tempstring[0].Contains(mon.output_name))
                            {
                                mon.AnalogType = tempstring[1];
                                return;
                            }
                        }
                    }
                }
            }

            // Preset Valid
            if (msg.IndexOf("Valid", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    // get the preset valid status here and save it

                    if (tempstring[1].Trim().Contains("Yes"))
                        lstPreset[clsGlobal.iPresetReading_Num].valid = true;
                    else
                        lstPreset[clsGlobal.iPresetReading_Num].valid = false;
                    // The counter is raised after each answer but never past 21.
                    if (clsGlobal.iPresetReading_Num < 21)
                        clsGlobal.iPresetReading_Num++;
                    return;
                }
            }

            // Brightness
            if (msg.IndexOf("Brightness", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.Brightness = tempstring[1].Trim();
                            return;
                        }
                    }
                }

            }

            if (msg.IndexOf("Contrast", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            input.Contrast = tempstring[1].Trim();
                            return;
                        }
                    }
                }

            }

            // The key must contain "AnH_Offset" with exact case. The method returns only when the
            // value parses; an unparsable value keeps scanning and leaves the offset unchanged.
            if (msg.IndexOf("AnH_Offset", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                num = 0;
                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    if (tempstring[0].Contains("AnH_Offset"))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                if (int.TryParse(tempstring[1].Trim(), out num))
                                {
                                    input.AnH_Offset = num;
                                    return;
                                }
                            }
                        }
                    }
                }

            }

            // The AFV choices match inputs by fixed name only and store the trimmed value.
            if (msg.IndexOf("AFVChoiceA", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    if (tempstring[0].Contains("AFVChoiceA"))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, ""))
                            {
                                input.AFVChoiceA = tempstring[1].Trim();
                                return;
                            }
                        }
                    }
                }

            }

            if (msg.IndexOf("AFVChoiceB", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    if (tempstring[0].Contains("AFVChoiceB"))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, ""))
                            {
                                input.AFVChoiceB = tempstring[1].Trim();
                                return;
                            }
                        }
                    }
                }

            }

            if (msg.IndexOf("AFVChoiceC", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    if (tempstring[0].Contains("AFVChoiceC"))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, ""))
                            {
                                input.AFVChoiceC = tempstring[1].Trim();
                                return;
                            }
                        }
                    }
                }

            }

            if (msg.IndexOf("AFVChoiceD", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    if (tempstring[0].Contains("AFVChoiceD"))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, ""))
                            {
                                input.AFVChoiceD = tempstring[1].Trim();
                                return;
                            }
                        }
                    }
                }

            }

            if (msg.IndexOf("RawMatrixSwitch", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            // The same value is written to both RawSwitch and FastSwitch.
                            output.RawSwitch = output.FastSwitch = tempstring[1].Trim();
                            return;
                        }
                    }
                }
            }

            // The three gamma values are stored as trimmed text on the first output named in the
            // key.
            if (msg.IndexOf("GammaRed", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.REDGamma = tempstring[1].Trim();
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("GammaGreen", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.GREENGamma = tempstring[1].Trim();
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("GammaBlue", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlOutput output in Output_list)
                    {
                        if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                        {
                            output.BLUEGamma = tempstring[1].Trim();
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("LeftCrop", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            num = 0;
                            // Left, right and top crops change only when the value parses.
                            if (int.TryParse(tempstring[1].Trim(), out num))
                            {
                                input.LeftCrop = num;
                            }
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("RightCrop", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            num = 0;
                            if (int.TryParse(tempstring[1].Trim(), out num))
                            {
                                input.RightCrop = num;
                            }
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("TopCrop", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            num = 0;
                            if (int.TryParse(tempstring[1].Trim(), out num))
                            {
                                input.TopCrop = num;
                            }
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("BottomCrop", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    foreach (ctlInput input in Input_list)
                    {
                        if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                        {
                            num = 0;
                            // Bottom crop is assigned even when parsing fails, and int.TryParse
                            // then yields 0, so unparsable text sets it to 0.
                            int.TryParse(tempstring[1].Trim(), out num);
                            input.BottomCrop = num;
                            return;
                        }
                    }
                }
            }

            if (msg.IndexOf("View", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                // When the text before the first '.' contains "View", the line is a view property;
                // otherwise a ".View" key refers to an input's or output's view setting.
                tempstring = msg.Split('.');
                if (tempstring[0].IndexOf("View", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    tempstring = msg.Split('=');
                    if (tempstring.Length > 1)
                    {
                        if (tempstring[0].Contains("FullName"))
                        {
                            foreach (clsView view in this.lstView)
                            {
                                // Views are found by their current FullName appearing in the key;
                                // after a FullName line renames a view, later lines must use the
                                // new name to reach it.
                                if (tempstring[0].Contains(view.FullName))
                                {
                                    view.FullName = tempstring[1].Trim();
                                    return;
                                }
                            }
                        }

                        if (tempstring[0].Contains("CanWidth"))
                        {
                            foreach (clsView view in this.lstView)
                            {
                                if (tempstring[0].Contains(view.FullName))
                                {
                                    // The field is passed directly as the out argument, so a value
                                    // that does not parse stores 0.
                                    int.TryParse(tempstring[1].Trim(), out view.CanWidth);
                                    return;
                                }
                            }
                        }

                        if (tempstring[0].Contains("CanHeight"))
                        {
                            foreach (clsView view in this.lstView)
                            {
                                if (tempstring[0].Contains(view.FullName))
                                {
                                    int.TryParse(tempstring[1].Trim(), out view.CanHeight);
                                    return;
                                }
                            }
                        }

                        if (tempstring[0].Contains("CanXCentre"))
                        {
                            foreach (clsView view in this.lstView)
                            {
                                if (tempstring[0].Contains(view.FullName))
                                {
                                    int.TryParse(tempstring[1].Trim(), out view.CanXCentre);
                                    return;
                                }
                            }
                        }

                        if (tempstring[0].Contains("CanYCentre"))
                        {
                            foreach (clsView view in this.lstView)
                            {
                                if (tempstring[0].Contains(view.FullName))
                                {
                                    int.TryParse(tempstring[1].Trim(), out view.CanYCentre);
                                    return;
                                }
                            }
                        }

                        if (tempstring[0].Contains("VNum"))
                        {
                            foreach (clsView view in this.lstView)
                            {
                                if (tempstring[0].Contains(view.FullName))
                                {
                                    int.TryParse(tempstring[1].Trim(), out view.VNum);
                                    return;
                                }
                            }
                        }
                    }
                }

                else
                    if (msg.IndexOf(".View", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    tempstring = msg.Split('=');
                    if (tempstring.Length > 1)
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                // A ViewPosCode key sets PosCode; every other ".View" key sets
                                // Mon_View.
                                if (tempstring[0].Contains("ViewPosCode"))
                                    input.PosCode = tempstring[1].Trim();
                                else
                                    input.Mon_View = tempstring[1].Trim();
                                return;
                            }
                        }

                        foreach (ctlOutput output in Output_list)
                        {
                            if (LookingString(tempstring[0], output.Fixed_Name, output.Alias_name))
                            {
                                if (tempstring[0].Contains("ViewPosCode"))
                                    output.PosCode = tempstring[1].Trim();
                                else
                                    output.Mon_View = tempstring[1].Trim();
                                return;
                            }
                        }
                    }
                }
            }

            if (msg.IndexOf("AnResDefault_", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;

                tempstring = msg.Split('=');
                if (tempstring.Length > 1)
                {
                    // Each default name is tested with a trailing space, so the key must have
                    // whitespace between the name and '='; the stored value is not trimmed.
                    if (tempstring[0].Contains("AnResDefault_RGsB "))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                input.AnResDefault_RGsB = tempstring[1];
                                return;
                            }
                        }
                    }

                    if (tempstring[0].Contains("AnResDefault_RGBHV "))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                input.AnResDefault_RGBHV = tempstring[1];
                                return;
                            }
                        }
                    }

                    if (tempstring[0].Contains("AnResDefault_YUV "))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                input.AnResDefault_YUV = tempstring[1];
                                return;
                            }
                        }
                    }

                    if (tempstring[0].Contains("AnResDefault_CV "))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                input.AnResDefault_CV = tempstring[1];
                                return;
                            }
                        }
                    }

                    if (tempstring[0].Contains("AnResDefault_YC "))
                    {
                        foreach (ctlInput input in Input_list)
                        {
                            if (LookingString(tempstring[0], input.Fixed_Name, input.Alias_name))
                            {
                                input.AnResDefault_YC = tempstring[1];
                                return;
                            }
                        }
                    }



                }
            }

            // The "!Done" line for a known slot's Module_Resolutions() ends resolution capture and
            // returns, so that line is not stored as a row.
            if (msg.IndexOf("Module_Resolutions()", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done"))
                {
                    foreach (slots slot in this.Slots_list)
                    {
                        if (msg.IndexOf(slot.SlotName + ".", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            this.bResReceiving = false;
                            this.cur_slot_index_res = -1;
                            return;
                        }
                    }
                }
            }

            if (this.bResReceiving & (cur_slot_index_res >= 0))
            {
                // During capture, any line with an 'x' and no '=' is taken as a row, for example
                // "1920x1080;16:9". The method does not return, so the line still reaches the
                // version check below.
                if (msg.Contains("x") & !msg.Contains("="))
                {
                    save_Res_table(msg.Trim(), this.cur_slot_index_res);
                }


            }

            // Software-version reply: bMatrix is true only when the line contains "Matrix", and
            // the whole line, not just its value, becomes clsGlobal.Unit_Name.
            if (msg.IndexOf("Coriomax.Software_Version", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (msg.Contains("!Done")) return;
                if (msg.Contains("Matrix"))
                {
                    clsGlobal.bMatrix = true;
                }
                else
                    clsGlobal.bMatrix = false;
                clsGlobal.Unit_Name = msg;
                return;
            }


        }

        /// <summary>
        /// Updates every audio output named as a whole word in FirstString. NULL marks the output
        /// taken with index -1. Otherwise every audio input whose fixed name appears in the value
        /// (case ignored) sets the index and marks the output taken, so the last match wins. If
        /// none matches, the index and bTaken keep their old values while Audio_ConnectTo still
        /// changes.
        /// </summary>
        private void AudLinkCheck(string FirstString, string SecondString)
        {
            foreach (ctlAudioOutput output in AudioOutput_list)
            {
                if (LookingString(FirstString, output.Audio_out_fix_name, output.Audio_output_name))
                {
                    output.Audio_ConnectTo = SecondString;
                    if (SecondString.Contains("NULL"))
                    {
                        output.connected_to_input_idx = -1;
                        output.bTaken = true;
                    }
                    else
                        foreach (ctlAudioInput input in AudioInput_list)
                        {
                            if (output.Audio_ConnectTo.IndexOf(input.Audio_in_fix_name, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                output.connected_to_input_idx = input.Audio_index;
                                output.bTaken = true;

                            }
                        }
                }
            }
        }

        /// <summary>
        /// Whole-word, case-insensitive search. The lookarounds reject a match with a letter, digit
        /// or underscore on either side, so "Input1" is found in "Input1.Status = OK" but not in
        /// "Input10.Status". Regex.Escape makes a '.' in a name literal. An empty name is skipped,
        /// which callers use to match by one name only.
        /// </summary>
        private bool LookingString(string str_msg, string looking1, string looking2)
        {
            if (looking1 != "" && Regex.IsMatch(str_msg, @"(?<!\w)" + Regex.Escape(looking1) + @"(?!\w)", RegexOptions.IgnoreCase))
                return true;
            if (looking2 != "" && Regex.IsMatch(str_msg, @"(?<!\w)" + Regex.Escape(looking2) + @"(?!\w)", RegexOptions.IgnoreCase))
                return true;
            return false;
        }




        /// <summary>
        /// 
        /// save resolution table
        /// 
        /// </summary>
        public void save_Res_table(string msg, int slot_idx)
        {
            string temp = msg.Trim();
            string[] localtemp = temp.Split(';');

            if (localtemp.Length == 0)
            {
                return;
            }

            // Guards the upper bound only; SaveData calls this only while cur_slot_index_res is at
            // least 0.
            if (cur_slot_index_res >= this.Slots_list.Count)
                return;

            Slots_list[cur_slot_index_res].lstResolution.ListResolution.Add(localtemp[0]);

            if (localtemp.Length > 1)
            {
                Slots_list[cur_slot_index_res].lstResolution.AspectRatio.Add(localtemp[1]);

                if (localtemp.Length > 2)
                {
                    Slots_list[cur_slot_index_res].lstResolution.AnalogType.Add(localtemp[2]);
                }
                else
                {
                    Slots_list[cur_slot_index_res].lstResolution.AnalogType.Add("");
                }
            }
        }

        //Communications
        public void SendMsg(string msg)
        {
            // Without an open link the message is dropped silently. Otherwise it is trimmed and
            // ended with '\r', which matches the line terminator onComms expects on received
            // lines, while the log records the untrimmed text.
            if (comms != null)
            {
                comms.send(msg.Trim() + "\r");
                if (bLogON)
                    log = log + msg + "; ";
            }
        }
    }
}
