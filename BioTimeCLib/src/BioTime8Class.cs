/*
 * Declares a managed class that stands for a registered COM ActiveX object, so every call here is
 * passed to that object and no managed code runs in between. Members are reached by dispatch ID,
 * and arguments cross in four ways: plain ints go in by value, ref ints go in and come back
 * possibly changed, strings cross as BSTRs, and object parameters cross as VARIANTs. Many calls
 * come in pairs, where a Read or Set call takes only numbers while a matching Get call returns its
 * fields through ref parameters. A second set of calls ends in _EXT and takes no leading
 * dwMachineNumber. OnReceiveEvent is the one path by which the object calls back into managed
 * code.
 */
namespace BioTimeCLib {
    /// <summary>
    /// The GUID is the COM class ID. Because the class is marked ComImport, `new BioTime8Class()`
    /// asks COM to create the registered object with this ID, so the value must match the
    /// registered component exactly or creation fails. The TypeLibType flags mark the class as
    /// creatable and as an ActiveX control. ClassInterfaceType.None means no class interface is
    /// generated, so calls reach the object only through the interfaces listed on the class.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C07E2399-C98D-4765-B330-ECFF265D98F8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("BioTimeCLib._DBioTime8Events\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BioTime8Class : _DBioTime8, BioTime8, _DBioTime8Events_Event {
        /// <summary>
        /// This attribute pair repeats on every member. InternalCall with the Runtime code type
        /// means the runtime supplies the body and forwards the call to the COM object. That is why
        /// each method is extern and no managed code can be added. PreserveSig hands back the
        /// member's own return value unchanged, so a failed call usually shows up as false or a
        /// returned number rather than an exception, and the caller has to test it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public extern virtual bool GetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, ref int dwMachinePrivilege, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object dwEnrollData, ref int dwPassWord);
        
        /// <summary>
        /// The parameter list matches GetEnrollData, but dwMachinePrivilege and dwPassWord go by
        /// value, so only dwEnrollData is passed by reference. It crosses as a VARIANT, and because
        /// it is ref, the caller's variable may hold a different object once the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public extern virtual bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object dwEnrollData, int dwPassWord);
        
        /// <summary>
        /// Takes the same four leading numbers that GetEnrollData and SetEnrollData use to pick a
        /// record. All of them go by value, so the bool is the only thing that comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public extern virtual bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);
        
        /// <summary>
        /// Takes only a number and returns only a bool, so no record fields come back from this
        /// call. The fields of this kind are declared on GetSuperLogData as ref parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public extern virtual bool ReadSuperLogData(int dwMachineNumber);
        
        /// <summary>
        /// All twelve fields after dwMachineNumber are ref, so the object writes each of them and
        /// whatever the caller had put in them is sent in first. The timestamp stops at dwMinute,
        /// just as in GetGeneralLogData. Check the bool before reading the fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public extern virtual bool GetSuperLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwSEnrollNumber, ref int dwSMachineNumber, ref int dwGEnrollNumber, ref int dwGMachineNumber, ref int dwManipulation, ref int dwBackupNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);
        
        /// <summary>
        /// Has the same shape as ReadSuperLogData: a number goes in and a bool comes out. Only the
        /// dispatch ID sends it to a different member of the object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public extern virtual bool ReadGeneralLogData(int dwMachineNumber);
        
        /// <summary>
        /// The timestamp comes back split into separate fields down to the minute, with no seconds
        /// field. Records from the same minute cannot be ordered by these fields alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public extern virtual bool GetGeneralLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwVerifyMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);

        /// <summary>
        /// The signature is the same as ReadSuperLogData and ReadGeneralLogData, so the compiler
        /// cannot catch a mix-up between them. Only dispatch ID 9 tells them apart on the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public extern virtual bool ReadAllSLogData(int dwMachineNumber);
        
        /// <summary>
        /// The parameter list matches GetSuperLogData field for field and in the same order, so one
        /// set of local variables can receive either call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public extern virtual bool GetAllSLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwSEnrollNumber, ref int dwSMachineNumber, ref int dwGEnrollNumber, ref int dwGMachineNumber, ref int dwManipulation, ref int dwBackupNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);
        
        /// <summary>
        /// Has the same one-number, bool-returning shape as the other Read calls, and its dispatch
        /// ID is 11.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public extern virtual bool ReadAllGLogData(int dwMachineNumber);
        
        /// <summary>
        /// The fields match GetGeneralLogData in the same order, ending at dwMinute, so entries in
        /// the same minute also tie here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public extern virtual bool GetAllGLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwVerifyMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);
        
        /// <summary>
        /// dwStatus goes by value and chooses what to ask for, and the answer comes back as a
        /// single int in dwValue. Reading several values therefore takes one call per value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public extern virtual bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue);
        
