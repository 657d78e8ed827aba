/*
 * Declares the dispatch-only COM interface that .NET code uses to call a device control object;
 * each call is routed by its DispId rather than by a vtable slot. Every argument is a plain int, a
 * BSTR string or a VARIANT-wrapped object. Most members report success through a bool return and
 * hand results back by writing into ref parameters. Many members take a machine number first,
 * while the _EXT members other than Open_EXT take none. GetLastError and GetLastError_EXT return
 * an error code, one through a ref int and one as the return value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BioTimeCLib
{
	/// <summary>
	/// ComImport means the runtime builds a wrapper around an existing COM object instead of a .NET
	/// implementation, so the Guid must equal the dispinterface ID in the type library or casting
	/// the object to this interface fails. InterfaceIsIDispatch sends each call through
	/// IDispatch::Invoke with its DispId, so the order of members here does not matter but every
	/// DispId must match the type library. FHidden keeps the interface out of type browsers.
	/// </summary>
	[ComImport, GuidAttribute("507800a4-c816-4182-8dc1-44eebdcc8620"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _DBioTime8
	{
		/// <summary>
		/// UnmanagedType.Struct on an object marshals dwEnrollData as a VARIANT; because it is
		/// passed by ref, the callee may replace it with a different object, so read the variable
		/// again after the call. Privilege and password are also written back through their ref
		/// ints.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, ref int dwMachinePrivilege, [MarshalAs(UnmanagedType.Struct)] ref object dwEnrollData, ref int dwPassWord);

		/// <summary>
		/// The enroll data is passed by ref here too, although this member writes to the device, so
		/// the caller's variable may still come back changed.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege, [MarshalAs(UnmanagedType.Struct)] ref object dwEnrollData, int dwPassWord);

		[DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);

		/// <summary>
		/// Takes only a machine number and returns bool; the records come through GetSuperLogData,
		/// which has the same DispId neighbourhood and a fuller signature.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ReadSuperLogData(int dwMachineNumber);

		/// <summary>
		/// One call returns a single record spread over twelve ref ints; the timestamp is split
		/// into year, month, day, hour and minute with no seconds field.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetSuperLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwSEnrollNumber, ref int dwSMachineNumber, ref int dwGEnrollNumber, ref int dwGMachineNumber, ref int dwManipulation, ref int dwBackupNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);

		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ReadGeneralLogData(int dwMachineNumber);

		/// <summary>
		/// Same shape as GetSuperLogData but with a verify mode in place of the manipulation and
		/// backup fields, and with nine output ints.
		/// </summary>
		[DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetGeneralLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwVerifyMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);

		[DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ReadAllSLogData(int dwMachineNumber);

		/// <summary>
		/// The signature matches GetSuperLogData exactly, so the same local variables can be reused
		/// for both.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetAllSLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwSEnrollNumber, ref int dwSMachineNumber, ref int dwGEnrollNumber, ref int dwGMachineNumber, ref int dwManipulation, ref int dwBackupNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);

		[DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ReadAllGLogData(int dwMachineNumber);

		/// <summary>
		/// The signature matches GetGeneralLogData exactly.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetAllGLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwVerifyMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute);

		/// <summary>
		/// dwStatus selects which value is read; the result arrives in the single ref int, so one
		/// call returns one number.
		/// </summary>
		[DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue);

		[DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue);

		/// <summary>
		/// Unlike GetDeviceLongInfo's setter, the value goes by value here, so only one int crosses
		/// the boundary.
		/// </summary>
		[DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue);

		/// <summary>
		/// bFlag is an int, not a bool, so it is marshalled as a 4-byte integer as written.
		/// </summary>
		[DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EnableDevice(int dwMachineNumber, int bFlag);

		[DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EnableUser(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int bFlag);

		/// <summary>
		/// No time fields are passed, so the time written to the device is not chosen by this
		/// call's arguments.
		/// </summary>
		[DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetDeviceTime(int dwMachineNumber);

		/// <summary>
		/// The date comes back split into separate ints, including a day of week.
		/// </summary>
		[DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwDayOfWeek);

		/// <summary>
		/// The only member here besides Disconnect, Close_EXT, StopEventCapture_EXT and AboutBox
		/// that takes no arguments at all.
		/// </summary>
		[DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PowerOnAllDevice();

		[DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PowerOffDevice(int dwMachineNumber);

		[DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ModifyPrivilege(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege);

		[DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ReadAllUserID(int dwMachineNumber);

		/// <summary>
		/// Each call fills five ref ints for one user, including an enable flag.
		/// </summary>
		[DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetAllUserID(int dwMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwBackupNumber, ref int dwMachinePrivilege, ref int dwEnable);

		/// <summary>
		/// A ref BSTR lets the callee allocate and return a new string, which the marshaller
		/// converts to a .NET string and assigns to the variable.
		/// </summary>
		[DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetSerialNumber(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszSerialNumber);

		[DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ClearKeeperData(int dwMachineNumber);

		[DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetLastError(ref int dwErrorCode);

		/// <summary>
		/// Returns the number directly as an int instead of a bool plus a ref value.
		/// </summary>
		[DispId(28), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetBackupNumber(int dwMachineNumber);

		[DispId(29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetProductCode(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszProductCode);

		[DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EmptyEnrollData(int dwMachineNumber);

		[DispId(31), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EmptyGeneralLogData(int dwMachineNumber);

		[DispId(32), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EmptySuperLogData(int dwMachineNumber);

		/// <summary>
		/// The user name travels as a VARIANT; GetUserName1 with DispId 72 offers the same data as
		/// a BSTR.
		/// </summary>
		[DispId(33), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetUserName(int DeviceKind, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, [MarshalAs(UnmanagedType.Struct)] ref object lpszUserName);

		[DispId(34), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetUserName(int DeviceKind, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, [MarshalAs(UnmanagedType.Struct)] ref object lpszUserName);

		[DispId(35), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetCompanyName(int dwMachineNumber, [MarshalAs(UnmanagedType.Struct)] ref object dwCompanyName);

		/// <summary>
		/// vKind is an extra selector that GetCompanyName does not take.
		/// </summary>
		[DispId(36), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetCompanyName(int dwMachineNumber, int vKind, [MarshalAs(UnmanagedType.Struct)] ref object dwCompanyName);

		[DispId(37), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetDoorStatus(int dwMachineNumber, ref int dwValue);

		[DispId(38), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetDoorStatus(int dwMachineNumber, int dwValue);

		[DispId(39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetBellTime(int dwMachineNumber, ref int dwValue, ref int dwBellInfo);

		/// <summary>
		/// dwBellInfo is ref even in this setter, so it may be written back.
		/// </summary>
		[DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetBellTime(int dwMachineNumber, int dwValue, ref int dwBellInfo);

		[DispId(41), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ConnectSerial(int dwMachineNumber, int dwCommPort, int dwBaudRate);

		/// <summary>
		/// The IP address is passed as a ref BSTR, while the port and password are plain ints.
		/// </summary>
		[DispId(42), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ConnectTcpip(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszIPAddress, int dwPortNumber, int dwPassWord);

		/// <summary>
		/// Returns nothing, so the caller has no result to check.
		/// </summary>
		[DispId(43), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Disconnect();

		/// <summary>
		/// Takes the machine number, communication mode and password that the later _EXT members
		/// leave out; the two trailing ints are passed as is.
		/// </summary>
		[DispId(44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Open_EXT(int dwMachineNumber, int dwCommMode, int dwPassWord, int lParam1, int lParam2);

		[DispId(45), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Close_EXT();

		/// <summary>
		/// Returns an int rather than a bool; GetAllUserID_EXT then fills data through a ref int.
		/// </summary>
		[DispId(46), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ReadAllUserID_EXT();

		[DispId(47), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetUserInfo_EXT(int dwUserID, int dwInfo, ref int pData);

		[DispId(48), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetUserInfo_EXT(int dwUserID, int dwInfo, ref int pData);

		/// <summary>
		/// dwLogType selects the log; the count and a read position come back through ref ints.
		/// </summary>
		[DispId(49), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetLogCount_EXT(int dwLogType, ref int dwCount, ref int dwReadPos);

		/// <summary>
		/// Takes a start position and a count, plus dwMarkReadPos, and returns an int while data is
		/// written through pData.
		/// </summary>
		[DispId(50), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetSuperLog_EXT(int dwStartPos, int dwCount, int dwMarkReadPos, ref int pData);

		[DispId(51), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetGeneralLog_EXT(int dwStartPos, int dwCount, int dwMarkReadPos, ref int pData);

		[DispId(52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetDeviceStatus_EXT(int dwStatus, ref int pData);

		[DispId(53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetDeviceInfo_EXT(int dwInfo, ref int pData);

		[DispId(54), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetDeviceInfo_EXT(int dwInfo, ref int pData);

		[DispId(55), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EnableDevice_EXT(int bEnable);

		[DispId(56), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PowerControl_EXT(int dwPowerAction);

		[DispId(57), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EmptyData_EXT(int dwDataKind);

		/// <summary>
		/// The data goes through a ref int together with an explicit size nSize.
		/// </summary>
		[DispId(58), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool UpgradeFirmware_EXT(ref int pData, int nSize);

		[DispId(59), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetLastError_EXT();

		[DispId(60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetAllUserID_EXT(ref int pAllIDInfo);

		/// <summary>
		/// The file name goes as a BSTR by value, so the callee cannot replace it, and the result
		/// is an int.
		/// </summary>
		[DispId(61), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetDataFile_EXT(int dwfiletype, [MarshalAs(UnmanagedType.BStr)] string pfilename, ref int pData, int nSize);

		/// <summary>
		/// Mirrors GetDataFile_EXT but returns bool.
		/// </summary>
		[DispId(62), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetDataFile_EXT(int dwfiletype, [MarshalAs(UnmanagedType.BStr)] string pfilename, ref int pData, int nSize);

		[DispId(63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetPhotoList_EXT(int dwStartPos, int dwCount, ref int pData);

		/// <summary>
		/// srcIP is declared as an int, not a string.
		/// </summary>
		[DispId(64), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool StartEventCapture_EXT(int srcIP);

		[DispId(65), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void StopEventCapture_EXT();

		[DispId(66), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SearchSerialBaudrate_EXT(int dwPortNumber, int dwMachineNumber, int dwPassWord);

		/// <summary>
		/// Both getter and setter pass dwValue by ref, unlike GetDeviceInfo and SetDeviceInfo.
		/// </summary>
		[DispId(67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetDeviceLongInfo(int dwMachineNumber, int dwInfo, ref int dwValue);

		[DispId(68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetDeviceLongInfo(int dwMachineNumber, int dwInfo, ref int dwValue);

		[DispId(69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ModifyDuressFP(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, int dwDuressSetting);

		/// <summary>
		/// Variant of GetEnrollData without dwEMachineNumber that takes the enroll data as a ref
		/// int instead of a VARIANT.
		/// </summary>
		[DispId(70), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetEnrollData1(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, ref int dwMachinePrivilege, ref int dwEnrollData, ref int dwPassWord);

		[DispId(71), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetEnrollData1(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, ref int dwEnrollData, int dwPassWord);

		/// <summary>
		/// The members from DispId 72 to 75 repeat the name members with BSTR strings in place of
		/// VARIANTs, which saves wrapping values in objects.
		/// </summary>
		[DispId(72), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetUserName1(int dwMachineNumber, int dwEnrollNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszUserName);

		[DispId(73), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetUserName1(int dwMachineNumber, int dwEnrollNumber, [MarshalAs(UnmanagedType.BStr)] ref string lpszUserName);

		[DispId(74), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetCompanyName1(int dwMachineNumber, [MarshalAs(UnmanagedType.BStr)] ref string dwCompanyName);

		[DispId(75), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetCompanyName1(int dwMachineNumber, int vKind, [MarshalAs(UnmanagedType.BStr)] ref string dwCompanyName);

		/// <summary>
		/// DispId -552 is the standard ActiveX DISPID_ABOUTBOX, which containers use to show the
		/// control's about dialog.
		/// </summary>
		[DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}
