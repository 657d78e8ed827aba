/*
 * Builds and runs one window for connecting to a biometric terminal over TCP, reading its network
 * and ADMS push settings, writing new ones, restarting it and registering the SDK libraries. Every
 * device call goes through the single ZkDeviceClient created in the constructor, except DLL
 * registration, which uses a static method. That same client is handed to the Extras and Sync
 * dialogs, so they work on whatever connection this window holds. BuildLayout must run before
 * UpdateUiState, because UpdateUiState touches buttons that BuildLayout creates. After connect,
 * disconnect and restart, UpdateUiState re-derives button enablement and the status badge from the
 * client's IsConnected flag. Handlers report results through the footer label and message boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanbeLio
{
    public class MainForm : Form
    {
        /// <summary>
        /// Created once and never replaced, so this window, ExtrasForm and SyncUsersLogsForm all
        /// share one connection object for the form's lifetime.
        /// </summary>
        private readonly ZkDeviceClient _client;

        // Colors
        private static readonly Color ColorPrimary = Color.FromArgb(13, 110, 253);     // #0d6efd
        private static readonly Color ColorSlateDark = Color.FromArgb(15, 23, 42);      // #0f172a
        private static readonly Color ColorSuccess = Color.FromArgb(22, 163, 74);       // #16a34a
        private static readonly Color ColorDanger = Color.FromArgb(225, 29, 72);       // #e11d48
        private static readonly Color ColorWarning = Color.FromArgb(245, 158, 11);     // #f59e0b
        private static readonly Color ColorBg = Color.FromArgb(248, 250, 252);         // #f8fafc
        private static readonly Color ColorBorder = Color.FromArgb(226, 232, 240);     // #e2e8f0
        private static readonly Color ColorMuted = Color.FromArgb(100, 116, 139);      // #64748b

        // UI Controls
        private TextBox _txtIp;
        private TextBox _txtPort;
        private Button _btnConnect;
        private Button _btnDisconnect;
        private Button _btnGetComm;
        private Button _btnRestart;
        private Button _btnExtras;
        /// <summary>
        /// Its text and background are rewritten by UpdateUiState. The initial slate gray set in
        /// BuildLayout matches the disconnected branch there, so keep the two colours in step.
        /// </summary>
        private Label _lblStatusBadge;

        /// <summary>
        /// Read-only mirror of the hardware, filled by ReadAndDisplayCommSettings. _txtCurSerial
        /// also supplies the serial number passed to the sync dialog.
        /// </summary>
        private TextBox _txtCurSerial;
        private TextBox _txtCurSubnet;
        private TextBox _txtCurGateway;
        private TextBox _txtCurDns;
        private TextBox _txtCurAdmsPort;
        private TextBox _txtCurAdmsUrl;

        /// <summary>
        /// Raw text from these boxes is passed untrimmed to UpdateCommSettings. Gateway, DNS, port
        /// and URL must be non-blank before sending, but the subnet box is never checked.
        /// </summary>
        private TextBox _txtNewSubnet;
        private TextBox _txtNewGateway;
        private TextBox _txtNewDns;
        private TextBox _txtNewAdmsPort;
        private TextBox _txtNewAdmsUrl;
        private Button _btnUpdate;

        private Label _lblFooter;

        public MainForm()
        {
            _client = new ZkDeviceClient();

            Text = "RalnoDex — Biometric Device Manager";
            Size = new Size(880, 680);
            MinimumSize = new Size(860, 650);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = ColorBg;
            Font = new Font("Segoe UI", 9.5F, FontStyle.Regular);

            // Order matters here. UpdateUiState dereferences _btnConnect and the other controls,
            // which only exist after BuildLayout, so swapping these calls would throw a
            // NullReferenceException.
            BuildLayout();
            UpdateUiState();

            // Disconnect is called on every close, whether or not a connection was ever made, so
            // the client must tolerate being disconnected while idle.
            FormClosing += (s, e) =>
            {
                _client.Disconnect();
            };
        }

        private void BuildLayout()
        {
            // 1. Header Panel
            Panel pnlHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 68,
                BackColor = ColorSlateDark,
                Padding = new Padding(20, 12, 20, 12)
            };

            Label lblTitle = new Label
            {
                Text = "RALNODEX — BIOMETRIC DEVICE MANAGER",
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 12.5F, FontStyle.Bold),
                AutoSize = true,
                Location = new Point(20, 12)
            };

            Label lblSubtitle = new Label
            {
                Text = "ZKTeco / eSSL / Realtime ADMS Cloud Push Configurator & Diagnostics",
                ForeColor = Color.FromArgb(148, 163, 184), // #94a3b8
                Font = new Font("Segoe UI", 8.5F, FontStyle.Regular),
                AutoSize = true,
                Location = new Point(20, 38)
            };

            // Anchored top-right, so the badge keeps its distance from the header's right edge as
            // the window is resized. The x of 710 only positions it for the initial 880-pixel
            // width.
            _lblStatusBadge = new Label
            {
                Text = "DISCONNECTED",
                ForeColor = Color.White,
                BackColor = Color.FromArgb(71, 85, 105), // slate-600
                Font = new Font("Segoe UI", 8.5F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(130, 28),
                Location = new Point(710, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Right
            };

            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Controls.Add(_lblStatusBadge);

            // 2. Main Body Panel
            Panel pnlBody = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(20, 16, 20, 12),
                AutoScroll = true
            };

            // Group: Connection & SDK
            GroupBox grpConn = CreateCard("1. Device Connection & SDK Registration", 16, 12, 825, 125);
            // Cards use absolute positions inside pnlBody. AutoScroll lets the body scroll if the
            // window is shrunk towards its 860x650 minimum and the content no longer fits.
            pnlBody.Controls.Add(grpConn);

            grpConn.Controls.Add(CreateFieldLabel("Device IP Address", 18, 36));
            _txtIp = new TextBox { Location = new Point(18, 56), Size = new Size(170, 26), Text = "192.168.1.201" };
            grpConn.Controls.Add(_txtIp);

            grpConn.Controls.Add(CreateFieldLabel("TCP Port", 200, 36));
            _txtPort = new TextBox { Location = new Point(200, 56), Size = new Size(76, 26), Text = "4370" };
            grpConn.Controls.Add(_txtPort);

            _btnConnect = CreateButton("Connect", ColorPrimary, Color.White, 290, 54, 98, 30);
            _btnConnect.Click += OnConnectClick;
            grpConn.Controls.Add(_btnConnect);

            _btnDisconnect = CreateButton("Disconnect", ColorDanger, Color.White, 396, 54, 102, 30);
            _btnDisconnect.Click += OnDisconnectClick;
            grpConn.Controls.Add(_btnDisconnect);

            _btnGetComm = CreateButton("Get Comm Info", ColorSlateDark, Color.White, 506, 54, 126, 30);
            _btnGetComm.Click += OnGetCommInfoClick;
            grpConn.Controls.Add(_btnGetComm);

            _btnExtras = CreateButton("Extras / Diagnostics", Color.FromArgb(2, 132, 199), Color.White, 640, 54, 166, 30);
            _btnExtras.Click += OnOpenExtrasClick;
            grpConn.Controls.Add(_btnExtras);

            // Neither registration button is stored in a field, so UpdateUiState never disables
            // them. They work while disconnected, which matches RegisterSdkDlls being static and
            // needing no connection.
            Button btnReg64 = CreateButton("Register 64-bit SDK DLLs", Color.White, ColorSlateDark, 18, 90, 180, 26);
            btnReg64.FlatAppearance.BorderColor = ColorBorder;
            btnReg64.FlatAppearance.BorderSize = 1;
            btnReg64.Click += (s, e) => RegisterDlls(true);
            grpConn.Controls.Add(btnReg64);

            Button btnReg32 = CreateButton("Register 32-bit SDK DLLs", Color.White, ColorSlateDark, 206, 90, 180, 26);
            btnReg32.FlatAppearance.BorderColor = ColorBorder;
            btnReg32.FlatAppearance.BorderSize = 1;
            btnReg32.Click += (s, e) => RegisterDlls(false);
            grpConn.Controls.Add(btnReg32);

            // Unlike the connection buttons, this one and _btnExtras are left out of UpdateUiState
            // and stay enabled while disconnected. The dialogs they open receive the client in
            // whatever state it is in.
            Button btnSyncData = CreateButton("Pull Users, Modes & Logs", ColorSuccess, Color.White, 396, 90, 270, 26);
            btnSyncData.Click += OnOpenSyncUsersLogsClick;
            grpConn.Controls.Add(btnSyncData);

            _btnRestart = CreateButton("Restart Device", ColorWarning, Color.White, 676, 90, 130, 26);
            _btnRestart.Click += OnRestartClick;
            grpConn.Controls.Add(_btnRestart);

            // Group: Current Settings
            GroupBox grpCurrent = CreateCard("2. Current Device Settings (Read from Hardware)", 16, 152, 402, 378);
            pnlBody.Controls.Add(grpCurrent);

            // Only the serial row gets a Copy button. Passing true narrows its box from 364 to 290
            // pixels, leaving room for the 68-wide button placed at x 314.
            AddReadOnlyRow(grpCurrent, "Serial Number (SN)", 40, out _txtCurSerial, true);
            AddReadOnlyRow(grpCurrent, "Subnet Mask", 96, out _txtCurSubnet, false);
            AddReadOnlyRow(grpCurrent, "Default Gateway", 152, out _txtCurGateway, false);
            AddReadOnlyRow(grpCurrent, "DNS Server", 208, out _txtCurDns, false);
            AddReadOnlyRow(grpCurrent, "ADMS Cloud Server Port", 264, out _txtCurAdmsPort, false);
            AddReadOnlyRow(grpCurrent, "ADMS Cloud Push URL", 320, out _txtCurAdmsUrl, false);

            // Group: Update ADMS
            GroupBox grpNew = CreateCard("3. Configure RalnoDex ADMS Push", 434, 152, 407, 378);
            pnlBody.Controls.Add(grpNew);

            // Shows no confirmation: clicking it overwrites the URL and port boxes below with the
            // preset defaults (see OnFillPresetClick).
            Button btnPreset = CreateButton("Fill RalnoDex Cloud Preset", Color.FromArgb(239, 246, 255), ColorPrimary, 18, 36, 370, 28);
            btnPreset.FlatAppearance.BorderColor = ColorPrimary;
            btnPreset.FlatAppearance.BorderSize = 1;
            btnPreset.Click += OnFillPresetClick;
            grpNew.Controls.Add(btnPreset);

            AddEditableRow(grpNew, "Subnet Mask", 74, "255.255.255.0", out _txtNewSubnet);
            AddEditableRow(grpNew, "Default Gateway", 126, "192.168.1.1", out _txtNewGateway);
            AddEditableRow(grpNew, "DNS Server", 178, "8.8.8.8", out _txtNewDns);
            // The port default is a string constant because AddEditableRow only takes text, and
            // the port is sent to the device as text rather than as a number.
            AddEditableRow(grpNew, "ADMS Server Port (443 for HTTPS, 80 for HTTP)", 230, RalnoDexApiClient.DefaultAdmsPort, out _txtNewAdmsPort);
            AddEditableRow(grpNew, "RalnoDex ADMS Push URL", 282, RalnoDexApiClient.DefaultAdmsUrl, out _txtNewAdmsUrl);

            _btnUpdate = CreateButton("Update Device Settings", ColorSuccess, Color.White, 18, 336, 370, 32);
            _btnUpdate.Click += OnUpdateSettingsClick;
            grpNew.Controls.Add(_btnUpdate);

            // 3. Footer
            Panel pnlFooter = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 32,
                BackColor = Color.White,
                Padding = new Padding(16, 6, 16, 6)
            };
            // The footer has no border control, so each repaint draws a one-pixel ColorBorder line
            // across its top edge to separate it from the body.
            pnlFooter.Paint += (s, e) =>
            {
                using (Pen pen = new Pen(ColorBorder)) e.Graphics.DrawLine(pen, 0, 0, pnlFooter.Width, 0);
            };

            _lblFooter = new Label
            {
                Text = "Ready. Enter your biometric terminal LAN IP and click Connect.",
                ForeColor = ColorMuted,
                AutoSize = true,
                Location = new Point(16, 7)
            };
            pnlFooter.Controls.Add(_lblFooter);

            // Add all panels in correct Z order
            Controls.Add(pnlHeader);
            Controls.Add(pnlBody);
            Controls.Add(pnlFooter);

            // WinForms docks controls in reverse z-order, so the control at the front is laid out
            // last. Bringing the Fill body to the front makes it take only the space left between
            // the Top header and Bottom footer, rather than sliding underneath them.
            pnlBody.BringToFront();
        }

        private GroupBox CreateCard(string title, int x, int y, int w, int h)
        {
            // The two spaces on each side of the title leave a gap between the group box's border
            // line and the caption text.
            return new GroupBox
            {
                Text = "  " + title + "  ",
                Location = new Point(x, y),
                Size = new Size(w, h),
                BackColor = Color.White,
                ForeColor = ColorSlateDark,
                Font = new Font("Segoe UI", 9.5F, FontStyle.Bold)
            };
        }

        private Label CreateFieldLabel(string text, int x, int y)
        {
            return new Label
            {
                Text = text,
                Location = new Point(x, y),
                AutoSize = true,
                ForeColor = ColorMuted,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Regular)
            };
        }

        /// <summary>
        /// Buttons start flat with no border. Callers that want an outlined look set
        /// FlatAppearance.BorderSize to 1 and a border colour after this returns.
        /// </summary>
        private Button CreateButton(string text, Color bg, Color fg, int x, int y, int w, int h)
        {
            Button btn = new Button
            {
                Text = text,
                Location = new Point(x, y),
                Size = new Size(w, h),
                BackColor = bg,
                ForeColor = fg,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold)
            };
            btn.FlatAppearance.BorderSize = 0;
            return btn;
        }

        /// <summary>
        /// Places the caption label at y and the box 18 pixels below it. The out parameter lets the
        /// caller assign one of the form's fields directly.
        /// </summary>
        private void AddReadOnlyRow(Control parent, string label, int y, out TextBox textBox, bool withCopy)
        {
            parent.Controls.Add(CreateFieldLabel(label, 18, y));
            int txtW = withCopy ? 290 : 364;
            textBox = new TextBox
            {
                Location = new Point(18, y + 18),
                Size = new Size(txtW, 26),
                ReadOnly = true,
                BackColor = ColorBg,
                Font = new Font("Consolas", 9.5F, FontStyle.Regular)
            };
            parent.Controls.Add(textBox);

            if (withCopy)
            {
                // C# forbids capturing an out parameter inside a lambda, so the new box is copied
                // to a local that the Copy handler's closure can hold.
                TextBox tbRef = textBox;
                Button btnCopy = CreateButton("Copy", Color.White, ColorPrimary, 314, y + 17, 68, 26);
                btnCopy.FlatAppearance.BorderColor = ColorBorder;
                btnCopy.FlatAppearance.BorderSize = 1;
                btnCopy.Click += (s, e) =>
                {
                    // Clipboard.SetText throws on a null or empty string, so blank text is
                    // skipped. Whitespace-only text is skipped too, and the click then does
                    // nothing at all.
                    if (!string.IsNullOrWhiteSpace(tbRef.Text))
                    {
                        Clipboard.SetText(tbRef.Text);
                        SetFooter("Copied Serial Number to clipboard: " + tbRef.Text);
                    }
                };
                parent.Controls.Add(btnCopy);
            }
        }

        /// <summary>
        /// Rows in the configure card sit 52 pixels apart, with the label at y and a full-width
        /// 370-pixel box 18 pixels below it.
        /// </summary>
        private void AddEditableRow(Control parent, string label, int y, string defaultValue, out TextBox textBox)
        {
            parent.Controls.Add(CreateFieldLabel(label, 18, y));
            textBox = new TextBox
            {
                Location = new Point(18, y + 18),
                Size = new Size(370, 26),
                Text = defaultValue,
                Font = new Font("Segoe UI", 9.5F, FontStyle.Regular)
            };
            parent.Controls.Add(textBox);
        }

        /// <summary>
        /// Toggles only Connect, Disconnect, Get Comm Info, Restart and Update, plus the badge.
        /// Connect is the exact inverse of the other four, so exactly one of the two connection
        /// states is clickable at a time.
        /// </summary>
        private void UpdateUiState()
        {
            bool isConnected = _client.IsConnected;

            _btnConnect.Enabled = !isConnected;
            _btnDisconnect.Enabled = isConnected;
            _btnGetComm.Enabled = isConnected;
            _btnRestart.Enabled = isConnected;
            _btnUpdate.Enabled = isConnected;

            if (isConnected)
            {
                _lblStatusBadge.Text = "CONNECTED";
                _lblStatusBadge.BackColor = ColorSuccess;
            }
            else
            {
                _lblStatusBadge.Text = "DISCONNECTED";
                _lblStatusBadge.BackColor = Color.FromArgb(71, 85, 105);
            }
        }

        private void SetFooter(string message)
        {
            _lblFooter.Text = message;
        }

        private void OnConnectClick(object sender, EventArgs e)
        {
            // Only checks that the IP box is not blank. The address format is not validated here,
            // and the trimmed text is handed to Connect as typed.
            if (string.IsNullOrWhiteSpace(_txtIp.Text))
            {
                MessageBox.Show("Please enter the biometric device IP address.", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int port;
            // Accepts 1 to 65535 after trimming. For example, "4370" parses to 4370 and passes,
            // while "0", "70000" and "abc" each show the warning and return before any connection
            // attempt.
            if (!int.TryParse(_txtPort.Text.Trim(), out port) || port <= 0 || port > 65535)
            {
                MessageBox.Show("Please enter a valid TCP port number (default: 4370).", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SetFooter("Connecting to " + _txtIp.Text.Trim() + ":" + port + " ...");
            // Connect runs synchronously on the UI thread, so the window is unresponsive until it
            // returns. The finally block restores the cursor even if Connect throws.
            Cursor = Cursors.WaitCursor;

            try
            {
                string error;
                bool success = _client.Connect(_txtIp.Text.Trim(), port, out error);
                if (success)
                {
                    // The UI state is refreshed first so the badge shows CONNECTED. The footer
                    // message that ReadAndDisplayCommSettings writes is then overwritten by the
                    // connected message on the next line.
                    UpdateUiState();
                    ReadAndDisplayCommSettings();
                    SetFooter("Connected to device at " + _client.ConnectedIp + ":" + _client.ConnectedPort);
                }
                else
                {
                    MessageBox.Show(error, "Device Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetFooter("Connection failed.");
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void OnDisconnectClick(object sender, EventArgs e)
        {
            _client.Disconnect();
            UpdateUiState();
            SetFooter("Disconnected from device.");
        }

        private void OnGetCommInfoClick(object sender, EventArgs e)
        {
            ReadAndDisplayCommSettings();
        }

        private void ReadAndDisplayCommSettings()
        {
            // Returns silently when there is no connection. The Get Comm Info button is disabled
            // then anyway, but this guard also covers the calls made from the connect and update
            // handlers.
            if (!_client.IsConnected) return;

            DeviceCommSettings settings = _client.ReadCommSettings();
            _txtCurSerial.Text = settings.SerialNumber;
            _txtCurSubnet.Text = settings.NetMask;
            _txtCurGateway.Text = settings.Gateway;
            _txtCurDns.Text = settings.Dns;
            _txtCurAdmsPort.Text = settings.AdmsPort;
            _txtCurAdmsUrl.Text = settings.AdmsUrl;

            // Pre-populate editable form defaults using current settings
            if (!string.IsNullOrWhiteSpace(settings.NetMask)) _txtNewSubnet.Text = settings.NetMask;
            if (!string.IsNullOrWhiteSpace(settings.Gateway)) _txtNewGateway.Text = settings.Gateway;
            if (!string.IsNullOrWhiteSpace(settings.Dns)) _txtNewDns.Text = settings.Dns;

            SetFooter("Loaded device communication info (SN: " + settings.SerialNumber + ").");
        }

        private void OnFillPresetClick(object sender, EventArgs e)
        {
            // The URL and port are overwritten unconditionally, whereas DNS and subnet are filled
            // only when blank. The gateway is left alone because it depends on the local network.
            _txtNewAdmsUrl.Text = RalnoDexApiClient.DefaultAdmsUrl;
            _txtNewAdmsPort.Text = RalnoDexApiClient.DefaultAdmsPort;
            if (string.IsNullOrWhiteSpace(_txtNewDns.Text)) _txtNewDns.Text = "8.8.8.8";
            if (string.IsNullOrWhiteSpace(_txtNewSubnet.Text)) _txtNewSubnet.Text = "255.255.255.0";
            SetFooter("Filled RalnoDex Cloud ADMS preset URL and port.");
        }

        private void OnUpdateSettingsClick(object sender, EventArgs e)
        {
            // Checks run in field order and stop at the first blank one, so only one warning is
            // shown per click.
            if (string.IsNullOrWhiteSpace(_txtNewGateway.Text))
            {
                MessageBox.Show("Please enter the network Gateway IP address.", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrWhiteSpace(_txtNewDns.Text))
            {
                MessageBox.Show("Please enter the DNS IP address (e.g., 8.8.8.8).", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrWhiteSpace(_txtNewAdmsPort.Text))
            {
                MessageBox.Show("Please enter the ADMS Server Port (e.g., 443 or 80).", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrWhiteSpace(_txtNewAdmsUrl.Text))
            {
                MessageBox.Show("Please enter the RalnoDex ADMS Push URL.", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string error;
            bool success = _client.UpdateCommSettings(
                _txtNewSubnet.Text,
                _txtNewGateway.Text,
                _txtNewDns.Text,
                _txtNewAdmsPort.Text,
                _txtNewAdmsUrl.Text,
                out error);

            if (success)
            {
                // Re-reads the device after a successful write, so the Current Settings card shows
                // what the hardware now reports rather than what was typed.
                ReadAndDisplayCommSettings();
                SetFooter("Device settings updated successfully. Restart the device to apply ADMS push.");
                MessageBox.Show("Successfully updated device settings!\n\nClick 'Restart Device' so the terminal reconnects to RalnoDex ADMS Push.", "LanbeLio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(error, "Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnRestartClick(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Restart the connected biometric device now?", "Confirm Device Restart", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes, including closing the box, cancels the restart without
            // contacting the device.
            if (result != DialogResult.Yes) return;

            string error;
            bool success = _client.RestartDevice(out error);
            if (success)
            {
                // Re-evaluates the buttons from IsConnected, because the client's connection state
                // after a restart is whatever RestartDevice leaves it in.
                UpdateUiState();
                SetFooter("Device restarted successfully.");
                MessageBox.Show("Device restarted successfully.", "LanbeLio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(error, "Restart Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RegisterDlls(bool is64Bit)
        {
            string error;
            // A static call that needs no open connection. The flag chooses between the 64-bit and
            // 32-bit library sets.
            bool success = ZkDeviceClient.RegisterSdkDlls(is64Bit, out error);
            if (success)
            {
                SetFooter((is64Bit ? "64-bit" : "32-bit") + " ZKTeco SDK DLL registration completed.");
                MessageBox.Show("SDK DLLs registered successfully.", "DLL Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(error, "DLL Registration Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnOpenExtrasClick(object sender, EventArgs e)
        {
            // Opened modally with this window as owner. The using block disposes the dialog once
            // ShowDialog returns.
            using (ExtrasForm extrasForm = new ExtrasForm(_client))
            {
                extrasForm.ShowDialog(this);
            }
        }

        private void OnOpenSyncUsersLogsClick(object sender, EventArgs e)
        {
            // Taken from the read-only serial box, so it is an empty string if the communication
            // settings have not been read since the window opened.
            string machineSerial = _txtCurSerial.Text.Trim();
            using (SyncUsersLogsForm syncForm = new SyncUsersLogsForm(_client, machineSerial))
            {
                syncForm.ShowDialog(this);
            }
        }
    }
}