        /// <summary>
        /// Has the same shape as GetDeviceStatus, with a selector by value and one int back through
        /// dwValue. The two differ only by dispatch ID, so the selector numbers of one say nothing
        /// about the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public extern virtual bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue);

        /// <summary>
        /// dwValue goes by value here, so nothing comes back through it. This differs from
        /// SetDeviceLongInfo and SetDeviceInfo_EXT, which pass their value by ref.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public extern virtual bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue);
        
        /// <summary>
        /// bFlag is an int, not a bool, so it crosses as a 32-bit integer and the caller chooses
        /// the exact number sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public extern virtual bool EnableDevice(int dwMachineNumber, int bFlag);
        
        /// <summary>
        /// Uses the same four leading numbers as DeleteEnrollData, plus an int flag. Like
        /// EnableDevice, the flag is a plain integer and is not converted from a managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public extern virtual bool EnableUser(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int bFlag);
        
        /// <summary>
        /// The only argument is dwMachineNumber, so the caller cannot pass a time value through
        /// this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public extern virtual bool SetDeviceTime(int dwMachineNumber);
        
        /// <summary>
        /// Returns the date and time split into ref ints down to the minute, plus dwDayOfWeek. No
        /// seconds field is declared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public extern virtual bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwDayOfWeek);
        
        /// <summary>
        /// Takes no arguments, so unlike PowerOffDevice it picks no machine number. The bool is its
        /// only result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public extern virtual bool PowerOnAllDevice();
        
        /// <summary>
        /// Takes a single machine number and returns only a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public extern virtual bool PowerOffDevice(int dwMachineNumber);
        
        /// <summary>
        /// The record is picked by the same four numbers used by the enroll calls, and the new
        /// privilege goes in by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public extern virtual bool ModifyPrivilege(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege);
        
        /// <summary>
        /// Has a one-number, bool-returning shape. The per-user fields are declared on
        /// GetAllUserID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public extern virtual bool ReadAllUserID(int dwMachineNumber);
        
        /// <summary>
        /// Five ref ints come back for each call, and dwEnable is one of them. As with the other
        /// ref outputs, the caller's starting values are sent in as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public extern virtual bool GetAllUserID(int dwMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwBackupNumber, ref int dwMachinePrivilege, ref int dwEnable);
        
        /// <summary>
        /// The string travels as a BSTR in both directions. A string the object returns is turned
        /// into a new managed string that replaces the caller's reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public extern virtual bool GetSerialNumber(int dwMachineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszSerialNumber);
        
        /// <summary>
        /// Takes one machine number and returns a bool, with nothing else coming back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public extern virtual bool ClearKeeperData(int dwMachineNumber);
        
        /// <summary>
        /// The error code comes back through dwErrorCode and the bool is a separate result.
        /// GetLastError_EXT instead returns its code as the int return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public extern virtual bool GetLastError(ref int dwErrorCode);
        
        /// <summary>
        /// Returns an int instead of a bool, so the value itself is the result and the signature
        /// carries no separate success flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public extern virtual int GetBackupNumber(int dwMachineNumber);
        
        /// <summary>
        /// Uses the same BSTR-by-ref pattern as GetSerialNumber, so the caller's string is sent in
        /// and may be replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public extern virtual bool GetProductCode(int dwMachineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszProductCode);
        
        /// <summary>
        /// Takes a single machine number and returns only a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public extern virtual bool EmptyEnrollData(int dwMachineNumber);
        
        /// <summary>
        /// Has the same shape as EmptyEnrollData, with its own dispatch ID of 31.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public extern virtual bool EmptyGeneralLogData(int dwMachineNumber);
        
        /// <summary>
        /// Has the same shape as EmptyGeneralLogData, with its own dispatch ID of 32.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public extern virtual bool EmptySuperLogData(int dwMachineNumber);
        
        /// <summary>
        /// lpszUserName is an object marshaled as a VARIANT, so the object may return any VARIANT
        /// type. Check its runtime type before casting it. DeviceKind comes before dwMachineNumber
        /// here, which is the opposite order to most members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public extern virtual bool GetUserName(int DeviceKind, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object lpszUserName);
        
        /// <summary>
        /// Takes the same arguments in the same order as GetUserName. The name still goes by ref as
        /// a VARIANT, so the caller's variable may be replaced after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public extern virtual bool SetUserName(int DeviceKind, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object lpszUserName);
        
        /// <summary>
        /// Returns the name as a VARIANT object, unlike GetCompanyName1, which uses a BSTR string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public extern virtual bool GetCompanyName(int dwMachineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object dwCompanyName);
        
