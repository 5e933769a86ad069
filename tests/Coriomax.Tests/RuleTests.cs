/*
 * Unit-level checks that need no stub process. Most tests build frmMain without showing it and
 * push reply lines through App.Feed or SaveData, then read the Scaler's lists. The other tests
 * drive the Scaler on its own: its character framing through onComms, its command queue against a
 * local TcpListener, and the dialogs' input checks. card_lines describes a small unit that several
 * tests start from: a DVI card with two inputs and two outputs in slot 1, an eight-in, eight-out
 * audio card in slot 2, and a monitor card in slot 3.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Coriomax.Tests
{
    // the rules the jobs rest on: the replies as Scaler.SaveData applies them, the line and the queue, the dialogs' checks
    public class RuleTests
    {
        /// <summary>
        /// These aliases make Cam1 and Cam2 inputs 0 and 1, and Proj1 and Proj2 outputs 0 and 1, in
        /// the tests below.
        /// </summary>
        private static readonly string[] card_lines =
        {
            "Slot1.Cardtype = DVI 2-in,2-out",
            "Slot2.Cardtype = Audio 8-in,8-out",
            "Slot3.Cardtype = Mon 1-out",
            "Slot1.In1.Alias = Cam1",
            "Slot1.In2.Alias = Cam2",
            "Slot1.Out1.Alias = Proj1",
            "Slot1.Out2.Alias = Proj2",
        };

        private static frmMain Window()
        {
            clsGlobal.bDemo = false;
            return new frmMain();
        }

        [Fact]
        public void CardtypeBuildsEachCardsItemsOnce()
        {
            using (frmMain main = Window())
            {
                // The slot 1 and slot 2 card types are repeated to show that no items are added
                // twice. Slot 4 is reported Empty, and slot 9 adds no inputs, since only the two
                // Slot1 inputs are listed.
                Scaler s = App.Feed(main, card_lines.Concat(new[] { "Slot1.Cardtype = DVI 2-in,2-out", "Slot2.Cardtype = Audio 8-in,8-out",
                    "Slot4.Cardtype = Empty", "Slot9.Cardtype = DVI 4-in,4-out" }).ToArray());
                Assert.Equal("DVI", s.Slots_list[0].CardType);
                Assert.Equal(new[] { "Slot1.In1", "Slot1.In2" }, s.Input_list.Select(i => i.Fixed_Name));
                // Skip(1) drops the first item of each list and compares the second. In-slot
                // indices start at 1, so both second items read 2.
                Assert.Equal(new[] { 2, 2 }, s.Output_list.Select(o => o.output_inslot_idx).Skip(1).Concat(s.Input_list.Select(i => i.index_in_slot).Skip(1)));
                Assert.Equal(8, s.AudioCardInput.Count);
                Assert.Equal(8, s.AudioOutput_list.Count);
                Assert.Equal("Slot2.Out8.AudOutA", s.AudioOutput_list[7].Audio_out_fix_name);
                Assert.Equal("Slot3.Out1", s.Mon_List.Single().Fixed_Name);
                // An Empty card still counts as read, with zero inputs.
                Assert.True(s.Slots_list[3].bOK);
                Assert.Equal(0, s.Slots_list[3].input_num);
                // There are eight slot controls, whatever slot numbers the replies name.
                Assert.Equal(8, s.ctlSlots_list.Count);
                Assert.Equal("In1", s.ctlSlots_list[0].slot_in_out_name_1);
            }
        }

        [Fact]
        public void RoutesAndInsListsSetTheConnectionByNameOrAlias()
        {
            using (frmMain main = Window())
            {
                Scaler s = App.Feed(main, card_lines);
                int links = 0;
                s.onLinkChange += () => links++;
                // A route line names the input and then the output after "// ", either by fixed
                // name or by alias. NULL as the input clears the route to -1.
                s.SaveData("// Slot1.In2 > Slot1.Out1");
                Assert.Equal(1, s.Output_list[0].connected_to_input_idx);
                s.SaveData("// Cam1 > Proj2");
                Assert.Equal(0, s.Output_list[1].connected_to_input_idx);
                s.SaveData("// NULL > Slot1.Out1");
                Assert.Equal(-1, s.Output_list[0].connected_to_input_idx);
                // onLinkChange fires once per route line, three times in all.
                Assert.Equal(3, links);

                // InsList replies set the same connection as route lines.
                s.SaveData("Slot1.Out1.InsList = Slot1.In2");
                Assert.Equal(1, s.Output_list[0].connected_to_input_idx);
                s.SaveData("Slot1.Out1.InsList = NULL");
                Assert.Equal(-1, s.Output_list[0].connected_to_input_idx);

                // After a ten-input card joins in slot 5 with one input's alias left blank, the
                // route by fixed name still resolves to index 1.
                App.Feed(main, "Slot5.Cardtype = DVI 10-in,10-out", "Slot5.In3.Alias = ", "// Slot1.In2 > Slot1.Out1");
                Assert.Equal(1, s.Output_list[0].connected_to_input_idx);
            }
        }

        [Fact]
        public void NamesAndInputStatusAreApplied()
        {
            using (frmMain main = Window())
            {
                // Status INVALID clears bStatus, and a later OK sets it again.
                Scaler s = App.Feed(main, card_lines.Concat(new[] { "Slot2.In3.Alias = Mic3", "Slot2.Out1.Alias = Spk1",
                    "Slot3.Out1.Alias = MonOut", "Slot1.In2.Status = INVALID" }).ToArray());
                Assert.Equal(new[] { "Cam1", "Cam2" }, s.Input_list.Select(i => i.Alias_name));
                Assert.Equal(new[] { "Proj1", "Proj2" }, s.Output_list.Select(o => o.Alias_name));
                Assert.Equal("Mic3", s.AudioInput_list[2].Audio_input_name.Trim());
                Assert.Equal("Spk1", s.AudioCardOutput[0].AliasName.Trim());
                Assert.Equal("MonOut", s.Mon_List[0].Alias_name);
                Assert.False(s.Input_list[1].bStatus);
                s.SaveData("Slot1.In2.Status = OK");
                Assert.True(s.Input_list[1].bStatus);

                // The items of slot 5 follow Slot1's two. Slot5.In1 is Input_list[2], Slot5.In10
                // is 2 + 9 = Input_list[11], and Slot5.Out10 is Output_list[11].
                App.Feed(main, "Slot5.Cardtype = DVI 10-in,10-out", "Slot5.In10.Status = INVALID", "Slot5.In10.Alias = Cam10", "Slot5.Out10.Resolution = 1280x720p60");
                Assert.Equal(new[] { true, false }, new[] { s.Input_list[2].bStatus, s.Input_list[11].bStatus });
                // An input that was never named and never given a status keeps the alias "Input"
                // and reads as good.
                Assert.Equal(new[] { "Input", "Cam10" }, new[] { s.Input_list[2].Alias_name, s.Input_list[11].Alias_name });
                Assert.Equal("1280x720p60", s.Output_list[11].Resolution);
            }
        }

        [Fact]
        public void ResolutionsAndTheSlotsTableAreSaved()
        {
            using (frmMain main = Window())
            {
                Scaler s = App.Feed(main, card_lines.Concat(new[] { "Slot1.Out1.Resolution = 1280x720p60", "Slot3.Out1.Resolution = 1024x768p60" }).ToArray());
                Assert.Equal("1280x720p60", s.Output_list[0].Resolution);
                Assert.Equal("1024x768p60", s.Mon_List[0].Resolution.Trim());

                // Pointing cur_slot_index_res at slot 1 and setting bResReceiving puts the Scaler
                // into table-receiving mode for that slot.
                s.cur_slot_index_res = 0;
                s.bResReceiving = true;
                // Each line reads resolution;aspect;analog type, and the analog field is left
                // empty when it is missing. The "!Done" line ends receiving and resets the slot
                // index to -1, so the 640x480 line after it is not stored.
                App.Feed(main, "1920x1080p60;16:9;RGBHV", "720x576i50;4:3", "Slot1.Module_Resolutions() !Done", "640x480p60;4:3;RGBHV");
                Scaler.clsResolution_table table = s.Slots_list[0].lstResolution;
                Assert.Equal(new[] { "1920x1080p60", "720x576i50" }, table.ListResolution);
                Assert.Equal(new[] { "16:9", "4:3" }, table.AspectRatio);
                Assert.Equal(new[] { "RGBHV", "" }, table.AnalogType);
                Assert.False(s.bResReceiving);
                Assert.Equal(-1, s.cur_slot_index_res);
            }
        }

        [Fact]
        public void GenlockAndItsSourceAreApplied()
        {
            using (frmMain main = Window())
            {
                Scaler s = App.Feed(main, card_lines.Concat(new[] { "Slot1.Out1.GenlockSource = Slot1.In2", "Slot1.Out2.GenlockSource = NULL",
                    "Slot1.Out1.Genlock = Locked", "Slot3.Out1.Genlock = Locked" }).ToArray());
                // A genlock source given by fixed name is stored as the input's alias together
                // with its index, and NULL gives -1. Locked sets GenLockOn on outputs and monitor
                // outputs alike, and Off clears it.
                Assert.Equal("Cam2", s.Output_list[0].GenLockSource);
                Assert.Equal(1, s.Output_list[0].GenlockSource_idx);
                Assert.Equal(-1, s.Output_list[1].GenlockSource_idx);
                Assert.True(s.Output_list[0].GenLockOn);
                Assert.True(s.Mon_List[0].GenLockOn);
                s.SaveData("Slot1.Out1.Genlock = Off");
                Assert.False(s.Output_list[0].GenLockOn);
            }
        }

        [Fact]
        public void AudioChannelsAreSavedAndLinkAudioCardOutputs()
        {
            using (frmMain main = Window())
            {
                Scaler s = App.Feed(main, card_lines.Concat(new[] { "Slot1.Out1.AudOutA = Slot1.In1.AudInA", "Slot1.Out1.AudOutD = NULL",
                    "Slot2.Out1.AudOutA = Slot2.In3.AudInA" }).ToArray());
                // Channel sources are stored as the reply's text, including NULL.
                Assert.Equal("Slot1.In1.AudInA", s.Output_list[0].AudCHA);
                Assert.Equal("NULL", s.Output_list[0].AudCHD);
                // On the audio card the channel source links the output: Slot2.In3 is audio input
                // index 2, and NULL unlinks it to -1.
                Assert.Equal(2, s.AudioOutput_list[0].connected_to_input_idx);
                s.SaveData("Slot2.Out1.AudOutA = NULL");
                Assert.Equal(-1, s.AudioOutput_list[0].connected_to_input_idx);
            }
        }

        [Fact]
        public void ViewsPlaceItemsInTheMonitorViewGrid()
        {
            using (frmMain main = Window())
            {
                Scaler s = App.Feed(main, card_lines.Concat(new[] { "Slot1.In2.View = MonitorViews.View1", "Slot1.In2.ViewPosCode = 34",
                    "Slot1.Out1.View = MonitorViews.View2", "Slot1.Out1.ViewPosCode = 17" }).ToArray());
                Assert.Equal("34", s.Input_list[1].PosCode);
                Assert.Equal("MonitorViews.View2", s.Output_list[0].Mon_View);

                // Building the thumbnails places Cam2, at position code 34, on thumbnail 5, leaves
                // thumbnail 0 empty and marks Cam2 as assigned.
                Ui.Call(main, "Build_Thumbnails");
                List<ctlThumbnaill> thumbs = Ui.Get<List<ctlThumbnaill>>(main, "thumbnails");
                Assert.Equal("Cam2", thumbs[5].AssignedName);
                Assert.Equal("NULL", thumbs[0].AssignedName);
                Assert.True(s.Input_list[1].bThumbAssign);
            }
        }

        [Fact]
        public void NetworkSettingsAreSaved()
        {
            using (frmMain main = Window())
            {
                // The bare Command_Port line has no value, so it leaves the port read just before
                // at 10005.
                Scaler s = App.Feed(main, "System.Comms.Ethernet.IP_Address = 127.0.0.7", "System.Comms.Ethernet.IP_Subnet_Mask = 255.255.0.0",
                    "System.Comms.Ethernet.IP_Gateway = 127.0.0.254", "System.Comms.Ethernet.Command_Port = 10005", "System.Comms.Ethernet.Command_Port", "System.Comms.Ethernet.Enabled = Off");
                Assert.Equal("127.0.0.7", s.ipAddress_string.Trim());
                Assert.Equal("255.255.0.0", s.ipSubnetMask.Trim());
                Assert.Equal("127.0.0.254", s.ipGateway.Trim());
                Assert.Equal(10005, s.IP_Port);
                Assert.False(s.bEathnetEnable);
            }
        }

        [Fact]
        public void SystemStatusDrivesTheStatusLineAndDoneLinesAreIgnored()
        {
            using (frmMain main = Window())
            {
                ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(main, "lblStatus");
                Assert.Equal("System not responding yet", status.Text);
                Scaler s = App.Feed(main, "System.Status = Booting");
                Assert.Equal("System is booting", status.Text);
                // Lines ending in !Done are ignored: the status stays Booting and slot 4 is not
                // marked as read.
                App.Feed(main, "System.Status = Serving !Done", "Slot4.Cardtype = DVI 4-in,4-out !Done");
                Assert.Equal("Booting", s.SystemStatus);
                Assert.False(s.Slots_list[3].bOK);
                App.Feed(main, "System.Status = Serving");
                Assert.Equal("System is Serving", status.Text);
            }
        }

        [Fact]
        public void ReceivedCharactersAreCutAtCrAndShortFragmentsDropped()
        {
            Scaler s = new Scaler();
            int raised = 0;
            s.onReceiveMsg += () => raised++;
            foreach (char c in "Slot1.Status = OK\r\n// Log: booted\r\n\r\nSlot2\r\n")
                Ui.Call(s, "onComms", c);
            // Each message ends at \r and keeps it, and the \n that follows is carried into the
            // next message. The log line and the lone \n\r are not kept, and onReceiveMsg fires
            // once for each kept message.
            Assert.Equal(new[] { "Slot1.Status = OK\r", "\nSlot2\r" }, s.received_msg);
            Assert.Equal(2, raised);
        }

        [Fact]
        public void SendNextCommandSendsOneQueuedCommandAtATime()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding a listener and then releasing it gives a port on which nothing listens, so
            // open must fail there.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            Scaler s = new Scaler { IP_Port = ((IPEndPoint)closed.LocalEndpoint).Port };
            closed.Stop();
            Assert.False(s.open("127.0.0.1", (int)Scaler.CommsType.ETHERNET));
            s.IP_Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Assert.True(s.open("127.0.0.1", (int)Scaler.CommsType.ETHERNET));
            using (TcpClient unit = listener.AcceptTcpClient())
            {
                // Three commands are queued and two sends are made. The first two go out in order,
                // and Slot2.Cardtype is left waiting.
                s.Add_Sending_Command("Slot1.Cardtype");
                s.Add_Sending_Command("System.Status ");
                s.Add_Sending_Command("Slot2.Cardtype");
                s.SendNextCommand();
                s.SendNextCommand();
                Assert.Equal(new[] { "Slot2.Cardtype" }, s.CommandSending);

                byte[] buffer = new byte[100];
                string got = "";
                unit.ReceiveTimeout = 5000;
                // TCP may split the bytes, so reads repeat until both commands have arrived.
                // ReceiveTimeout makes a missing byte end the read instead of hanging the test.
                while (got.Length < "Slot1.Cardtype\rSystem.Status\r".Length)
                    got += Encoding.ASCII.GetString(buffer, 0, unit.GetStream().Read(buffer, 0, buffer.Length));
                // Each command ends with \r, and the trailing space of "System.Status " is not
                // sent.
                Assert.Equal("Slot1.Cardtype\rSystem.Status\r", got);
            }
            s.close();
            listener.Stop();
        }

        [Fact]
        public void OutputNameTakesLettersDigitsAndUnderscoreOnly()
        {
            using (frmMain main = Window())
            using (frmOutputSetting frm = new frmOutputSetting(App.Feed(main, card_lines)) { Form_index = 0 })
            {
                // Letters, digits, underscore and backspace pass, with Handled left false.
                foreach (char c in "aZ9_\b")
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    Ui.Call(frm, "txtName_KeyPress", frm, e);
                    Assert.False(e.Handled);
                }
                KeyPressEventArgs bad = new KeyPressEventArgs('-');
                // A hyphen is swallowed, and a modal message is shown.
                Assert.NotEmpty(Ui.WhileModal(() => Ui.Call(frm, "txtName_KeyPress", frm, bad)));
                Assert.True(bad.Handled);
            }
        }

        [Fact]
        public void ResolutionEditListsTheOutputsTableAndSendsNothingWhenLocked()
        {
            using (frmMain main = Window())
            {
                // Slot 4 adds an SDI card, whose first output is Output_list[2], after Slot1's two
                // outputs.
                Scaler s = App.Feed(main, card_lines.Concat(new[] { "Slot4.Cardtype = SDI_HD 2-in,2-out" }).ToArray());
                using (frmResolutionEdit sdi = new frmResolutionEdit(s, 2, "", false, false))
                using (frmResolutionEdit mon = new frmResolutionEdit(s, 0, "", true, false))
                using (frmResolutionEdit locked = new frmResolutionEdit(s, 0, "1920x1080p60", false, true))
                using (frmResolutionEdit free = new frmResolutionEdit(s, 0, "1920x1080p60", false, false))
                {
                    // The list shown depends on the output: SDI outputs list the SDI table,
                    // monitor outputs list the monitor table, and other outputs list the EDID
                    // table.
                    Assert.Equal(s.Output_list[0].SDI_Res.Length, Ui.Get<ListBox>(sdi, "lstRes").Items.Count);
                    Assert.Equal(s.Mon_List[0].EDIDTable_Mon.Count, Ui.Get<ListBox>(mon, "lstRes").Items.Count);

                    ListBox list = Ui.Get<ListBox>(locked, "lstRes");
                    Assert.Equal(s.Output_list[0].EDIDTable.Count, list.Items.Count);
                    // With the locked flag, the list is disabled and OK queues nothing, so the
                    // queue still holds only the command put there first.
                    Assert.False(list.Enabled);
                    s.CommandSending.Clear();
                    s.Add_Sending_Command("System.Status");
                    list.SelectedIndex = 1;
                    Ui.Click(locked, "btnOK_Click");
                    Assert.Equal(new[] { "System.Status" }, s.CommandSending);

                    Ui.Get<ListBox>(free, "lstRes").SelectedIndex = 1;
                    Ui.Click(free, "btnOK_Click");
                    // The unlocked form sends the second table entry for Slot1.Out1, and
                    // afterwards the queue holds just that command.
                    Assert.Equal(new[] { "Slot1.Out1.Resolution=640x480p60" }, s.CommandSending);
                }
            }
        }
    }
}
