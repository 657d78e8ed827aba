/*
 * Runs a three-step sync: pull enrolled users from the connected device, pull its attendance logs,
 * then send both lists with the device serial number to the server URL typed at the top. Each pull
 * handler replaces its stored list and refills its grid only when the client reports no error. The
 * push therefore sends whatever the last successful pulls stored. The pulls can run in any order
 * or be repeated. The push needs a non-blank serial number and at least one non-empty list, but no
 * live device connection. Every long call runs on the UI thread under a wait cursor, after the
 * status label is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanbeLio
{
    public class SyncUsersLogsForm : Form
    {
        /// <summary>
        /// Passed in by the caller. Only the two pull handlers use it, and each checks IsConnected
        /// first.
        /// </summary>
        private readonly ZkDeviceClient _client;
        /// <summary>
        /// Fixed at construction, with null turned into an empty string. It is shown in the header
        /// and sent with every push, and the push refuses to run while it is blank.
        /// </summary>
        private readonly string _serialNumber;

        private TextBox _txtServerUrl;
        private Label _lblSummary;
        private DataGridView _gridUsers;
        private DataGridView _gridLogs;
        private Button _btnPush;

        /// <summary>
        /// Both lists start empty so the push guard can count them before any pull. A successful
        /// pull replaces the whole list and never appends to it.
        /// </summary>
        private List<HardwareUserRecord> _users = new List<HardwareUserRecord>();
        private List<AttendanceLogRecord> _logs = new List<AttendanceLogRecord>();

        private static readonly Color ColorPrimary = Color.FromArgb(13, 110, 253);
        private static readonly Color ColorSlateDark = Color.FromArgb(15, 23, 42);
        private static readonly Color ColorSuccess = Color.FromArgb(22, 163, 74);
        private static readonly Color ColorBg = Color.FromArgb(248, 250, 252);

        public SyncUsersLogsForm(ZkDeviceClient client, string serialNumber)
        {
            _client = client;
            _serialNumber = serialNumber ?? string.Empty;
            this.Text = "RalnoDex — Pull Enrolled Users, Auth Modes & Attendance Logs";
            this.Size = new Size(920, 640);
            this.MinimumSize = new Size(880, 580);
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = ColorBg;
            this.Font = new Font("Segoe UI", 9.5f, FontStyle.Regular);

            BuildLayout();
        }

        private void BuildLayout()
        {
            Panel topPanel = new Panel
            {
                Dock = DockStyle.Top,
                Height = 112,
                BackColor = Color.White,
                Padding = new Padding(16, 12, 16, 10)
            };
            this.Controls.Add(topPanel);

            topPanel.Controls.Add(new Label { Text = "RalnoDex Server URL (e.g. https://api.payroll-cloud.example or http://localhost:5000):", Location = new Point(16, 10), AutoSize = true, ForeColor = Color.FromArgb(100, 116, 139), Font = new Font("Segoe UI", 8.5f) });
            _txtServerUrl = new TextBox { Location = new Point(16, 30), Size = new Size(420, 26), Text = RalnoDexApiClient.DefaultServerBaseUrl };
            topPanel.Controls.Add(_txtServerUrl);

            // This label is built once. A serial number read after the form opens is not reflected
            // here or in the push.
            topPanel.Controls.Add(new Label { Text = "Device SN: " + (string.IsNullOrEmpty(_serialNumber) ? "(Not Read)" : _serialNumber), Location = new Point(450, 34), AutoSize = true, Font = new Font("Consolas", 9.5f, FontStyle.Bold), ForeColor = ColorSlateDark });

            // The numbered captions suggest an order, but the code enforces none. Push only needs
            // one of the lists filled.
            Button btnPullUsers = MakeBtn("1. Pull Users & Auth Modes", ColorPrimary, Color.White, 16, 68, 210, 32);
            btnPullUsers.Click += OnPullUsersClick;
            topPanel.Controls.Add(btnPullUsers);

            Button btnPullLogs = MakeBtn("2. Pull Attendance Logs", ColorSlateDark, Color.White, 236, 68, 195, 32);
            btnPullLogs.Click += OnPullLogsClick;
            topPanel.Controls.Add(btnPullLogs);

            _btnPush = MakeBtn("3. Push Users & Logs to RalnoDex", ColorSuccess, Color.White, 441, 68, 280, 32);
            _btnPush.Click += OnPushToServerClick;
            topPanel.Controls.Add(_btnPush);

            TabControl tabs = new TabControl
            {
                Dock = DockStyle.Fill,
                Padding = new Point(12, 6)
            };

            TabPage tabUsers = new TabPage("Enrolled Hardware Users & Auth Modes");
            _gridUsers = CreateGrid();
            // Columns are added by name, but rows are added by position. The value order in
            // OnPullUsersClick must match this column order.
            _gridUsers.Columns.Add("BiometricId", "User ID / PIN");
            _gridUsers.Columns.Add("Name", "Enrolled Name");
            _gridUsers.Columns.Add("AuthModes", "Auth Modes (FP / Face / Card / PIN)");
            _gridUsers.Columns.Add("CardNumber", "RFID Card No");
            _gridUsers.Columns.Add("Privilege", "Privilege");
            _gridUsers.Columns.Add("Enabled", "Status");
            tabUsers.Controls.Add(_gridUsers);
            tabs.TabPages.Add(tabUsers);

            TabPage tabLogs = new TabPage("Downloaded Attendance Logs");
            _gridLogs = CreateGrid();
            // The same positional rule applies here: OnPullLogsClick adds code, time, verify mode
            // and punch type in this order.
            _gridLogs.Columns.Add("EmployeeCode", "User ID / PIN");
            _gridLogs.Columns.Add("PunchTime", "Punch Timestamp");
            _gridLogs.Columns.Add("VerificationMode", "Verify Mode");
            _gridLogs.Columns.Add("PunchType", "Punch Type");
            tabLogs.Controls.Add(_gridLogs);
            tabs.TabPages.Add(tabLogs);

            this.Controls.Add(tabs);
            // BringToFront moves tabs to the front of the Controls collection. Docking lays out
            // the controls at the back first, so both panels claim their strips before the Fill
            // tab control takes what remains. bottomPanel is added later and also lands behind
            // tabs. Without this the grids would slide under a panel.
            tabs.BringToFront();

            Panel bottomPanel = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 32,
                BackColor = Color.White,
                Padding = new Padding(16, 6, 16, 6)
            };
            // Each handler overwrites this label as its status line.
            _lblSummary = new Label { Text = "Click '1. Pull Users & Auth Modes' and '2. Pull Attendance Logs', then click '3. Push Users & Logs to RalnoDex'.", AutoSize = true, Location = new Point(16, 7), ForeColor = Color.FromArgb(71, 85, 105) };
            bottomPanel.Controls.Add(_lblSummary);
            this.Controls.Add(bottomPanel);
        }

        private DataGridView CreateGrid()
        {
            // Read-only, with user row add and delete turned off. No blank new-row appears, and
            // rows come only from the pull handlers.
            return new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
        }

        /// <summary>
        /// Builds a flat, borderless bold button at a fixed position. The caller wires Click and
        /// adds it to a panel.
        /// </summary>
        private Button MakeBtn(string text, Color bg, Color fg, int x, int y, int w, int h)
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
                Font = new Font("Segoe UI", 9f, FontStyle.Bold)
            };
            btn.FlatAppearance.BorderSize = 0;
            return btn;
        }

        private void OnPullUsersClick(object sender, EventArgs e)
        {
            if (!_client.IsConnected)
            {
                MessageBox.Show("Connect to the biometric device in the main window first.", "Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The cursor and label change come before the blocking pull. DoEvents lets the label
            // repaint, because the pull runs on the UI thread.
            this.Cursor = Cursors.WaitCursor;
            _lblSummary.Text = "Reading enrolled users, fingerprints, face templates, and RFID cards from device memory...";
            Application.DoEvents();

            try
            {
                string err;
                List<HardwareUserRecord> users = _client.PullEnrolledUsers(out err);
                // A non-empty err counts as failure no matter what list came back, and the users of
                // the last good pull stay. Returning here still restores the cursor, because the
                // finally block runs.
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show(err, "Pull Users Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _users = users;

                // The grid is cleared before refilling, so a repeated pull shows only the new
                // list.
                _gridUsers.Rows.Clear();
                foreach (var u in _users)
                {
                    // Values go in column order. Enabled is mapped to "Active" or "Disabled"; the
                    // other fields are shown as returned.
                    _gridUsers.Rows.Add(
                        u.BiometricId,
                        u.Name,
                        u.AuthModesSummary,
                        u.CardNumber,
                        u.Privilege,
                        u.Enabled ? "Active" : "Disabled"
                    );
                }
                _lblSummary.Text = $"Pulled {_users.Count} enrolled users from device. Ready to push to RalnoDex.";
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void OnPullLogsClick(object sender, EventArgs e)
        {
            if (!_client.IsConnected)
            {
                MessageBox.Show("Connect to the biometric device in the main window first.", "Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            _lblSummary.Text = "Downloading attendance punch logs from biometric terminal...";
            Application.DoEvents();

            try
            {
                string err;
                // The same error rule as pulling users applies: a non-empty err leaves _logs and
                // the grid from the last good pull.
                List<AttendanceLogRecord> logs = _client.PullAttendanceLogs(out err);
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show(err, "Pull Logs Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _logs = logs;

                _gridLogs.Rows.Clear();
                // Only the last 500 list entries are shown, with the highest index as the top row.
                // With 1200 logs, showCount is 700 and i runs from 1199 down to 700, giving 500
                // rows. With 300 logs, showCount is 0 and all 300 are shown. An empty list adds no
                // rows. _logs itself keeps every entry.
                int showCount = Math.Max(0, _logs.Count - 500); // Show latest 500
                for (int i = _logs.Count - 1; i >= showCount; i--)
                {
                    var l = _logs[i];
                    _gridLogs.Rows.Add(
                        l.EmployeeCode,
                        l.PunchTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        l.VerificationMode,
                        l.PunchType
                    );
                }
                // Reports the full downloaded count and, through Math.Min, how many rows are
                // shown: 1200 and 500 in the example above.
                _lblSummary.Text = $"Downloaded {_logs.Count} attendance logs from device (showing latest {Math.Min(500, _logs.Count)}).";
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void OnPushToServerClick(object sender, EventArgs e)
        {
            // Checked first because the serial number was fixed when the form opened, and nothing
            // on this form can fill it.
            if (string.IsNullOrWhiteSpace(_serialNumber))
            {
                MessageBox.Show("Device Serial Number is empty. Click 'Get Comm Info' on the main screen first.", "Missing Serial Number", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Either list may be empty, but not both.
            if (_users.Count == 0 && _logs.Count == 0)
            {
                MessageBox.Show("Please pull Users and/or Attendance Logs from the device first.", "Nothing to Push", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            _lblSummary.Text = $"Pushing {_users.Count} users and {_logs.Count} logs to RalnoDex...";
            Application.DoEvents();

            try
            {
                string respBody;
                string err;
                // Sends the complete stored lists, including logs beyond the 500 shown, with the
                // serial number and the URL as typed. It talks only to the server and needs no
                // device connection.
                bool ok = RalnoDexApiClient.PushSyncBundle(_txtServerUrl.Text, _serialNumber, _users, _logs, out respBody, out err);
                if (ok)
                {
                    // On success the server's response body goes into both the status label and
                    // the dialog.
                    _lblSummary.Text = "Sync complete! " + respBody;
                    MessageBox.Show($"Successfully pushed hardware users, auth modes, and attendance logs to RalnoDex!\n\nOpen /tenant/biometric-sync → Employee Mapping to link or register unmatched users.\n\nServer Response:\n{respBody}", "RalnoDex Sync Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // On failure the stored lists are kept, so the push can be retried without
                    // pulling again.
                    _lblSummary.Text = "Push failed.";
                    MessageBox.Show(err, "Push to RalnoDex Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
