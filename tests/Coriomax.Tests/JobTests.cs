/*
 * End-to-end checks of the program's tasks. Every test except the demo one starts the stub unit on
 * its own port and builds the main window over Ethernet, or over a socat pseudo-terminal for
 * serial. It then waits for App.Ready and drives the dialogs through their private handlers with
 * Ui. Each check looks at both sides: the exact command strings the stub logged, read through
 * unit.Got, and the Scaler state after the unit's replies come back. The nested using blocks
 * dispose the window before the stub process is killed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Coriomax.Tests
{
    // one test a job of shared/DESIGN.md, through the main window as Program.Main makes it
    public class JobTests
    {
        [Fact]
        public void J1_EthernetStartShowsTheUnitsCardsItemsAndStatus()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                // The expected names, states and routes are the ones the stub reports for its
                // unit.
                Assert.Equal(new[] { "Cam1", "Cam2", "Laptop", "Camera4", "Studio1", "Studio2" }, s.Input_list.Select(i => i.Alias_name));
                Assert.Equal(new[] { "Proj1", "Proj2", "Wall3", "Wall4", "Feed1", "Feed2" }, s.Output_list.Select(o => o.Alias_name));
                Assert.Equal(new[] { true, true, false, true, true, false }, s.Input_list.Select(i => i.bStatus));
                // connected_to_input_idx is a zero-based index into Input_list, and -1 means no
                // route. For example, Proj1 shows Cam1 (0), Feed1 shows Studio1 (4), and Wall3 and
                // Feed2 show nothing.
                Assert.Equal(new[] { 0, 1, -1, 0, 4, -1 }, s.Output_list.Select(o => o.connected_to_input_idx));
                Assert.True(s.Output_list[4].bSDICard);
                Assert.Equal("Spk2", s.AudioOutput_list[1].Audio_output_name.Trim());
                Assert.Equal(new[] { 0, 1, -1 }, s.AudioOutput_list.Take(3).Select(o => o.connected_to_input_idx));
                // ctlSlots_list is in slot order. Slot 2 is the SDI card that carries Feed1
                // (Output_list[4]), and slot 4 is the monitor card.
                Assert.Equal(new[] { "DVI", "SDI_HD", "Audio", "Mon", "Empty" }, s.ctlSlots_list.Take(5).Select(c => c.slot_type));
                Assert.Equal("System is Serving", Ui.Get<ToolStripStatusLabel>(main, "lblStatus").Text);
                Assert.Contains("Coriomax Matrix 3.2", main.Text);
                // There are twelve controls for six inputs and six outputs; the demo test finds 24
                // for twelve of each.
                Assert.Equal(12, Ui.Get<Panel>(main, "pnlVideo").Controls.Count);
            }
        }

        [Fact]
        public void J2_SerialStartShowsTheUnit()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start(unit.SerialLine(), Scaler.CommsType.SERIAL))
            {
                Scaler s = App.Ready(main);
                Assert.Equal(6, s.Input_list.Count);
                Assert.Equal("Proj1", s.Output_list[0].Alias_name);
                // The eight audio inputs come from the stub's audio card.
                Assert.Equal(8, s.AudioInput_list.Count);
            }
        }

        [Fact]
        public void J3_DemoShowsTwelveInputsAndOutputs()
        {
            // Set before frmMain is built, because no unit is involved. It is cleared at the end
            // because the flag is static and shared with the other tests.
            clsGlobal.bDemo = true;
            using (frmMain main = new frmMain())
            {
                main.Show();
                Scaler s = App.ScalerOf(main);
                Assert.Equal(12, s.Input_list.Count);
                Assert.Equal(12, s.Output_list.Count);
                Assert.Equal(24, Ui.Get<Panel>(main, "pnlVideo").Controls.Count);
            }
            clsGlobal.bDemo = false;
        }

        [Fact]
        public void J4_QueuedCommandsAreDrainedRepliesAppliedAndInputsPolled()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                // Queued by alias. The route appears in the model only once the unit's reply has
                // been applied: Wall3 is Output_list[2] and Cam2 is input index 1.
                s.Add_Sending_Command("Cam2>Wall3");
                Assert.True(Ui.Pump(() => s.Output_list[2].connected_to_input_idx == 1));
                // No test code asks for this status, so its arrival in the stub's log shows that
                // the window's own input polling is running.
                Assert.True(unit.Got("Slot2.In2.Status"));
            }
        }

        [Fact]
        public void J5_OutputSettingsSendRouteNameBlackRawSwitchAndReset()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                // Form_index 2 is the third output, Wall3, and the commands below name it by its
                // fixed name, Slot1.Out3.
                using (frmOutputSetting frm = new frmOutputSetting(s) { Form_index = 2 })
                {
                    frm.Show();
                    // Waiting for bStart keeps the clicks below from running before the form has
                    // finished starting.
                    Assert.True(Ui.Pump(() => Ui.Get<bool>(frm, "bStart")));
                    // The combo's click handler runs first, as it would when a user opens the
                    // list, so that Cam2 is among the items when it is selected.
                    Ui.Click(frm, "combInput_Click");
                    Ui.Get<ComboBox>(frm, "combInput").SelectedItem = "Cam2";
                    frm.source_name_Alias = "Wall3B";
                    Ui.Get<CheckBox>(frm, "chkBlack").Checked = true;
                    Ui.Get<CheckBox>(frm, "chkAllOutput").Checked = true;
                    Ui.Click(frm, "btnReset_Click");
                    // One OK press sends all five commands below. The route names the input by its
                    // alias, Cam2, and the output by its fixed name.
                    Ui.Click(frm, "btnOK_Click");

                    Assert.True(unit.Got("Slot1.Out3.hdbaseset.reset()"));
                    Assert.True(unit.Got("Cam2>Slot1.Out3"));
                    Assert.True(unit.Got("Slot1.Out3.Alias=Wall3B"));
                    Assert.True(unit.Got("Slot1.Out3.ColourScale=Black"));
                    // Slot2.Out2 lies outside the edited output, yet it gets a RawMatrixSwitch
                    // command from the same OK press.
                    Assert.True(unit.Got("Slot2.Out2.RawMatrixSwitch = Off"));
                    // Pumped, because the model changes only when the unit's replies come back.
                    Assert.True(Ui.Pump(() => s.Output_list[2].Alias_name == "Wall3B" && s.Output_list[2].connected_to_input_idx == 1));
                }
            }
        }

        [Fact]
        public void J6_ResolutionEditTakesTheSlotsTableAndSendsTheChoice()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                // Output 4 is Feed1 on the SDI card in slot 2. Both trailing flags are false, so
                // this is neither the monitor form nor the locked form.
                using (frmResolutionEdit frm = new frmResolutionEdit(s, 4, s.Output_list[4].Resolution, false, false))
                {
                    frm.Show();
                    ListBox list = Ui.Get<ListBox>(frm, "lstRes");
                    // The list fills while the window is pumped; the stub's resolution table for
                    // this slot has four entries.
                    Assert.True(Ui.Pump(() => list.Items.Count == 4));
                    list.SelectedItem = "1280x720p50";
                    Ui.Click(frm, "btnOK_Click");
                    Assert.True(unit.Got("Slot2.Out1.Resolution=1280x720p50"));
                    Assert.True(Ui.Pump(() => s.Output_list[4].Resolution == "1280x720p50"));

                    // With the monitor flag set, the form lists the monitor's table, which has
                    // three entries here. This form is closed by hand rather than by a using
                    // block.
                    frmResolutionEdit mon = new frmResolutionEdit(s, 0, s.Mon_List[0].Resolution, true, false);
                    mon.Show();
                    Assert.True(Ui.Pump(() => Ui.Get<ListBox>(mon, "lstRes").Items.Count == 3));
                    mon.Close();
                }
            }
        }

        [Fact]
        public void J7_AudioBreakawayChannelsAreSentForOutputsAndMonitorOutputs()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                // Audio dialog for output 0 (Slot1.Out1). The form is not shown, so AudCHA and
                // AudCHB are set directly before OK.
                using (frmAudioChInfo frm = new frmAudioChInfo(s, 0, false))
                {
                    frm.AudCHA = "Slot3.In3.AudInA";
                    frm.AudCHB = "Cam2.AudInB";
                    // Each channel is sent as given, including the alias-based Cam2.AudInB.
                    Ui.Click(frm, "btnOK_Click");
                    Assert.True(unit.Got("Slot1.Out1.AudOutA=Slot3.In3.AudInA"));
                    Assert.True(unit.Got("Slot1.Out1.AudOutB=Cam2.AudInB"));
                    // The stored value comes from the unit's reply, which names the input by its
                    // fixed name, Slot1.In2, not by Cam2.
                    Assert.True(Ui.Pump(() => s.Output_list[0].AudCHB == "Slot1.In2.AudInB"));

                }
                // With the monitor flag true, index 0 means the monitor output, Slot4.Out1.
                using (frmAudioChInfo mon = new frmAudioChInfo(s, 0, true))
                {
                    mon.AudCHA = "Slot3.In1.AudInA";
                    Ui.Click(mon, "btnOK_Click");
                    Assert.True(unit.Got("Slot4.Out1.AudOutA=Slot3.In1.AudInA"));
                }
            }
        }

        [Fact]
        public void J8_MonitorCardSettingsSendNameAndAspect()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                using (Monitorcard frm = new Monitorcard(s, 0))
                {
                    frm.Show();
                    Assert.True(Ui.Pump(() => Ui.Get<bool>(frm, "bStart")));
                    frm.source_name_Alias = "MonOut2";
                    Ui.Get<ComboBox>(frm, "combAspect").SelectedItem = "4:3";
                    Ui.Click(frm, "btnOK_Click");
                    Assert.True(unit.Got("Slot4.Out1.Alias=MonOut2"));
                    Assert.True(unit.Got("Slot4.Out1.AspectChoice=4:3"));
                    Assert.True(Ui.Pump(() => s.Mon_List[0].Alias_name == "MonOut2" && s.Mon_List[0].Aspect.Trim() == "4:3"));
                    // The audio button opens exactly one modal dialog. WhileModal closes it, and
                    // IsDisposed confirms that closing also disposed it.
                    Assert.True(Ui.WhileModal(() => Ui.Click(frm, "btnAudio_Click")).Single().IsDisposed);
                }
            }
        }

        [Fact]
        public void J9_NetworkSettingsShowSendAndRememberTheAddress()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                // SendMsg sets the address on the unit, and the unit's reply updates
                // ipAddress_string. The mask is then blanked the same way, to test the empty case
                // below.
                s.SendMsg("System.Comms.Ethernet.IP_Address=127.0.0.9");
                Assert.True(Ui.Pump(() => s.ipAddress_string.Trim() == "127.0.0.9"));
                s.SendMsg("System.Comms.Ethernet.IP_Subnet_Mask=");
                Assert.True(Ui.Pump(() => s.ipSubnetMask == ""));

                List<Form> shown = Ui.WhileModal(() => Ui.Click(main, "mnuIPAddress_Click"), f =>
                {
                    Assert.False(s.bRefreshEnabled);
                    Assert.Equal("9", Ui.Get<TextBox>(f, "txtIP4").Text);
                    Ui.Get<TextBox>(f, "txtGateWay4").Text = "254";
                    Ui.Get<CheckBox>(f, "chkIPEnabled").Checked = false;
                    Ui.Click(f, "btnOK_Click");
                });
                Assert.IsType<frmIPAddrEdit>(shown.Single());
                Assert.True(unit.Got("System.comms.ethernet.IP_Gateway= 127.0.0.254"));
                // An empty mask must not go out as three dots; a short 500 ms wait is enough for a
                // command that should never arrive.
                Assert.False(unit.Got("System.comms.ethernet.IP_Subnet_Mask=...", 500));
                Assert.True(unit.Got("System.comms.ethernet.Enabled=Off"));
                Assert.True(Ui.Pump(() => !s.bEathnetEnable && s.ipGateway.Trim() == "127.0.0.254"));
                Assert.True(s.bRefreshEnabled);
                // The last octet typed is kept in the application settings. Reset then returns the
                // settings to their defaults, so later tests do not inherit the value.
                Assert.Equal("9", Communication.Properties.Settings.Default.IP_addr_4);
                Communication.Properties.Settings.Default.Reset();
            }
        }

        [Fact]
        public void J10_ThumbnailsShowView1AndRefuseASourceInUse()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                TabControl tabs = Ui.Get<TabControl>(main, "tabMain");
                // The thumbnails belong to the monitor tab, so that tab is selected first; sixteen
                // thumbnails are built.
                tabs.SelectedTab = Ui.Get<TabPage>(main, "tabMonitor");
                List<ctlThumbnaill> thumbs = Ui.Get<List<ctlThumbnaill>>(main, "thumbnails");
                Assert.Equal(16, thumbs.Count);
                // Pumped for up to 3 s without asserting, so that a failure is reported by the
                // assertion below with the actual text.
                Ui.Pump(() => Ui.Get<ComboBox>(thumbs[0], "combIn").Text == "Cam1", 3000);
                Assert.Equal("Cam1", Ui.Get<ComboBox>(thumbs[0], "combIn").Text);

                Ui.Set(thumbs[4], "bChange", true);
                Ui.Get<ComboBox>(thumbs[4], "combIn").SelectedItem = "Cam2";
                // Thumbnail 4 maps to view 1 position code 33, and thumbnail 5 maps to 34, as the
                // view-grid rule test also shows.
                Assert.True(unit.Got("Cam2.View=MonitorViews.View1"));
                Assert.True(unit.Got("Cam2.ViewPosCode=33"));

                // Cam1 already sits on thumbnail 0, so giving it to thumbnail 5 is refused with a
                // modal message. The combo falls back to NULL, and no position is sent.
                List<Form> shown = Ui.WhileModal(() =>
                {
                    Ui.Set(thumbs[5], "bChange", true);
                    Ui.Get<ComboBox>(thumbs[5], "combIn").SelectedItem = "Cam1";
                });
                Assert.NotEmpty(shown);
                Assert.Equal("NULL", Ui.Get<ComboBox>(thumbs[5], "combIn").Text);
                Assert.False(unit.Got("Cam1.ViewPosCode=34", 1500));

                // Moving thumbnail 4 from Cam2 to a source in use is refused as well: the
                // thumbnail keeps Cam2, Cam2 stays marked as assigned, and Cam2 is not cleared
                // from view 1.
                Assert.NotEmpty(Ui.WhileModal(() =>
                {
                    Ui.Set(thumbs[4], "bChange", true);
                    Ui.Get<ComboBox>(thumbs[4], "combIn").SelectedItem = "Cam1";
                }));
                Assert.Equal("Cam2", Ui.Get<ComboBox>(thumbs[4], "combIn").Text);
                Assert.True(s.Input_list[1].bThumbAssign);
                Assert.False(unit.Got("Cam2.View=NULL", 1500));
            }
        }

        [Fact]
        public void J11_LeftClickHighlightsRightClickOpensTheOutputsDialog()
        {
            using (UnitStand unit = new UnitStand())
            using (frmMain main = App.Start("127.0.0.1:" + unit.Port))
            {
                Scaler s = App.Ready(main);
                ctlOutput output = s.Output_list[1];
                // The handler is called directly, with the control as sender and a left click at
                // (5,5); a left click only selects the output.
                Ui.Call(output, "ctlOutput_MouseClick", output, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(output.bSelected);

                // A right click on an output opens frmOutputSetting modally. WhileModal closes it,
                // and it must come back disposed.
                Form shown = Ui.WhileModal(() =>
                    Ui.Call(output, "ctlOutput_MouseClick", output, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0))).Single();
                Assert.IsType<frmOutputSetting>(shown);
                Assert.True(shown.IsDisposed);
                // The same handler on a monitor output opens Monitorcard instead.
                ctlOutput mon = s.Mon_List[0];
                shown = Ui.WhileModal(() =>
                    Ui.Call(mon, "ctlOutput_MouseClick", mon, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0))).Single();
                Assert.IsType<Monitorcard>(shown);
                Assert.True(shown.IsDisposed);
            }
        }
    }
}
