/*
 * Exercises the tag configuration form against simulated serial tags, each started from a scenario
 * file on a port index and stopped by disposing it. Open shows the form and pumps messages until
 * the device list has been filled. Connect clicks Connect and waits until either the firmware
 * version appears or a new message is shown, so a refused tag does not hang the wait. Each test
 * then clicks the form's own buttons and reads its controls by name. A few tests use reflection to
 * force a clock tick or a key press.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using MidaVio.Config;
using MidaVio.IO.Command;
using Xunit;

namespace MidaVio.Tests
{
    public class ConfigTests
    {
        private static T C<T>(Form form, string name) => Ui.Get<T>(form, name);

        private static FormTagConfig Open(Ui ui)
        {
            var form = new FormTagConfig();
            form.Show();
            // Pump with a condition keeps processing window messages until the condition holds;
            // other tests assert its result, so it also reports whether the condition was ever
            // met.
            Ui.Pump(() => C<ComboBox>(form, "comboBoxDevices").Items.Count > 0);
            return form;
        }

        private static void Connect(Ui ui, FormTagConfig form)
        {
            // Taking the message count first lets the wait end on a failure message as well as on
            // a filled version box.
            var messages = ui.Messages.Count;
            ui.Click(C<Button>(form, "buttonConnect"), () => C<TextBox>(form, "textBoxVersion").Text != "" || ui.Messages.Count > messages);
        }

        [Fact]
        public void StartListsTheTagsAndScanRefreshes()
        {
            using (var ui = new Ui())
            using (new SimulatedTag(0, "config.json"))
            using (var form = Open(ui))
            {
                Assert.Equal("E0:00:00:00:00:01", C<ComboBox>(form, "comboBoxDevices").Text);
                // The second tag appears only after the form has opened, so only a rescan by Scan
                // can bring the list to two entries.
                using (new SimulatedTag(1, "old-firmware.json"))
                {
                    ui.Click(C<Button>(form, "buttonScan"));
                    Assert.Equal(2, C<ComboBox>(form, "comboBoxDevices").Items.Count);
                }
            }
        }

        [Fact]
        public void ConnectShowsTheTagAndDisconnectResetsTheView()
        {
            using (var ui = new Ui())
            using (new SimulatedTag(0, "stalling.json"))
            using (var form = Open(ui))
            {
                Connect(ui, form);
                Assert.Empty(ui.Messages);
                Assert.Equal("E0:00:00:00:00:01", C<TextBox>(form, "textBoxTagId").Text);
                Assert.Equal("1.12", C<TextBox>(form, "textBoxVersion").Text);
                Assert.Equal("3.05", C<Label>(form, "lblBattery").Text);
                // These values are the ones stalling.json answers with, read by the form when it
                // connects.
                Assert.Equal(-90, C<NumericUpDown>(form, "numericUpDownRSSILow").Value);
                Assert.Equal("0.3", C<ComboBox>(form, "comboBoxAcclTreshold").Text);
                Assert.Equal("Disconnect", C<Button>(form, "buttonConnect").Text);

                // The same button connects and disconnects, so the wait ends when its caption
                // returns to Connect.
                ui.Click(C<Button>(form, "buttonConnect"), () => C<Button>(form, "buttonConnect").Text == "Connect");
                Assert.Equal("", C<TextBox>(form, "textBoxTagId").Text);
                Connect(ui, form);
                Assert.Equal("E0:00:00:00:00:01", C<TextBox>(form, "textBoxTagId").Text);
                Assert.Empty(ui.Messages);

                // A clock tick that reads the tag is over before Disconnect can be clicked.
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // Reflection clears the private reading and runs the clock tick handler on the
                // test thread with no sender, as the timer would.
                typeof(FormTagConfig).GetField("_rtcBatteryVersionData", flags).SetValue(form, null);
                typeof(FormTagConfig).GetMethod("TimerGetRTC_Tick", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                ui.Click(C<Button>(form, "buttonConnect"), () => C<Button>(form, "buttonConnect").Text == "Connect");
                Ui.Pump();
                // No message and a disabled timer after the click show that the tick left nothing
                // running once the tag was disconnected.
                Assert.Empty(ui.Messages);
                Assert.False(C<Timer>(form, "timerGetRTC").Enabled);
            }
        }

        [Fact]
        public void OldFirmwareIsRefused()
        {
            using (var ui = new Ui())
            using (new SimulatedTag(0, "old-firmware.json"))
            using (var form = Open(ui))
            {
                // A refused tag never fills the version box, so Connect's wait ends here on the
                // refusal message.
                Connect(ui, form);
                Assert.Contains("1.9", ui.Messages.Single());
                Assert.Equal("Connect", C<Button>(form, "buttonConnect").Text);
            }
        }

        [Fact]
        public void SaveWritesTheSettingsToTheTagAndCancelRestoresThem()
        {
            using (var ui = new Ui())
            using (new SimulatedTag(0, "config.json"))
            using (var form = Open(ui))
            {
                Connect(ui, form);
                var rssiLow = C<NumericUpDown>(form, "numericUpDownRSSILow");
                var edit = C<Button>(form, "buttonEdit");
                // Edit puts the form into editing and renames the button to Save to Tag. Cancel
                // must then put the tag's -90 back into the control.
                ui.Click(edit, () => edit.Text == "Save to Tag");
                rssiLow.Value = -75;
                ui.Click(C<Button>(form, "buttonCancel"));
                Assert.Equal(-90, rssiLow.Value);

                ui.Click(edit, () => edit.Text == "Save to Tag");
                rssiLow.Value = -75;
                ui.Click(edit, () => edit.Text == "Edit");
                Assert.Equal("The settings were saved to the tag.", ui.Messages.Single());
                // Disconnecting and reconnecting rereads the tag, so -75 afterwards comes from the
                // tag and not from the edited control.
                ui.Click(C<Button>(form, "buttonConnect"), () => C<Button>(form, "buttonConnect").Text == "Connect");
                Connect(ui, form);
                Assert.Equal(-75, rssiLow.Value);
            }
        }

        [Fact]
        public void ApplyTimeSetsTheTagsClockAndTheViewFollowsIt()
        {
            using (var ui = new Ui())
            using (var tag = new SimulatedTag(0, "stalling.json"))
            {
                // The tag's clock is set to 2020 through a port the test opens itself and closes
                // before the form opens. That gives the form a year that differs from now.
                using (var port = new SerialPort(tag.PortName, 115200))
                {
                    port.Open();
                    CommandHandler.SetRTC(port, new DateTime(2020, 5, 6, 7, 8, 9));
                }
                using (var form = Open(ui))
                {
                    Connect(ui, form);
                    var clock = C<Label>(form, "lblGetRTC");
                    Assert.Contains("2020", clock.Text);
                    // Apply Time becomes enabled only once editing has started.
                    ui.Click(C<Button>(form, "buttonEdit"), () => C<Button>(form, "buttonApplyTime").Enabled);
                    // The wait needs both the message and a clock label showing the current year,
                    // since the label is updated apart from the message.
                    ui.Click(C<Button>(form, "buttonApplyTime"), () => ui.Messages.Count == 1 && clock.Text.Contains(DateTime.Now.Year.ToString()));
                    Assert.Equal("The PC's time was applied to the tag's clock.", ui.Messages.Single());
                }
            }
        }

        [Fact]
        public void HistoryShowsTodayAndARangeExportsAndClears()
        {
            using (var ui = new Ui())
            using (new SimulatedTag(0, "config.json"))
            using (var form = Open(ui))
            {
                Connect(ui, form);
                C<TabControl>(form, "tabControlMain").SelectedTab = C<TabPage>(form, "tabPageContactHistory");
                var grid = C<DataGridView>(form, "dataGridViewHistory");
                var getData = C<Button>(form, "btnGetData");
                // Today's history of config.json has three rows in this order: a contact, a
                // wake-up event and a battery reading.
                ui.Click(getData, () => grid.Rows.Count == 3);
                Assert.Equal("E0:00:00:00:00:02", grid.Rows[0].Cells["clmAddrString"].Value);
                Assert.Equal("Less than 1 m", grid.Rows[0].Cells["clmDistanceString"].Value);
                Assert.Equal("Wake up", grid.Rows[1].Cells["clmAddrString"].Value);
                Assert.Equal("Battery 3.00 (V)", grid.Rows[2].Cells["clmAddrString"].Value + " " + grid.Rows[2].Cells["clmDuration"].Value);

                C<RadioButton>(form, "rdoGetDataByDates").Checked = true;
                // The by-dates query returns one contact, with tag ...03 at 2 - 3 m.
                ui.Click(getData, () => grid.Rows.Count == 1);
                Assert.Equal("E0:00:00:00:00:03 2 - 3 m", grid.Rows[0].Cells["clmAddrString"].Value + " " + grid.Rows[0].Cells["clmDistanceString"].Value);

                var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
                ui.FileToChoose = file;
                // The export writes two lines for the one shown row, and the second line starts
                // with the row's serial and a tab.
                ui.Click(C<Button>(form, "buttonExport"), () => ui.Messages.Count == 1);
                var lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.Contains("E0:00:00:00:00:03\t", lines[1]);

                // After Clear, both queries give empty grids and add no message, so an empty
                // history is not treated as an error.
                ui.Click(C<Button>(form, "btnClear"), () => ui.Messages.Count == 2);
                ui.Click(getData, () => grid.Rows.Count == 0);
                C<RadioButton>(form, "rdoGetDataToday").Checked = true;
                ui.Click(getData, () => grid.Rows.Count == 0);
                Assert.Equal(2, ui.Messages.Count);

                C<RadioButton>(form, "rdoGetDataByDates").Checked = true;
                // A start date of tomorrow is refused with a message instead of being queried.
                C<DateTimePicker>(form, "dateTimePickerStart").Value = DateTime.Now.AddDays(1);
                ui.Click(getData, () => ui.Messages.Count == 3);
                Assert.Equal("The start date must not be after the end date.", ui.Messages.Last());
            }
        }

        [Fact]
        public void TagThatStopsAnsweringIsDisconnected()
        {
            using (var ui = new Ui())
            using (var tag = new SimulatedTag(0, "config.json"))
            using (var form = Open(ui))
            {
                Connect(ui, form);
                // Disposing the simulated tag makes it stop answering while the form is still
                // connected. Pump's result shows that the form then disconnected on its own.
                tag.Dispose();
                Assert.True(Ui.Pump(() => C<Button>(form, "buttonConnect").Text == "Connect"));
                Assert.Contains("stopped answering", ui.Messages.Single());

                // Clearing the history of a tag that no longer answers disconnects it too.
                using (var again = new SimulatedTag(0, "config.json"))
                {
                    // Scan picks up the new simulated tag on the same port index before
                    // connecting.
                    ui.Click(C<Button>(form, "buttonScan"));
                    Connect(ui, form);
                    // With the clock timer stopped, Clear is the only call left that can find the
                    // tag gone.
                    C<Timer>(form, "timerGetRTC").Stop();
                    again.Dispose();
                    C<TabControl>(form, "tabControlMain").SelectedTab = C<TabPage>(form, "tabPageContactHistory");
                    ui.Click(C<Button>(form, "btnClear"), () => C<Button>(form, "buttonConnect").Text == "Connect");
                    Assert.Contains("stopped answering", ui.Messages.Last());
                }
            }
        }

        [Fact]
        public void TechModeAndAbout()
        {
            using (var ui = new Ui())
            using (new SimulatedTag(0, "config.json"))
            using (var form = Open(ui))
            {
                Connect(ui, form);
                var techMode = C<Button>(form, "buttonTechMode");
                Assert.False(techMode.Visible);
                // OnKeyPress is protected, so reflection calls it on the form to deliver a key
                // press with char code 20, which makes the tech-mode button visible.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new KeyPressEventArgs((char)20) });
                Assert.True(techMode.Visible);
                ui.Click(techMode);
                Assert.True(C<GroupBox>(form, "groupBoxPhy").Visible);

                string about = null;
                // OnDialog is handed the dialog the About click opens. Here it records that
                // dialog's control texts and closes it so the click can return.
                ui.OnDialog = d =>
                {
                    about = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text));
                    d.Close();
                };
                ui.Click(C<Button>(form, "buttonAbout"), () => about != null);
                Assert.Equal("MidaVio Config Version 1.0.0 OK", about);
            }
        }
    }
}
