/*
 * Exercises ZkDeviceClient against terminals described by text files: each test writes key=value
 * lines to a file named after the loopback address and a fresh port, in a temporary folder that
 * the static constructor puts into ZKEM_TERMINALS. Connecting to that address and port then gives
 * a session whose options, clock offset, users, fingerprints, faces and logs come from those
 * lines, so no two tests share a terminal. A port with no file gives a terminal that cannot be
 * reached.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using LanbeLio;
using Xunit;

namespace LanbeLio.Tests
{
    /// <summary>
    /// Runs ZkDeviceClient against the zkemkeeper stand-in. Every test writes its own terminal file
    /// (its own port) into one folder that ZKEM_TERMINALS names.
    /// </summary>
    public class ZkDeviceClientTests
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "lanbelio-terminals-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Interlocked.Increment hands out 5001, 5002 and so on without repeats, even when tests
        /// run at the same time; the number only names a terminal file.
        /// </summary>
        private static int _nextPort = 5000;

        /// <summary>
        /// The static constructor runs before any test reads Folder, so the process-wide variable
        /// is set before any ZkDeviceClient is created.
        /// </summary>
        static ZkDeviceClientTests()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("ZKEM_TERMINALS", Folder);
        }

        private static int WriteTerminal(string[] lines)
        {
            int port = Interlocked.Increment(ref _nextPort);
            File.WriteAllLines(Path.Combine(Folder, "127.0.0.1_" + port + ".txt"), lines);
            return port;
        }

        private static ZkDeviceClient ConnectTo(params string[] lines)
        {
            int port = WriteTerminal(lines);
            var client = new ZkDeviceClient();
            string error;
            Assert.True(client.Connect("127.0.0.1", port, out error), error);
            return client;
        }

        /// <summary>
        /// Every option has a distinct value, so each read-back can be matched to the option it
        /// came from; the serial number key keeps its leading tilde.
        /// </summary>
        private static readonly string[] Network =
        {
            "~SerialNumber=SN-TEST-1", "FirmwareVersion=Ver 1.2", "MAC=00:11:22:33:44:55",
            "IPAddress=10.0.0.5", "NetMask=255.255.0.0", "GATEIPAddress=10.0.0.1", "DNS=10.0.0.2", "DHCP=0",
            "TCPPort=4370", "ICLOCKSVRURL=adms.example", "IclockSvrPort=8081", "EnableProxyServer=1",
            "ProxyServerIP=10.0.0.9", "ProxyServerPort=3128", "PushTableDesc=ATTLOG,USERINFO", "suffixDesc=SSR"
        };

        [Fact]
        public void Connect_ReachesAnExistingTerminal_AndReportsTheCodeForAMissingOne()
        {
            int port = WriteTerminal(Network);
            var client = new ZkDeviceClient();
            string error;

            Assert.True(client.Connect(" 127.0.0.1 ", port, out error), error);
            Assert.True(client.IsConnected);
            Assert.Equal("127.0.0.1", client.ConnectedIp);
            Assert.Equal(port, client.ConnectedPort);

            // A failed attempt drops the earlier session.
            Assert.False(client.Connect("127.0.0.1", 1, out error));
            Assert.False(client.IsConnected);
            // Port 1 has no terminal file; the error names the address and port and carries the
            // code -1.
            Assert.Contains("127.0.0.1:1", error);
            Assert.Contains("SDK Error Code: -1", error);
        }

        [Fact]
        public void Disconnect_EndsTheSession_AndCanBeRepeated()
        {
            var client = ConnectTo(Network);
            client.Disconnect();
            client.Disconnect();

            Assert.False(client.IsConnected);
            // Repeated Disconnect calls do not throw, and reads afterwards give an empty string
            // rather than failing.
            Assert.Equal(string.Empty, client.GetSysOption("~SerialNumber"));
        }

        [Fact]
        public void ReadCommSettings_ReadsEveryNetworkAndPushOption()
        {
            // Option names map to properties such as GATEIPAddress to Gateway, ICLOCKSVRURL to
            // AdmsUrl and IclockSvrPort to AdmsPort; every value stays text, so DHCP reads as "0".
            DeviceCommSettings s = ConnectTo(Network).ReadCommSettings();

            Assert.Equal("SN-TEST-1", s.SerialNumber);
            Assert.Equal(new[] { "10.0.0.5", "255.255.0.0", "10.0.0.1", "10.0.0.2", "0", "4370" },
                new[] { s.IpAddress, s.NetMask, s.Gateway, s.Dns, s.Dhcp, s.TcpPort });
            Assert.Equal(new[] { "adms.example", "8081", "1", "10.0.0.9", "3128" },
                new[] { s.AdmsUrl, s.AdmsPort, s.EnableProxy, s.ProxyIp, s.ProxyPort });
        }

        [Fact]
        public void UpdateCommSettings_WritesTrimmedValues_SkipsBlankOnes_AndNeedsAConnection()
        {
            var client = ConnectTo(Network);
            string error;

            // By position the arguments are net mask, gateway, DNS, ADMS port and ADMS URL; padded
            // values are written trimmed, and the blank gateway is skipped, so the file's gateway
            // reads back unchanged.
            Assert.True(client.UpdateCommSettings(" 255.255.255.0 ", "", "8.8.8.8", "443", " https://hr.example/iclock ", out error), error);
            DeviceCommSettings s = client.ReadCommSettings();
            Assert.Equal(new[] { "255.255.255.0", "10.0.0.1", "8.8.8.8", "443", "https://hr.example/iclock" },
                new[] { s.NetMask, s.Gateway, s.Dns, s.AdmsPort, s.AdmsUrl });

            // A terminal without the DNS option refuses that write, and the update reports it.
            client = ConnectTo("NetMask=255.0.0.0", "GATEIPAddress=10.0.0.1", "IclockSvrPort=80", "ICLOCKSVRURL=adms.example");
            // This terminal has no DNS option, so that write fails with code -3 and the update
            // returns false, naming the option in the error.
            Assert.False(client.UpdateCommSettings("255.255.255.0", "10.0.0.254", "8.8.8.8", "443", "push.example", out error));
            Assert.Equal("Failed to set 'DNS' (Error Code: -3).", error);

            client.Disconnect();
            Assert.False(client.UpdateCommSettings("a", "b", "c", "d", "e", out error));
            Assert.Equal("Please connect to the biometric device first.", error);
        }

        [Fact]
        public void ReadHardwareInfo_ReadsSerialFirmwareMacAndPushOptions()
        {
            DeviceHardwareInfo info = ConnectTo(Network).ReadHardwareInfo();

            Assert.Equal(new[] { "SN-TEST-1", "Ver 1.2", "00:11:22:33:44:55", "ATTLOG,USERINFO", "SSR" },
                new[] { info.SerialNumber, info.FirmwareVersion, info.MacAddress, info.PushTableOptions, info.SuffixDescOptions });
        }

        [Fact]
        public void DeviceTime_IsReadFromTheTerminal_AndSyncedToThePcClock()
        {
            // The clock line sets the device 7200 seconds behind the PC, and 7200 / 60 = 120
            // minutes; the range of 119 to 121 minutes leaves room for the time the test itself
            // takes.
            var client = ConnectTo("clock=-7200");
            DateTime deviceTime;
            string error;

            Assert.True(client.GetDeviceTime(out deviceTime, out error), error);
            Assert.InRange((DateTime.Now - deviceTime).TotalMinutes, 119, 121);

            Assert.True(client.SyncDeviceTimeToPc(out error), error);
            Assert.True(client.GetDeviceTime(out deviceTime, out error), error);
            Assert.InRange((DateTime.Now - deviceTime).TotalSeconds, -2, 2);

            client.Disconnect();
            Assert.False(client.GetDeviceTime(out deviceTime, out error));
            // A failed read sets deviceTime to DateTime.MinValue, so the return value is what
            // tells success.
            Assert.Equal(DateTime.MinValue, deviceTime);
            Assert.False(client.SyncDeviceTimeToPc(out error));
            Assert.Equal("Device is not connected.", error);
        }

        [Fact]
        public void RestartDevice_LeavesTheClientDisconnected()
        {
            var client = ConnectTo(Network);
            string error;

            Assert.True(client.RestartDevice(out error), error);
            Assert.False(client.IsConnected);
            Assert.False(client.RestartDevice(out error));
            Assert.Equal("Device is not connected.", error);
        }

        [Fact]
        public void RawOption_IsSetAndReadBack_AndNeedsAConnection()
        {
            var client = ConnectTo(Network);
            string error;

            Assert.True(client.SetSysOption("ICLOCKSVRURL", "push.example", out error), error);
            Assert.Equal("push.example", client.GetSysOption("ICLOCKSVRURL"));
            // Setting null reads back as an empty string, as does an option the terminal lacks, so
            // an empty answer cannot tell the two apart.
            Assert.True(client.SetSysOption("ProxyServerIP", null, out error), error);
            Assert.Equal(string.Empty, client.GetSysOption("ProxyServerIP"));
            Assert.Equal(string.Empty, client.GetSysOption("NoSuchOption"));

            client.Disconnect();
            Assert.False(client.SetSysOption("ICLOCKSVRURL", "x", out error));
            Assert.Equal("Device is not connected.", error);
            Assert.Equal(string.Empty, client.GetSysOption("ICLOCKSVRURL"));
        }

        [Fact]
        public void PullEnrolledUsers_MapsPrivilegesCardsTemplatesAndNames()
        {
            // User lines hold id, name, password, privilege, enabled flag and card. Privilege 3
            // shows as Super Admin, 1 and 2 as Admin, and an empty one as User. A blank id drops
            // the user, and a name of only NULs or spaces becomes User plus the id. NULs are
            // stripped, so a lone NUL password gives no PIN and the card reads 0099. A card of 0
            // counts as none. Fingerprint slots 0 and 9 count, but slot 10 and an empty template
            // do not.
            var client = ConnectTo(
                "user=1|Asha||3|1|0",
                "user=2|Ravi|4321|2|1|0012345",
                "user=3|\0\0|\0|1|0|\00099\0",
                "user= |Blank Id||0|1|0",
                "user=4|  |||1|0",
                "fingerprint=1|0|TPL-A", "fingerprint=1|9|TPL-B", "fingerprint=1|10|TPL-C", "fingerprint=4|3|",
                "face=2|FACE");
            string error;

            var users = client.PullEnrolledUsers(out error);

            Assert.Null(error);
            Assert.Equal(new[] { "1", "2", "3", "4" }, users.Select(u => u.BiometricId));
            Assert.Equal(new[] { "Super Admin", "Admin", "Admin", "User" }, users.Select(u => u.Privilege));
            Assert.Equal(new[] { "Asha", "Ravi", "User 3", "User 4" }, users.Select(u => u.Name));
            Assert.Equal(new[] { "", "0012345", "0099", "" }, users.Select(u => u.CardNumber));
            Assert.Equal(new[] { false, true, true, false }, users.Select(u => u.HasCard));
            Assert.Equal(new[] { false, true, false, false }, users.Select(u => u.HasPassword));
            Assert.Equal(new[] { true, true, false, true }, users.Select(u => u.Enabled));
            Assert.Equal(new[] { "Fingerprint (2)", "Face, RFID Card, PIN", "RFID Card", "Fingerprint" }, users.Select(u => u.AuthModesSummary));
            Assert.Equal(0, users[3].FingerprintCount);
        }

        [Fact]
        public void PullAttendanceLogs_LabelsModesAndInOutModes_AndSkipsImpossibleDates()
        {
            // Log lines hold id, verify mode, in/out mode, year, month, day, hour, minute, second
            // and a last field that no assertion reads. Verify 1 is fingerprint, 0 and 3 are pin,
            // 4 is rfid, and 15 and 25 are face; in/out 0 is check_in, 1 is check_out and 2 is
            // auto. The line for day 30 of month 2 and the one with a blank id are skipped without
            // setting an error.
            var client = ConnectTo(
                "log=7|1|0|2026|12|14|9|2|11|5",
                "log=7|0|1|2026|12|14|9|5|0|0",
                "log=8|3|2|2026|12|14|9|6|0|1",
                "log=8|2|0|2026|2|30|9|7|0|0",
                "log=8|4|0|2026|12|14|9|8|0|1",
                "log=8|15|0|2026|12|14|9|9|0|0",
                "log= |25|0|2026|12|14|9|10|0|0",
                "log=9|25|0|2026|12|14|9|11|0|0");
            string error;

            var logs = client.PullAttendanceLogs(out error);

            Assert.Null(error);
            Assert.Equal(new[] { "7", "7", "8", "8", "8", "9" }, logs.Select(l => l.EmployeeCode));
            Assert.Equal(new DateTime(2026, 12, 14, 9, 2, 11), logs[0].PunchTime);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 5, 0), logs[1].PunchTime);
            Assert.Equal(new[] { "fingerprint", "pin", "pin", "rfid", "face", "face" }, logs.Select(l => l.VerificationMode));
            Assert.Equal(new[] { "check_in", "check_out", "auto", "check_in", "check_in", "check_in" }, logs.Select(l => l.PunchType));

            // A terminal with no log lines gives an empty list, not null, and no error.
            Assert.Empty(ConnectTo(Network).PullAttendanceLogs(out error));
            Assert.Null(error);
        }

        [Fact]
        public void RegisterSdkDlls_ReportsAMissingScript()
        {
            // The build copies the scripts beside the tests; they are moved aside for this test.
            string scripts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dlls");
            // The dlls folder is moved to a unique name so that the script cannot be found, and it
            // is moved back in finally even when an assertion fails; passing true asks for the
            // 64-bit script, whose name the error must contain.
            string aside = scripts + "-aside-" + Guid.NewGuid().ToString("N");
            if (Directory.Exists(scripts)) Directory.Move(scripts, aside);
            try
            {
                string error;
                Assert.False(ZkDeviceClient.RegisterSdkDlls(true, out error));
                Assert.StartsWith("Registration script not found: ", error);
                Assert.Contains("64bit.bat", error);
            }
            finally
            {
                if (Directory.Exists(aside)) Directory.Move(aside, scripts);
            }
        }
    }
}
