// STAND-IN: replaces the ZKTeco zkemkeeper SDK (a COM class that needs Windows and a registered
// zkemkeeper.dll) and the biometric terminal behind it (a device, which is not rebuilt here).
// It holds only the members that LanbeLio's ZkDeviceClient calls, in the forms it calls them.
//
// A terminal is one text file named <ip>_<port>.txt in the folder that the environment variable
// ZKEM_TERMINALS names. Lines are key=value; '#' starts a comment. The keys clock, user,
// fingerprint, face and log are the terminal's data, every other key is one of its options (an
// option the file does not hold is refused when written, as firmware without it refuses it):
//   clock=<seconds the terminal clock runs ahead of the PC clock, negative when behind>
//   user=<id>|<name>|<password>|<privilege>|<enabled 1/0>|<card number>
//   fingerprint=<user id>|<finger index>|<template>
//   face=<user id>|<template>
//   log=<user id>|<verify mode>|<in/out mode>|<year>|<month>|<day>|<hour>|<minute>|<second>|<work code>
// The file is read when its terminal is first connected. Later changes (options, clock) stay in
// memory for the rest of the process, as a terminal keeps them, and are never written back.
using System;
using System.Collections.Generic;
using System.IO;

namespace zkemkeeper
{
    public class CZKEMClass
    {
        /// <summary>No terminal file answers at the address given to Connect_Net.</summary>
        private const int ErrorNoTerminal = -1;
        /// <summary>A call was made while no terminal is connected.</summary>
        private const int ErrorNotConnected = -2;
        /// <summary>The terminal has no such option, or no data of the kind asked for.</summary>
        private const int ErrorNoData = -3;

        private class Terminal
        {
            public readonly Dictionary<string, string> Options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public double ClockOffsetSeconds;
            public readonly List<string[]> Users = new List<string[]>();
            public readonly List<string[]> Fingerprints = new List<string[]>();
            public readonly List<string[]> Faces = new List<string[]>();
            public readonly List<string[]> Logs = new List<string[]>();
        }

        // Terminals are kept by file path, so each keeps its state across connections.
        private static readonly Dictionary<string, Terminal> Terminals = new Dictionary<string, Terminal>(StringComparer.OrdinalIgnoreCase);

        private Terminal _terminal;
        private int _lastError;
        private int _userCursor = int.MaxValue;
        private int _logCursor = int.MaxValue;
        private string[] _currentUser;

        public bool Connect_Net(string IPAdd, int Port)
        {
            _terminal = null;
            string folder = Environment.GetEnvironmentVariable("ZKEM_TERMINALS");
            string path = string.IsNullOrEmpty(folder) ? null : Path.GetFullPath(Path.Combine(folder, IPAdd + "_" + Port + ".txt"));
            lock (Terminals)
            {
                Terminal terminal;
                if (path == null || (!Terminals.TryGetValue(path, out terminal) && !File.Exists(path))) return Fail(ErrorNoTerminal);
                if (terminal == null) Terminals[path] = terminal = Load(path);
                _terminal = terminal;
            }
            _lastError = 0;
            return true;
        }

        public void Disconnect()
        {
            _terminal = null;
        }

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = _lastError;
            return true;
        }

        public bool GetSysOption(int dwMachineNumber, string option, out string value)
        {
            value = string.Empty;
            if (_terminal == null) return Fail(ErrorNotConnected);
            if (!_terminal.Options.TryGetValue(option, out value))
            {
                value = string.Empty;
                return Fail(ErrorNoData);
            }
            return true;
        }

        public bool SetSysOption(int dwMachineNumber, string option, string value)
        {
            if (_terminal == null) return Fail(ErrorNotConnected);
            if (!_terminal.Options.ContainsKey(option)) return Fail(ErrorNoData);
            _terminal.Options[option] = value;
            return true;
        }

        public bool GetSerialNumber(int dwMachineNumber, out string sdwSerialNumber)
        {
            return GetSysOption(dwMachineNumber, "~SerialNumber", out sdwSerialNumber);
        }

