/*
 * Wraps the zkemkeeper COM SDK to read from and configure one biometric terminal over TCP/IP. It
 * also defines the plain records that carry the terminal's users, punch logs, network settings and
 * hardware details. A ZkDeviceClient creates its COM object lazily in TryInitialize and opens a
 * session in Connect. Every device call after that checks IsConnected first and, when there is no
 * session, returns empty results or false with an error message. The user and log reads disable
 * the device for the duration and re-enable it in a finally block, and many SDK failures become
 * empty strings, skipped records or error text rather than exceptions. The static RegisterSdkDlls
 * runs a registration script so the COM object can be created at all.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace LanbeLio
{
    /// <summary>
    /// Per-user summary built by PullEnrolledUsers and serialized field by field in PushSyncBundle.
    /// When filled by PullEnrolledUsers, Privilege holds one of "User", "Admin" or "Super Admin".
    /// </summary>
    public class HardwareUserRecord
    {
        public string BiometricId { get; set; }
        public string Name { get; set; }
        public string CardNumber { get; set; }
        public int FingerprintCount { get; set; }
        public bool HasFace { get; set; }
        public bool HasCard { get; set; }
        public bool HasPassword { get; set; }
        public string Privilege { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Joins the enabled modes in a fixed order. For example, 2 fingerprints plus a card gives
        /// "Fingerprint (2), RFID Card". With no mode set it still returns "Fingerprint" rather
        /// than an empty string.
        /// </summary>
        public string AuthModesSummary
        {
            get
            {
                var modes = new List<string>();
                if (FingerprintCount > 0) modes.Add("Fingerprint (" + FingerprintCount + ")");
                if (HasFace) modes.Add("Face");
                if (HasCard) modes.Add("RFID Card");
                if (HasPassword) modes.Add("PIN");
                return modes.Count > 0 ? string.Join(", ", modes.ToArray()) : "Fingerprint";
            }
        }
    }

    /// <summary>
    /// One punch as produced by PullAttendanceLogs. VerificationMode and PunchType hold the
    /// lowercase labels chosen there.
    /// </summary>
    public class AttendanceLogRecord
    {
        public string EmployeeCode { get; set; }
        public DateTime PunchTime { get; set; }
        public string VerificationMode { get; set; }
        public string PunchType { get; set; }
    }

    /// <summary>
    /// Every value, including ports and the DHCP flag, is the raw string the device returns for its
    /// option, and nothing here parses or validates it. An instance filled while disconnected
    /// leaves every property null.
    /// </summary>
    public class DeviceCommSettings
    {
        public string SerialNumber { get; set; }
        public string IpAddress { get; set; }
        public string NetMask { get; set; }
        public string Gateway { get; set; }
        public string Dns { get; set; }
        public string Dhcp { get; set; }
        public string TcpPort { get; set; }
        public string AdmsUrl { get; set; }
        public string AdmsPort { get; set; }
        public string EnableProxy { get; set; }
        public string ProxyIp { get; set; }
        public string ProxyPort { get; set; }
    }

    /// <summary>
    /// Holds raw strings read by ReadHardwareInfo. The two Options properties hold the device's
    /// PushTableDesc and suffixDesc option text unparsed.
    /// </summary>
    public class DeviceHardwareInfo
    {
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public string MacAddress { get; set; }
        public string PushTableOptions { get; set; }
        public string SuffixDescOptions { get; set; }
    }

    /// <summary>
    /// Holds one COM object and tracks at most one open session through IsConnected. ConnectedIp
    /// and ConnectedPort keep the last successful target after the session ends.
    /// </summary>
    public class ZkDeviceClient
    {
        public bool IsConnected { get; private set; }
        public string ConnectedIp { get; private set; }
        public int ConnectedPort { get; private set; }

        /// <summary>
        /// Passed as the machine number to every SDK call made by this class.
        /// </summary>
        private const int MachineNumber = 1;
        /// <summary>
        /// Null until TryInitialize succeeds; after that, the same object is reused for every later
        /// connection rather than recreated.
        /// </summary>
        private zkemkeeper.CZKEMClass _zk;

        /// <summary>
        /// Ensures the ZKEM SDK COM object is created.
        /// </summary>
        public bool TryInitialize(out string error)
        {
            error = null;
            // Returns at once if the object already exists, so Connect can call this on every
            // attempt.
            if (_zk != null) return true;

            try
            {
                // Creating the object fails, for example, when the COM class is not registered on
                // the PC. The error message then asks the user to register the DLLs.
                _zk = new zkemkeeper.CZKEMClass();
                return true;
            }
            catch (Exception ex)
            {
                error = "Unable to initialize ZKEM SDK (zkemkeeper.dll). Please click 'Register DLLs' first.\n\nDetails: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Connects to a biometric device via TCP/IP.
        /// </summary>
        public bool Connect(string ipAddress, int port, out string error)
        {
            error = null;
            if (!TryInitialize(out error))
            {
                return false;
            }

            try
            {
                // Any open session is closed first so the COM object never holds two. If the new
                // attempt then fails, IsConnected stays false.
                if (IsConnected)
                {
                    _zk.Disconnect();
                    IsConnected = false;
                }

                bool result = _zk.Connect_Net(ipAddress.Trim(), port);
                if (!result)
                {
                    // Connect_Net reports failure by returning false, so the SDK's last error code
                    // is fetched to include in the message.
                    int lastError = 0;
                    _zk.GetLastError(ref lastError);
                    error = string.Format("Unable to connect to biometric device at {0}:{1} (SDK Error Code: {2}). Verify LAN IP, Port 4370, and cable.", ipAddress, port, lastError);
                    return false;
                }

                // State is set only after success, and it records the trimmed IP that the
                // connection used.
                IsConnected = true;
                ConnectedIp = ipAddress.Trim();
                ConnectedPort = port;
                return true;
            }
            catch (Exception ex)
            {
                error = "Connection exception: " + ex.Message;
                return false;
            }
        }

        public void Disconnect()
        {
            try
            {
                // Works even if the client never connected. SDK exceptions are ignored, and
                // IsConnected is cleared in finally regardless.
                if (_zk != null && IsConnected)
                {
                    _zk.Disconnect();
                }
            }
            catch
            {
            }
            finally
            {
                IsConnected = false;
            }
        }

        /// <summary>
        /// Reads a configuration parameter (SysOption) from the biometric device.
        /// </summary>
        public string GetSysOption(string optionName)
        {
            // Returns an empty string, not null, when disconnected, when the SDK call throws, or
            // when the call leaves the value null.
            if (!IsConnected || _zk == null) return string.Empty;

            string value = string.Empty;
            try
            {
                _zk.GetSysOption(MachineNumber, optionName, out value);
            }
            catch
            {
            }

            return value ?? string.Empty;
        }

        /// <summary>
        /// Modifies a configuration parameter (SysOption) on the biometric device.
        /// </summary>
        public bool SetSysOption(string optionName, string value, out string error)
        {
            error = null;
            if (!IsConnected || _zk == null)
            {
                error = "Device is not connected.";
                return false;
            }

            try
            {
                // A null value is sent as an empty string. On a false result, the SDK error code
                // is put into error.
                bool success = _zk.SetSysOption(MachineNumber, optionName, value ?? string.Empty);
                if (!success)
                {
                    int lastError = 0;
                    _zk.GetLastError(ref lastError);
                    error = string.Format("Failed to set '{0}' (Error Code: {1}).", optionName, lastError);
                }
                return success;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads complete TCP/IP communication parameters and proxy configuration.
        /// </summary>
        public DeviceCommSettings ReadCommSettings()
        {
            var settings = new DeviceCommSettings();
            // A disconnected caller gets an object with all properties null, not empty strings.
            if (!IsConnected || _zk == null) return settings;

            string sn = string.Empty;
            // A failed serial read is ignored and leaves an empty string.
            try { _zk.GetSerialNumber(MachineNumber, out sn); } catch { }
            settings.SerialNumber = sn ?? string.Empty;

            // Each value comes from GetSysOption, so an unreadable option shows up as an empty
            // string rather than stopping the rest of the read.
            settings.IpAddress    = GetSysOption("IPAddress");
            settings.NetMask      = GetSysOption("NetMask");
            settings.Gateway      = GetSysOption("GATEIPAddress");
            settings.Dns          = GetSysOption("DNS");
            settings.Dhcp         = GetSysOption("DHCP");
            settings.TcpPort      = GetSysOption("TCPPort");
            settings.AdmsUrl      = GetSysOption("ICLOCKSVRURL");
            settings.AdmsPort     = GetSysOption("IclockSvrPort");
            settings.EnableProxy  = GetSysOption("EnableProxyServer");
            settings.ProxyIp      = GetSysOption("ProxyServerIP");
            settings.ProxyPort    = GetSysOption("ProxyServerPort");

            return settings;
        }

        /// <summary>
        /// Writes TCP/IP communication settings to the biometric device.
        /// </summary>
        public bool UpdateCommSettings(string subnetMask, string gateway, string dns, string admsPort, string admsUrl, out string error)
        {
            // Writes only the non-blank arguments, trimmed, in this order: mask, gateway, DNS,
            // push port, push URL. The IP address and DHCP flag are never written here.
            error = null;
            if (!IsConnected || _zk == null)
            {
                error = "Please connect to the biometric device first.";
                return false;
            }

            try
            {
                // Stops at the first failed write and returns SetSysOption's message. Options
                // written before it stay changed on the device; for example, a rejected DNS value
                // leaves the new mask and gateway applied.
                if (!string.IsNullOrWhiteSpace(subnetMask) && !SetSysOption("NetMask", subnetMask.Trim(), out error)) return false;
                if (!string.IsNullOrWhiteSpace(gateway)    && !SetSysOption("GATEIPAddress", gateway.Trim(), out error)) return false;
                if (!string.IsNullOrWhiteSpace(dns)        && !SetSysOption("DNS", dns.Trim(), out error)) return false;
                if (!string.IsNullOrWhiteSpace(admsPort)   && !SetSysOption("IclockSvrPort", admsPort.Trim(), out error)) return false;
                if (!string.IsNullOrWhiteSpace(admsUrl)    && !SetSysOption("ICLOCKSVRURL", admsUrl.Trim(), out error)) return false;

                return true;
            }
            catch (Exception ex)
            {
                error = "Failed while updating device settings: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads hardware details of the biometric device (Serial, Firmware, MAC).
        /// </summary>
        public DeviceHardwareInfo ReadHardwareInfo()
        {
            var info = new DeviceHardwareInfo();
            // A disconnected caller gets an object with all properties null.
            if (!IsConnected || _zk == null) return info;

            string sn = string.Empty;
            string ver = string.Empty;
            string mac = string.Empty;

            // Each SDK read has its own try, so one failing call leaves only that field empty
            // while the others are still read.
            try { _zk.GetSerialNumber(MachineNumber, out sn); } catch { }
            try { _zk.GetFirmwareVersion(MachineNumber, ref ver); } catch { }
            try { _zk.GetDeviceMAC(MachineNumber, ref mac); } catch { }

            info.SerialNumber    = sn;
            info.FirmwareVersion = ver;
            info.MacAddress      = mac;
            info.PushTableOptions = GetSysOption("PushTableDesc");
            info.SuffixDescOptions = GetSysOption("suffixDesc");

            return info;
        }

        /// <summary>
        /// Retrieves current system date and time from the biometric device.
        /// </summary>
        public bool GetDeviceTime(out DateTime deviceTime, out string error)
        {
            // deviceTime is DateTime.MinValue on every false return.
            deviceTime = DateTime.MinValue;
            error = null;
            if (!IsConnected || _zk == null)
            {
                error = "Device is not connected.";
                return false;
            }

            int year = 0, month = 0, day = 0, hour = 0, min = 0, sec = 0;
            // This SDK call is not wrapped in a try, so an exception from it reaches the caller
            // instead of becoming an error message.
            bool success = _zk.GetDeviceTime(MachineNumber, ref year, ref month, ref day, ref hour, ref min, ref sec);
            if (!success)
            {
                error = "Unable to fetch device time.";
                return false;
            }

            try
            {
                // The DateTime constructor throws for out-of-range parts, such as month 0 or day
                // 31 in a 30-day month. The catch then reports the raw parts.
                deviceTime = new DateTime(year, month, day, hour, min, sec);
                return true;
            }
            catch
            {
                error = string.Format("Invalid device date/time returned ({0}-{1}-{2} {3}:{4}:{5}).", year, month, day, hour, min, sec);
                return false;
            }
        }

        /// <summary>
        /// Sets the date and time of the biometric device to the current computer time.
        /// </summary>
        public bool SyncDeviceTimeToPc(out string error)
        {
            error = null;
            if (!IsConnected || _zk == null)
            {
                error = "Device is not connected.";
                return false;
            }

            // No time value is passed to the SDK here. The call sits outside any try, so its
            // exceptions propagate to the caller.
            bool success = _zk.SetDeviceTime(MachineNumber);
            if (!success)
            {
                error = "Unable to update device time.";
            }
            return success;
        }

        /// <summary>
        /// Restarts the biometric device remotely.
        /// </summary>
        public bool RestartDevice(out string error)
        {
            error = null;
            if (!IsConnected || _zk == null)
            {
                error = "Device is not connected.";
                return false;
            }

            bool success = _zk.RestartDevice(MachineNumber);
            if (!success)
            {
                error = "Unable to restart device.";
            }
            else
            {
                // After a successful restart, IsConnected is cleared. ConnectedIp and
                // ConnectedPort keep the old target, and a new Connect is needed before further
                // device calls.
                IsConnected = false;
            }
            return success;
        }

        /// <summary>
        /// Fetches embedded users, their authentication templates, passwords, cards, and privileges.
        /// </summary>
        public List<HardwareUserRecord> PullEnrolledUsers(out string error)
        {
            error = null;
            var users = new List<HardwareUserRecord>();

            if (!IsConnected || _zk == null)
            {
                error = "Device is not connected.";
                return users;
            }

            try
            {
                // The device is disabled for the whole read and re-enabled in finally, which also
                // runs on exceptions. ReadAllUserID and ReadAllTemplate are called before the loop
                // that enumerates users and their templates.
                _zk.EnableDevice(MachineNumber, false);
                _zk.ReadAllUserID(MachineNumber);
                _zk.ReadAllTemplate(MachineNumber);

                string enrollNumber, name, password;
                int privilege;
                bool enabled;

                // Each SSR_GetAllUserInfo call yields one user, and the loop ends when it returns
                // false. Users with a blank enroll number are skipped.
                while (_zk.SSR_GetAllUserInfo(MachineNumber, out enrollNumber, out name, out password, out privilege, out enabled))
                {
                    if (string.IsNullOrWhiteSpace(enrollNumber)) continue;

                    string cardNumber = string.Empty;
                    // This card read names no user and comes right after the SSR_GetAllUserInfo
                    // call for the current record. A value of "0" is treated as no card.
                    try { _zk.GetStrCardNumber(out cardNumber); } catch { }
                    if (cardNumber == "0") cardNumber = string.Empty;

                    // Query fingerprint templates
                    int fingerprintCount = 0;
                    // Checks finger indexes 0 to 9 and counts those with a positive template
                    // length. An index that throws is skipped. For example, templates on fingers 0
                    // and 6 give a count of 2.
                    for (int fid = 0; fid < 10; fid++)
                    {
                        try
                        {
                            string template;
                            int len;
                            if (_zk.SSR_GetUserTmpStr(MachineNumber, enrollNumber, fid, out template, out len))
                            {
                                if (len > 0) fingerprintCount++;
                            }
                        }
                        catch { }
                    }

                    // Query face template
                    bool hasFace = false;
                    try
                    {
                        string faceTemplate = string.Empty;
                        int faceLen = 0;
                        // Only face slot 50 is queried, and hasFace is set when that slot returns
                        // a non-empty template.
                        if (_zk.GetUserFaceStr(MachineNumber, enrollNumber, 50, ref faceTemplate, ref faceLen))
                        {
                            if (faceLen > 0) hasFace = true;
                        }
                    }
                    catch { }

                    // Removes NUL characters and surrounding whitespace before the code decides
                    // whether a name, PIN or card is present.
                    string cleanName = (name ?? string.Empty).Replace("\0", "").Trim();
                    string cleanPassword = (password ?? string.Empty).Replace("\0", "").Trim();
                    string cleanCard = (cardNumber ?? string.Empty).Replace("\0", "").Trim();

                    // A blank name becomes "User " plus the ID, so ID 7 gives "User 7". A
                    // privilege of 3 or more maps to Super Admin, 1 or 2 to Admin, and 0 or below
                    // to User.
                    users.Add(new HardwareUserRecord
                    {
                        BiometricId = enrollNumber.Trim(),
                        Name = string.IsNullOrEmpty(cleanName) ? "User " + enrollNumber.Trim() : cleanName,
                        CardNumber = cleanCard,
                        FingerprintCount = fingerprintCount,
                        HasFace = hasFace,
                        HasCard = !string.IsNullOrEmpty(cleanCard),
                        HasPassword = !string.IsNullOrEmpty(cleanPassword),
                        Privilege = privilege >= 3 ? "Super Admin" : (privilege > 0 ? "Admin" : "User"),
                        Enabled = enabled
                    });
                }
            }
            catch (Exception ex)
            {
                // Users read before the failure are still returned along with this message.
                error = "Failed to pull enrolled users: " + ex.Message;
            }
            finally
            {
                try
                {
                    // Re-enabling is attempted even after a failure. Its own errors are swallowed
                    // so they cannot replace the first error.
                    _zk.EnableDevice(MachineNumber, true);
                }
                catch { }
            }

            return users;
        }

        /// <summary>
        /// Fetches complete attendance transaction history from the device's log buffer.
        /// </summary>
        public List<AttendanceLogRecord> PullAttendanceLogs(out string error)
        {
            error = null;
            var logs = new List<AttendanceLogRecord>();

            if (!IsConnected || _zk == null)
            {
                error = "Device is not connected.";
                return logs;
            }

            try
            {
                // As with users, the device is disabled during the read and re-enabled in finally.
                _zk.EnableDevice(MachineNumber, false);
                if (!_zk.ReadGeneralLogData(MachineNumber))
                {
                    // If the log buffer cannot be read, an empty list is returned with error still
                    // null; finally still re-enables the device.
                    return logs;
                }

                string enrollNumber;
                int verifyMode, inOutMode, year, month, day, hour, minute, second;
                // workCode is passed by ref, so it must be initialized. It is filled on each
                // iteration but not stored in the record.
                int workCode = 0;

                while (_zk.SSR_GetGeneralLogData(MachineNumber, out enrollNumber, out verifyMode, out inOutMode, out year, out month, out day, out hour, out minute, out second, ref workCode))
                {
                    // Records with a blank enroll number, or with date parts that do not form a
                    // valid DateTime, are skipped without any error.
                    if (string.IsNullOrWhiteSpace(enrollNumber)) continue;

                    DateTime punchTime;
                    try
                    {
                        punchTime = new DateTime(year, month, day, hour, minute, second);
                    }
                    catch { continue; }

                    // Any mode not matched below is labeled fingerprint. Modes 0 or 3 give pin, 2
                    // or 4 give rfid, and 15 or 25 give face, so mode 1, for example, stays
                    // fingerprint.
                    string verModeLabel = "fingerprint";
                    if (verifyMode == 0 || verifyMode == 3) verModeLabel = "pin";
                    else if (verifyMode == 2 || verifyMode == 4) verModeLabel = "rfid";
                    else if (verifyMode == 15 || verifyMode == 25) verModeLabel = "face";

                    string punchTypeLabel = "auto";
                    // In/out mode 0 maps to check_in, 1 to check_out, and any other value to auto.
                    if (inOutMode == 0) punchTypeLabel = "check_in";
                    else if (inOutMode == 1) punchTypeLabel = "check_out";

                    logs.Add(new AttendanceLogRecord
                    {
                        EmployeeCode = enrollNumber.Trim(),
                        PunchTime = punchTime,
                        VerificationMode = verModeLabel,
                        PunchType = punchTypeLabel
                    });
                }
            }
            catch (Exception ex)
            {
                // Logs collected before the exception are returned alongside this message.
                error = "Failed to pull attendance logs: " + ex.Message;
            }
            finally
            {
                try
                {
                    _zk.EnableDevice(MachineNumber, true);
                }
                catch { }
            }

            return logs;
        }

        /// <summary>
        /// Static, so it can run before any COM object exists. The script path comes from the 32-
        /// or 64-bit app setting, falls back to a file under dlls, and is resolved against the
        /// application's base directory.
        /// </summary>
        public static bool RegisterSdkDlls(bool is64Bit, out string error)
        {
            error = null;
            try
            {
                string batKey = is64Bit ? "64BitRegistrationBatFile" : "32BitRegistrationBatFile";
                string scriptFile = ConfigurationManager.AppSettings[batKey] ?? (is64Bit ? "dlls\\64bit.bat" : "dlls\\32bit.bat");
                string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, scriptFile);

                // A missing script is reported without starting any process.
                if (!File.Exists(fullPath))
                {
                    error = "Registration script not found: " + fullPath;
                    return false;
                }

                // The runas verb requires UseShellExecute and requests elevation. If the user
                // declines, Process.Start throws and the catch returns the manual instructions.
                var psi = new ProcessStartInfo
                {
                    FileName = fullPath,
                    WorkingDirectory = Path.GetDirectoryName(fullPath),
                    Verb = "runas",
                    UseShellExecute = true
                };

                using (var proc = Process.Start(psi))
                {
                    // Process.Start can return null under shell execution. Otherwise the call
                    // blocks until the script exits. Its exit code is not read, so true means the
                    // script was launched and finished.
                    if (proc != null) proc.WaitForExit();
                }

                return true;
            }
            catch (Exception ex)
            {
                error = "Unable to register DLLs automatically. Please run dlls\\64bit.bat or dlls\\32bit.bat as Administrator.\n\nDetails: " + ex.Message;
                return false;
            }
        }
    }
}