        /// <summary>
        /// vKind goes by value between the number and the name. The name is a VARIANT passed by
        /// ref.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public extern virtual bool SetCompanyName(int dwMachineNumber, int vKind, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object dwCompanyName);
        
        /// <summary>
        /// The answer comes back as one int in dwValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public extern virtual bool GetDoorStatus(int dwMachineNumber, ref int dwValue);
        
        /// <summary>
        /// dwValue goes by value, so nothing comes back except the bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public extern virtual bool SetDoorStatus(int dwMachineNumber, int dwValue);
        
        /// <summary>
        /// Two ref ints come back, dwValue and dwBellInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public extern virtual bool GetBellTime(int dwMachineNumber, ref int dwValue, ref int dwBellInfo);
        
        /// <summary>
        /// dwBellInfo is still ref in this setter, so it is passed by reference and its value after
        /// the call may differ from what was sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public extern virtual bool SetBellTime(int dwMachineNumber, int dwValue, ref int dwBellInfo);
        
        /// <summary>
        /// Connection settings go in as plain ints for the port and baud rate, and the bool shows
        /// the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public extern virtual bool ConnectSerial(int dwMachineNumber, int dwCommPort, int dwBaudRate);
        
        /// <summary>
        /// The address is a ref BSTR, so the caller's string variable may be replaced when the call
        /// returns. The port and dwPassWord go by value as ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public extern virtual bool ConnectTcpip(int dwMachineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszIPAddress, int dwPortNumber, int dwPassWord);
        
        /// <summary>
        /// Returns void, so a failed disconnect gives no result to test in the signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        public extern virtual void Disconnect();
        
        /// <summary>
        /// Takes a comm mode and two generic int parameters in place of the typed ones used by
        /// ConnectSerial and ConnectTcpip. Their meaning is set by the object, not by this
        /// declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public extern virtual bool Open_EXT(int dwMachineNumber, int dwCommMode, int dwPassWord, int lParam1, int lParam2);

        /// <summary>
        /// Returns void and takes no arguments, the same as Disconnect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public extern virtual void Close_EXT();
        
        /// <summary>
        /// Takes no arguments and returns an int, where ReadAllUserID returns a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public extern virtual int ReadAllUserID_EXT();
        
        /// <summary>
        /// dwUserID and dwInfo go by value, and the result comes back through a single int passed
        /// by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public extern virtual bool GetUserInfo_EXT(int dwUserID, int dwInfo, ref int pData);
        
        /// <summary>
        /// Has the same shape as GetUserInfo_EXT. pData stays ref in this setter, so the data is
        /// handed over by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        public extern virtual bool SetUserInfo_EXT(int dwUserID, int dwInfo, ref int pData);
        
        /// <summary>
        /// dwLogType goes by value, and two ref ints come back: a count and a read position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public extern virtual bool GetLogCount_EXT(int dwLogType, ref int dwCount, ref int dwReadPos);
        
        /// <summary>
        /// Takes a start position, a count and a mark flag, and passes pData by reference. The int
        /// return value is the result, and pData carries the data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        public extern virtual int GetSuperLog_EXT(int dwStartPos, int dwCount, int dwMarkReadPos, ref int pData);
        
        /// <summary>
        /// Has the same parameter shape as GetSuperLog_EXT, so the same calling code can serve both
        /// log kinds. Only the dispatch ID differs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        public extern virtual int GetGeneralLog_EXT(int dwStartPos, int dwCount, int dwMarkReadPos, ref int pData);

        /// <summary>
        /// Takes no machine number, unlike GetDeviceStatus. The selector goes by value and the
        /// answer comes back through pData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        public extern virtual bool GetDeviceStatus_EXT(int dwStatus, ref int pData);
        
        /// <summary>
        /// The _EXT form of GetDeviceInfo. It drops dwMachineNumber and returns through pData
        /// instead of dwValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public extern virtual bool GetDeviceInfo_EXT(int dwInfo, ref int pData);

        /// <summary>
        /// The value goes by ref in this setter, unlike SetDeviceInfo, where dwValue goes by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public extern virtual bool SetDeviceInfo_EXT(int dwInfo, ref int pData);
        
        /// <summary>
        /// bEnable is an int, so it crosses as a raw 32-bit value rather than a managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public extern virtual bool EnableDevice_EXT(int bEnable);
        
        /// <summary>
        /// Takes one int action code and returns only a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public extern virtual bool PowerControl_EXT(int dwPowerAction);
        
        /// <summary>
        /// dwDataKind goes by value as an int and picks what the call empties, so one member covers
        /// several kinds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        public extern virtual bool EmptyData_EXT(int dwDataKind);
        