        public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion)
        {
            return GetSysOption(dwMachineNumber, "FirmwareVersion", out strVersion);
        }

        public bool GetDeviceMAC(int dwMachineNumber, ref string sMAC)
        {
            return GetSysOption(dwMachineNumber, "MAC", out sMAC);
        }

        public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            if (_terminal == null) return Fail(ErrorNotConnected);
            DateTime now = DateTime.Now.AddSeconds(_terminal.ClockOffsetSeconds);
            dwYear = now.Year; dwMonth = now.Month; dwDay = now.Day;
            dwHour = now.Hour; dwMinute = now.Minute; dwSecond = now.Second;
            return true;
        }

        /// <summary>Sets the terminal clock to the PC clock.</summary>
        public bool SetDeviceTime(int dwMachineNumber)
        {
            if (_terminal == null) return Fail(ErrorNotConnected);
            _terminal.ClockOffsetSeconds = 0;
            return true;
        }

        /// <summary>The terminal reboots, which drops the connection.</summary>
        public bool RestartDevice(int dwMachineNumber)
        {
            if (_terminal == null) return Fail(ErrorNotConnected);
            _terminal = null;
            return true;
        }

        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            return _terminal != null || Fail(ErrorNotConnected);
        }

        /// <summary>Starts the walk over the terminal's users for SSR_GetAllUserInfo.</summary>
        public bool ReadAllUserID(int dwMachineNumber)
        {
            if (_terminal == null) return Fail(ErrorNotConnected);
            _userCursor = 0;
            _currentUser = null;
            return true;
        }

        public bool ReadAllTemplate(int dwMachineNumber)
        {
            return _terminal != null || Fail(ErrorNotConnected);
        }

        /// <summary>Returns the next user of the walk, false at its end.</summary>
        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            dwEnrollNumber = Name = Password = string.Empty;
            Privilege = 0;
            Enabled = false;
            if (_terminal == null) return Fail(ErrorNotConnected);
            if (_userCursor >= _terminal.Users.Count)
            {
                _currentUser = null;
                return Fail(ErrorNoData);
            }

            _currentUser = _terminal.Users[_userCursor++];
            dwEnrollNumber = Field(_currentUser, 0);
            Name = Field(_currentUser, 1);
            Password = Field(_currentUser, 2);
            int.TryParse(Field(_currentUser, 3), out Privilege);
            Enabled = Field(_currentUser, 4) == "1" || Field(_currentUser, 4).Equals("true", StringComparison.OrdinalIgnoreCase);
            return true;
        }

        /// <summary>The card number of the user that SSR_GetAllUserInfo returned last.</summary>
        public bool GetStrCardNumber(out string ACardNumber)
        {
            ACardNumber = string.Empty;
            if (_terminal == null) return Fail(ErrorNotConnected);
            if (_currentUser == null) return Fail(ErrorNoData);
            ACardNumber = Field(_currentUser, 5);
            return true;
        }

        public bool SSR_GetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out string TmpData, out int TmpLength)
        {
            TmpData = string.Empty;
            TmpLength = 0;
            if (_terminal == null) return Fail(ErrorNotConnected);
            foreach (string[] fp in _terminal.Fingerprints)
            {
                if (Field(fp, 0) == dwEnrollNumber && Field(fp, 1) == dwFingerIndex.ToString())
                {
                    TmpData = Field(fp, 2);
                    TmpLength = TmpData.Length;
                    return true;
                }
            }
            return Fail(ErrorNoData);
        }

        public bool GetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref string TmpData, ref int TmpLength)
        {
            if (_terminal == null) return Fail(ErrorNotConnected);
            foreach (string[] face in _terminal.Faces)
            {
                if (Field(face, 0) == dwEnrollNumber)
                {
                    TmpData = Field(face, 1);
                    TmpLength = TmpData.Length;
                    return true;
                }
            }
            return Fail(ErrorNoData);
        }

        /// <summary>Starts the walk over the attendance records; false where there are none.</summary>
        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            if (_terminal == null) return Fail(ErrorNotConnected);
            if (_terminal.Logs.Count == 0) return Fail(ErrorNoData);
            _logCursor = 0;
            return true;
        }

        /// <summary>Returns the next attendance record of the walk, false at its end.</summary>
        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = string.Empty;
            dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            if (_terminal == null) return Fail(ErrorNotConnected);
            if (_logCursor >= _terminal.Logs.Count) return Fail(ErrorNoData);

            string[] log = _terminal.Logs[_logCursor++];
            dwEnrollNumber = Field(log, 0);
            int.TryParse(Field(log, 1), out dwVerifyMode);
            int.TryParse(Field(log, 2), out dwInOutMode);
            int.TryParse(Field(log, 3), out dwYear);
            int.TryParse(Field(log, 4), out dwMonth);
            int.TryParse(Field(log, 5), out dwDay);
            int.TryParse(Field(log, 6), out dwHour);
            int.TryParse(Field(log, 7), out dwMinute);
            int.TryParse(Field(log, 8), out dwSecond);
            int.TryParse(Field(log, 9), out dwWorkCode);
            return true;
        }

        private bool Fail(int errorCode)
        {
            _lastError = errorCode;
            return false;
        }

        private static string Field(string[] fields, int index)
        {
            return index < fields.Length ? fields[index] : string.Empty;
        }

        private static Terminal Load(string path)
        {
            var terminal = new Terminal();
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.TrimStart();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line[0] == '#' || eq < 0) continue;

                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1);
                switch (key)
                {
                    case "clock": double.TryParse(value, out terminal.ClockOffsetSeconds); break;
                    case "user": terminal.Users.Add(value.Split('|')); break;
                    case "fingerprint": terminal.Fingerprints.Add(value.Split('|')); break;
                    case "face": terminal.Faces.Add(value.Split('|')); break;
                    case "log": terminal.Logs.Add(value.Split('|')); break;
                    default: terminal.Options[key] = value.Trim(); break;
                }
            }
            return terminal;
        }
    }
}
