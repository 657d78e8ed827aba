/*
 * Runs one-off diagnostic commands and writes each result as a timestamped entry in a read-only
 * console box. Commands go either to the device client passed in or to the server URL the user
 * types. BuildLayout builds two group boxes, wires each button to its handler and logs a first
 * line about the connection state. The server test uses the static RalnoDexApiClient and works
 * without a device. The device-info and option handlers check _client.IsConnected first and show a
 * warning when it is false. Only a failed server test also shows its error text in a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanbeLio
{
    public class ExtrasForm : Form
    {
        /// <summary>
        /// The device client comes from the caller and is never created or closed here. Each
        /// handler reads its state at click time, so the form follows connections made or lost
        /// elsewhere while it stays open.
        /// </summary>
        private readonly ZkDeviceClient _client;
        private TextBox _txtServerUrl;
        private TextBox _txtParamKey;
        private TextBox _txtParamValue;
        /// <summary>
        /// Shared console for every handler. It must exist before AppendLog is first called at the
        /// end of BuildLayout.
        /// </summary>
        private TextBox _txtOutput;

        /// <summary>
        /// Palette used by the MakeBtn calls and the console: blue for the server test and option
        /// read, dark slate for device reads and the console background, green for the two actions
        /// that write to the device.
        /// </summary>
        private static readonly Color ColorPrimary = Color.FromArgb(13, 110, 253);
        private static readonly Color ColorSlateDark = Color.FromArgb(15, 23, 42);
        private static readonly Color ColorSuccess = Color.FromArgb(22, 163, 74);
        private static readonly Color ColorBg = Color.FromArgb(248, 250, 252);

        public ExtrasForm(ZkDeviceClient client)
        {
            _client = client;
            this.Text = "RalnoDex — Diagnostics, Clock Sync & Raw Parameters";
            this.Size = new Size(760, 560);
            this.MinimumSize = new Size(740, 540);
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = ColorBg;
            this.Font = new Font("Segoe UI", 9.5f, FontStyle.Regular);

            BuildLayout();
        }

        private void BuildLayout()
        {
            // Children sit at fixed pixel positions inside a fixed-size box, so the output box
            // below is the only thing that follows window resizes.
            var gbWeb = new GroupBox
            {
                Text = "  Device Diagnostics, Clock Sync & RalnoDex Firewall Check  ",
                Location = new Point(16, 12),
                Size = new Size(712, 134),
                BackColor = Color.White,
                Font = new Font("Segoe UI", 9.5f, FontStyle.Bold)
            };
            this.Controls.Add(gbWeb);

            gbWeb.Controls.Add(new Label { Text = "RalnoDex API Server URL:", Location = new Point(16, 32), AutoSize = true, Font = new Font("Segoe UI", 8.5f), ForeColor = Color.FromArgb(100, 116, 139) });
            // Prefilled with RalnoDexApiClient.DefaultServerBaseUrl. The text is read again on
            // every test click, so an edit applies to the next test.
            _txtServerUrl = new TextBox { Location = new Point(16, 52), Size = new Size(496, 26), Text = RalnoDexApiClient.DefaultServerBaseUrl, Font = new Font("Segoe UI", 9.5f) };
            gbWeb.Controls.Add(_txtServerUrl);

            var btnTestServer = MakeBtn("Test Server / Firewall", ColorPrimary, Color.White, 520, 50, 174, 30);
            btnTestServer.Click += OnTestServerClick;
            gbWeb.Controls.Add(btnTestServer);

            var btnGetDevInfo = MakeBtn("Get Device Info", ColorSlateDark, Color.White, 16, 90, 162, 30);
            btnGetDevInfo.Click += OnGetDeviceInfoClick;
            gbWeb.Controls.Add(btnGetDevInfo);

            var btnGetDevTime = MakeBtn("Get Device Time", ColorSlateDark, Color.White, 188, 90, 162, 30);
            btnGetDevTime.Click += OnGetDeviceTimeClick;
            gbWeb.Controls.Add(btnGetDevTime);

            var btnSetDevTime = MakeBtn("Sync Device Time", ColorSuccess, Color.White, 360, 90, 162, 30);
            btnSetDevTime.Click += OnSetDeviceTimeClick;
            gbWeb.Controls.Add(btnSetDevTime);

            var btnClear = MakeBtn("Clear Output", Color.FromArgb(100, 116, 139), Color.White, 532, 90, 162, 30);
            // The lambda reads _txtOutput when clicked, not when wired, so it works even though
            // the box is created further down.
            btnClear.Click += (s, e) => _txtOutput.Clear();
            gbWeb.Controls.Add(btnClear);

            var gbParams = new GroupBox
            {
                Text = "  Raw ZKTeco System Option Command (GetSysOption / SetSysOption)  ",
                Location = new Point(16, 156),
                Size = new Size(712, 96),
                BackColor = Color.White,
                Font = new Font("Segoe UI", 9.5f, FontStyle.Bold)
            };
            this.Controls.Add(gbParams);

            gbParams.Controls.Add(new Label { Text = "Option Key (e.g., ICLOCKSVRURL, IclockSvrPort, ~SerialNumber, PushTableDesc)", Location = new Point(16, 28), AutoSize = true, Font = new Font("Segoe UI", 8.5f), ForeColor = Color.FromArgb(100, 116, 139) });
            // Starts with a sample key. Both option handlers trim it before use, so surrounding
            // spaces are never sent.
            _txtParamKey = new TextBox { Location = new Point(16, 48), Size = new Size(240, 26), Text = "ICLOCKSVRURL", Font = new Font("Consolas", 9.5f) };
            gbParams.Controls.Add(_txtParamKey);

            gbParams.Controls.Add(new Label { Text = "Value (for Set Command)", Location = new Point(268, 28), AutoSize = true, Font = new Font("Segoe UI", 8.5f), ForeColor = Color.FromArgb(100, 116, 139) });
            _txtParamValue = new TextBox { Location = new Point(268, 48), Size = new Size(210, 26), Font = new Font("Consolas", 9.5f) };
            gbParams.Controls.Add(_txtParamValue);

            var btnGetParam = MakeBtn("Get Param", ColorPrimary, Color.White, 488, 46, 100, 30);
            btnGetParam.Click += OnGetParamClick;
            gbParams.Controls.Add(btnGetParam);

            var btnSetParam = MakeBtn("Set Param", ColorSuccess, Color.White, 594, 46, 100, 30);
            btnSetParam.Click += OnSetParamClick;
            gbParams.Controls.Add(btnSetParam);

            // Anchored on all four sides, so this is the one control that stretches when the form
            // grows beyond its 740x540 minimum.
            _txtOutput = new TextBox
            {
                Location = new Point(16, 264),
                Size = new Size(712, 240),
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                BackColor = ColorSlateDark,
                ForeColor = Color.FromArgb(226, 232, 240),
                Font = new Font("Consolas", 9.5f),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            this.Controls.Add(_txtOutput);

            // The start-up line is built from ConnectedIp and ConnectedPort when connected.
            // Otherwise it is a hint that the server test still works.
            AppendLog("RalnoDex Diagnostics Console ready." + (_client.IsConnected ? $" Connected to {_client.ConnectedIp}:{_client.ConnectedPort}" : " (No device connected — you can still test RalnoDex server/firewall connectivity.)"));
        }

        /// <summary>
        /// Builds a flat, borderless bold button at an absolute position. Callers still attach
        /// Click and add it to a container themselves.
        /// </summary>
        private Button MakeBtn(string text, Color bg, Color fg, int x, int y, int w, int h)
        {
            var btn = new Button
            {
                Text = text,
                Location = new Point(x, y),
                Size = new Size(w, h),
                BackColor = bg,
                ForeColor = fg,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Font = new Font("Segoe UI", 9f, FontStyle.Bold)
            };
            btn.FlatAppearance.BorderSize = 0;
            return btn;
        }

        private void AppendLog(string text)
        {
            // Each entry gets a local HH:mm:ss prefix and ends with two line breaks, leaving a
            // blank line between entries. Messages use \r\n for inner breaks because a multiline
            // TextBox only breaks lines on CR LF.
            _txtOutput.AppendText($"[{DateTime.Now:HH:mm:ss}] {text}{Environment.NewLine}{Environment.NewLine}");
        }

        private void OnTestServerClick(object sender, EventArgs e)
        {
            // The network call blocks the UI thread, so the wait cursor shows it is busy. The
            // finally block restores the cursor even if the call throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string respBody;
                string err;
                // Needs no device connection. It uses the URL exactly as typed and fills respBody
                // on success or err on failure.
                bool ok = RalnoDexApiClient.TestServerConnectivity(_txtServerUrl.Text, out respBody, out err);
                if (ok)
                {
                    AppendLog($"Command Executed Successfully\r\nMaster HRMS Cloud Server Reachable!\r\nResponse: {respBody}");
                }
                else
                {
                    // A failure goes both to the log and to a modal error dialog.
                    AppendLog($"ERROR: {err}");
                    MessageBox.Show(err, "Server Connectivity Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally { this.Cursor = Cursors.Default; }
        }

        private void OnGetDeviceInfoClick(object sender, EventArgs e)
        {
            // Without a connection nothing is sent to the device; only a warning dialog appears.
            if (!_client.IsConnected)
            {
                MessageBox.Show("Connect to a biometric device in the main window first.", "Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Fields are logged as returned. This method has no error branch, so a null field
            // prints as nothing.
            var info = _client.ReadHardwareInfo();
            AppendLog($"Command Executed Successfully\r\n  Serial Number      : {info.SerialNumber}\r\n  Firmware Version   : {info.FirmwareVersion}\r\n  Device MAC Address : {info.MacAddress}\r\n  Push Table Options : {info.PushTableOptions}\r\n  Suffix Desc Options: {info.SuffixDescOptions}");
        }

        private void OnGetDeviceTimeClick(object sender, EventArgs e)
        {
            string err;
            // Unlike the info and option handlers, there is no IsConnected check here. A failure
            // shows up only as a false return, with err written to the log.
            if (_client.GetDeviceTime(out DateTime devTime, out err))
            {
                AppendLog($"Command Executed Successfully\r\n  Device Time : {devTime:dd MMM yyyy HH:mm:ss}");
            }
            else
            {
                AppendLog($"ERROR: {err}");
            }
        }

        private void OnSetDeviceTimeClick(object sender, EventArgs e)
        {
            string err;
            if (_client.SyncDeviceTimeToPc(out err))
            {
                // The time shown is the PC clock read when this line is built, after the sync call
                // returns. It is not a value read back from the device.
                AppendLog($"Updated device time successfully to PC clock ({DateTime.Now:dd MMM yyyy HH:mm:ss}).");
            }
            else
            {
                AppendLog($"ERROR: {err}");
            }
        }

        private void OnGetParamClick(object sender, EventArgs e)
        {
            if (!_client.IsConnected)
            {
                MessageBox.Show("Connect to a biometric device first.", "Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Trim turns a whitespace-only key into an empty one, which the next check rejects.
            string key = _txtParamKey.Text.Trim();
            if (string.IsNullOrEmpty(key))
            {
                MessageBox.Show("Please enter an option key.", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The value is logged as returned, and this handler has no separate error path.
            string value = _client.GetSysOption(key);
            AppendLog($"Command Executed Successfully\r\n  {key} = {value}");
        }

        private void OnSetParamClick(object sender, EventArgs e)
        {
            if (!_client.IsConnected)
            {
                MessageBox.Show("Connect to a biometric device first.", "Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string key = _txtParamKey.Text.Trim();
            if (string.IsNullOrEmpty(key))
            {
                MessageBox.Show("Please check Set command: Option key is required.", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string err;
            // The value is trimmed but may be empty. An empty box sends an empty string for the
            // key instead of being rejected.
            string val = _txtParamValue.Text.Trim();
            // On success the log echoes the key and the trimmed value. On failure only err is
            // logged, with no dialog.
            if (_client.SetSysOption(key, val, out err))
            {
                AppendLog($"Params Set Successfully: {key} = {val}");
            }
            else
            {
                AppendLog($"ERROR: {err}");
            }
        }
    }
}