        /// <summary>
        /// pData goes by reference and nSize travels as a separate argument. The declaration itself
        /// gives pData no length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public extern virtual bool UpgradeFirmware_EXT(ref int pData, int nSize);

        /// <summary>
        /// Takes no arguments and returns the code as the int return value, with no bool to check
        /// first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        public extern virtual int GetLastError_EXT();
        
        /// <summary>
        /// Takes only pAllIDInfo by reference and returns an int, with no machine number argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        public extern virtual int GetAllUserID_EXT(ref int pAllIDInfo);
        
        /// <summary>
        /// pfilename is a BSTR passed by value, so it only goes in. Data comes back through pData
        /// by reference, nSize travels separately, and the int return value is the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        public extern virtual int GetDataFile_EXT(int dwfiletype, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pfilename, ref int pData, int nSize);
        
        /// <summary>
        /// Has the same parameters as GetDataFile_EXT, but returns a bool, so its result is only
        /// success or failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        public extern virtual bool SetDataFile_EXT(int dwfiletype, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pfilename, ref int pData, int nSize);
        
        /// <summary>
        /// Takes a start position and a count like the log _EXT calls, but has no mark flag. The
        /// int return value is the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        public extern virtual int GetPhotoList_EXT(int dwStartPos, int dwCount, ref int pData);
        
        /// <summary>
        /// srcIP is an int, not a string, so this call does not use the BSTR address form of
        /// ConnectTcpip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        public extern virtual bool StartEventCapture_EXT(int srcIP);
        
        /// <summary>
        /// Returns void and takes no arguments, the same as Close_EXT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        public extern virtual void StopEventCapture_EXT();
        
        /// <summary>
        /// Returns an int rather than a bool, so the found value itself is the result. The port,
        /// machine number and dwPassWord all go by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        public extern virtual int SearchSerialBaudrate_EXT(int dwPortNumber, int dwMachineNumber, int dwPassWord);
        
        /// <summary>
        /// Has the same shape as GetDeviceInfo, with a selector by value and one ref int back, but
        /// a separate dispatch ID of 67.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public extern virtual bool GetDeviceLongInfo(int dwMachineNumber, int dwInfo, ref int dwValue);
        
        /// <summary>
        /// dwValue stays ref in this setter, unlike SetDeviceInfo, so the value is passed by
        /// reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        public extern virtual bool SetDeviceLongInfo(int dwMachineNumber, int dwInfo, ref int dwValue);
        
        /// <summary>
        /// Drops dwEMachineNumber, unlike ModifyPrivilege, so the record is picked by
        /// dwEnrollNumber and dwBackupNumber alone. The setting goes by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        public extern virtual bool ModifyDuressFP(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, int dwDuressSetting);

        /// <summary>
        /// Drops dwEMachineNumber from GetEnrollData, and dwEnrollData is a ref int instead of a
        /// VARIANT object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        public extern virtual bool GetEnrollData1(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, ref int dwMachinePrivilege, ref int dwEnrollData, ref int dwPassWord);
        
        /// <summary>
        /// Has the same parameter list as GetEnrollData1, except that dwMachinePrivilege and
        /// dwPassWord go by value. dwEnrollData stays a ref int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        public extern virtual bool SetEnrollData1(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, ref int dwEnrollData, int dwPassWord);
        
        /// <summary>
        /// The BSTR form of GetUserName. It has no DeviceKind or dwEMachineNumber argument and
        /// returns a string directly, so no VARIANT type check is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        public extern virtual bool GetUserName1(int dwMachineNumber, int dwEnrollNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszUserName);
        
        /// <summary>
        /// The name goes by ref as a BSTR, so the caller's string may be replaced after the call,
        /// just as in SetUserName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        public extern virtual bool SetUserName1(int dwMachineNumber, int dwEnrollNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszUserName);
        
        /// <summary>
        /// The BSTR form of GetCompanyName, which returns a string instead of an object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        public extern virtual bool GetCompanyName1(int dwMachineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string dwCompanyName);
        
        /// <summary>
        /// Takes the same vKind selector as SetCompanyName, but the name crosses as a BSTR string
        /// rather than a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        public extern virtual bool SetCompanyName1(int dwMachineNumber, int vKind, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string dwCompanyName);
        
        /// <summary>
        /// Dispatch ID -552 is the standard ID reserved for the AboutBox method of ActiveX
        /// controls. The call takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public extern virtual void AboutBox();

        /// <summary>
        /// Raised by the control through _DBioTime8Events. The runtime hands each add and remove to
        /// _DBioTime8Events_EventProvider, named on _DBioTime8Events_Event.
        /// </summary>
        public virtual extern event _DBioTime8Events_OnReceiveEventEventHandler OnReceiveEvent;
    }
}
