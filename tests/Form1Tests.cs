/*
 * Drives Form1 and its setup dialog on a WinForms message loop pumped by the test thread, while a
 * bash script or a socat process writes weigh frames into a pseudo-terminal whose path is the port
 * name. Each instance switches to a fresh temp working folder, so a relative port name such as
 * COM3 is a file created there. Feeder processes are tracked and killed in Dispose, which also
 * fails the test on any recorded UI exception. Helpers find controls by name, read the private
 * _serialPort by reflection, and pump messages while polling; modal dialogs are driven by a timer
 * armed before the click that opens them.
 */
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace KetNoiDauCan.Tests
{
    /// <summary>
    /// Drives Form1 and FormSetup through their controls, with stubs/indicator (or a bare socat
    /// pseudo-terminal) at the port. Each test runs in a new working folder, where COM3 lives.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Matches the ttyUSB* pattern that GetPortNames scans under /dev, so once a feeder creates
        /// it, the setup dialog can list it.
        /// </summary>
        private const string UsbPort = "/dev/ttyUSB9";
        /// <summary>
        /// Filled from Application.ThreadException and from failed RunWhenOpen actions, so an
        /// exception caught by the message loop still fails the test in Dispose.
        /// </summary>
        private readonly List<Exception> _uiErrors = new List<Exception>();
        private readonly List<Process> _feeders = new List<Process>();

        public Form1Tests()
        {
            // A new folder per test keeps each test's COM3 apart from the others.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // With a handler attached, exceptions thrown in event handlers during DoEvents or
            // Application.Run come here and are recorded, rather than being thrown at the test.
            Application.ThreadException += RecordUiError;
        }

        public void Dispose()
        {
            Application.ThreadException -= RecordUiError;
            foreach (Process feeder in _feeders)
            {
                // kill sends a signal by process id; the next line waits until the feeder has
                // actually exited.
                Process.Start("kill", feeder.Id.ToString()).WaitForExit();
                feeder.WaitForExit();
            }
            // Checked after the feeders are stopped, so a failing assert still leaves no process
            // behind.
            Assert.Empty(_uiErrors);
        }

        [Fact]
        public void ProgramMainShowsForm1AndClosesIt()
        {
            Form1 shown = null;
            // Armed before the entry point runs; the timer ticks inside that message loop once a
            // visible Form1 exists.
            RunWhenOpen<Form1>(form =>
            {
                shown = form;
                Assert.True(form.Visible);
                // No feeder was started, so COM3 does not exist in the fresh folder.
                Assert.Contains("THẤT BẠI: ", Log(form));
                form.Close();
            });
            // Invoke with a null argument array only works if Main takes no parameters.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void ConnectsAtLoadWhenTheIndicatorIsThereAndLogsFailureOtherwise()
        {
            using (Form1 alone = Show())
            {
                Assert.Contains("THẤT BẠI: ", Log(alone));
                Assert.False(PortIsOpen(alone));
            }
            // Same folder as the failed attempt above; only now does COM3 exist.
            StartIndicator("COM3");
            using (Form1 form = Show())
            {
                Assert.Contains("KẾT NỐI THÀNH CÔNG: COM3 (9600)", Log(form));
                Assert.True(PortIsOpen(form));
            }
        }

        [Fact]
        public void ShowsLiveWeightAndRawFrames()
        {
            Process indicator = StartIndicator("COM3");
            using (Form1 form = Show())
            {
                Send(indicator, "1234\n");
                WaitFor(() => Weight(form) == "1234");
                Assert.Contains("+001234[CR][LF]\r\n", Log(form));
                Send(indicator, "-560\n");
                WaitFor(() => Weight(form) == "-560");
            }
        }

        [Fact]
        public void TakesTheFirstSixDigitsAndIgnoresShorterRunsAndText()
        {
            // socat -u copies stdin unchanged to a raw pseudo-terminal linked as COM3, so the test
            // controls every byte of a frame.
            Process pty = StartFeeder("socat", "-u - pty,rawer,link=COM3", "COM3");
            using (Form1 form = Show())
            {
                // Seven digits: only the first six, 001234, are taken, and the label shows 1234.
                Send(pty, "+0012345\r\n");
                WaitFor(() => Weight(form) == "1234");
                // +12345 has only five digits and ST,GS has none; waiting for the later frame in
                // the log ensures both were handled before the weight is checked.
                Send(pty, "+12345\r\nST,GS\r\n");
                WaitFor(() => Log(form).Contains("ST,GS[CR][LF]"));
                Assert.Equal("1234", Weight(form));
            }
        }

        [Fact]
        public void CanLocksTheWeightOnceAndCanLaiUnlocksIt()
        {
            Process indicator = StartIndicator("COM3");
            using (Form1 form = Show())
            {
                Send(indicator, "1234\n");
                WaitFor(() => Weight(form) == "1234");
                // The first click locks 1234; the 2000 frame then reaches the log but must not
                // move the label.
                Click(form, "btnCan");
                Send(indicator, "2000\n");
                WaitFor(() => Log(form).Contains("+002000"));
                Click(form, "btnCan");
                Assert.Equal("1234", Weight(form));
                // The second click must not add a second lock line.
                Assert.Single(Log(form).Split('\n'), line => line.Contains("[ĐÃ KHÓA SỐ CÂN]"));
                Assert.Contains("[ĐÃ KHÓA SỐ CÂN] Giá trị chốt: 1234 kg", Log(form));

                Click(form, "btnReset");
                Assert.Contains("[MỞ KHÓA]", Log(form));
                // After unlocking, the label must move on to 2000.
                WaitFor(() => Weight(form) == "2000");
            }
        }

        [Fact]
        public void SetupShowsCurrentSettingsAndSavingReconnectsWithThePickedOnes()
        {
            Process indicator = StartIndicator(UsbPort);
            using (Form1 form = Show())
            {
                InSetup(form, setup =>
                {
                    // Read in this order through each combo's Text: the saved port, then defaults.
                    Assert.Equal(new[] { "COM3", "9600", "8", "None", "1", "Yaohua A9 (Continuous)" },
                        new[] { "cboComPort", "cboBaudRate", "cboDataBit", "cboParity", "cboStopBit", "cboIndicatorModel" }.Select(name => setup.Controls[name].Text));
                    Pick(setup, "cboComPort", UsbPort);
                    Pick(setup, "cboBaudRate", "19200");
                    Pick(setup, "cboParity", "Even");
                    Pick(setup, "cboStopBit", "2");
                    Click(setup, "btnSave");
                });

                Assert.Contains("Đã thay đổi cấu hình. Đang kết nối lại...\r\n", Log(form));
                Assert.Contains($"KẾT NỐI THÀNH CÔNG: {UsbPort} (19200)", Log(form));
                // Parity and stop bits do not appear in the log, so they are read from the open
                // port.
                Assert.Equal(Parity.Even, Port(form, "Parity"));
                Assert.Equal(StopBits.Two, Port(form, "StopBits"));
                Send(indicator, "1234\n");
                WaitFor(() => Weight(form) == "1234");
            }
        }

        [Fact]
        public void CancelKeepsTheSettingsAndTheConnection()
        {
            Process indicator = StartIndicator("COM3");
            using (Form1 form = Show())
            {
                InSetup(form, setup =>
                {
                    Pick(setup, "cboBaudRate", "19200");
                    Click(setup, "btnCancel");
                });

                // Cancel must not trigger the reconnect message.
                Assert.DoesNotContain("Đã thay đổi cấu hình", Log(form));
                Send(indicator, "1234\n");
                WaitFor(() => Weight(form) == "1234");
                InSetup(form, setup =>
                {
                    // Reopening shows the saved baud rate, not the one picked before Cancel.
                    Assert.Equal("9600", setup.Controls["cboBaudRate"].Text);
                    Click(setup, "btnCancel");
                });
            }
        }

        [Fact]
        public void RefreshListsAPortThatAppearedAndKeepsTheSavedOneSelected()
        {
            using (Form1 form = Show())
            {
                InSetup(form, setup =>
                {
                    ComboBox ports = (ComboBox)setup.Controls["cboComPort"];
                    Assert.DoesNotContain(UsbPort, ports.Items.Cast<string>());
                    // Started while the dialog is open; StartFeeder pumps messages while it waits
                    // for the device file.
                    StartIndicator(UsbPort);
                    Click(setup, "btnRefresh");
                    Assert.Contains(UsbPort, ports.Items.Cast<string>());
                    // Refreshing must not add a second copy of a port already listed.
                    Assert.Equal(ports.Items.Cast<string>().Distinct(), ports.Items.Cast<string>());
                    // COM3 is not under /dev, yet the saved choice stays selected.
                    Assert.Equal("COM3", ports.SelectedItem);
                    Click(setup, "btnCancel");
                });
            }
        }

        [Fact]
        public void ExitClosesTheWindowAndThePortWhileAFrameWaitsForIt()
        {
            Process indicator = StartIndicator("COM3");
            Form1 form = null;
            Exception error = null;
            // On its own thread, so that a hang fails the test.
            Thread window = new Thread(() =>
            {
                try
                {
                    form = Show();
                    Assert.True(PortIsOpen(form));
                    Send(indicator, "1234\n");
                    WaitFor(() => Weight(form) == "1234");
                    Thread.Sleep(500); // busy while the next frame comes
                    Click(form, "btnExit");
                }
                catch (Exception e)
                {
                    error = e;
                }
            }) { IsBackground = true };
            window.Start();
            // Join returns false if the thread hangs; being a background thread, it cannot keep
            // the test process alive.
            Assert.True(window.Join(TimeSpan.FromSeconds(20)), "THOÁT hangs");
            Assert.Null(error);
            Assert.True(form.IsDisposed);
            Assert.False(PortIsOpen(form));
        }

        // ---- helpers ----

        private static Form1 Show()
        {
            Form1 form = new Form1();
            form.Show();
            // Processes pending messages, so the form's load-time connect has run before the form
            // is returned.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Controls are looked up by Name among the form's direct children only.
        /// </summary>
        private static string Log(Form form) => form.Controls["txtRawLog"].Text;

        private static string Weight(Form form) => form.Controls["lblRunningWeight"].Text;

        private static void Click(Form form, string button) => ((Button)form.Controls[button]).PerformClick();

        private static void Pick(Form form, string combo, string item) => ((ComboBox)form.Controls[combo]).SelectedItem = item;

        private static object Port(Form1 form, string property)
        {
            // Throws if the field is renamed or removed.
            object port = typeof(Form1).GetField("_serialPort", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
            return port.GetType().GetProperty(property).GetValue(port);
        }

        private static bool PortIsOpen(Form1 form) => (bool)Port(form, "IsOpen");

        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Polls every 20 ms for up to 10 seconds, pumping messages each round so UI updates
            // can land.
            while (!condition())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs the action inside the message loop once a form of that type is open, so that a
        /// modal dialog or Application.Run can be driven. The action must close the form; a failure
        /// closes it and is kept.
        /// </summary>
        private void RunWhenOpen<T>(Action<T> action) where T : Form
        {
            // A WinForms timer ticks on the thread that pumps messages, so it can run inside a
            // ShowDialog or Application.Run loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Until a visible form of the type appears, the tick does nothing and the timer
                // keeps running.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(open => open.Visible);
                if (form == null) return;
                // Disposed first, so the action runs once even though it may pump messages itself.
                timer.Dispose();
                try
                {
                    action(form);
                    // A form still shown with no DialogResult would block the loop forever, so it
                    // counts as a failure.
                    if (form.Visible && form.DialogResult == DialogResult.None) throw new InvalidOperationException(typeof(T).Name + " is still open");
                }
                catch (Exception error)
                {
                    _uiErrors.Add(error);
                    // Closing a modal form ends ShowDialog; a non-modal form is left by ending the
                    // thread's Application.Run.
                    if (form.Modal) form.Close();
                    else Application.ExitThread();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Opens the setup dialog with CẤU HÌNH and runs the action in it.
        /// </summary>
        private void InSetup(Form1 form, Action<FormSetup> action)
        {
            // Armed before the click, because the click blocks in the dialog's loop until it
            // closes.
            RunWhenOpen(action);
            Click(form, "btnSetup");
        }

        private void RecordUiError(object sender, ThreadExceptionEventArgs e) => _uiErrors.Add(e.Exception);

        private Process StartIndicator(string port)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs/indicator"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            return StartFeeder("bash", $"{root}/stubs/indicator {port}", port);
        }

        private Process StartFeeder(string command, string arguments, string port)
        {
            // Standard input is redirected so Send can write frames; redirection requires
            // UseShellExecute to be false.
            Process feeder = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardInput = true });
            _feeders.Add(feeder);
            // Returns only once the feeder has created the port file.
            WaitFor(() => File.Exists(port));
            return feeder;
        }

        private static void Send(Process feeder, string text)
        {
            feeder.StandardInput.Write(text);
            // Flushing makes the frame reach the feeder at once instead of staying in the writer's
            // buffer.
            feeder.StandardInput.Flush();
        }
    }
}
