/*
 * Declares the control's outgoing dispatch event interface and a matching delegate, so an event
 * sink receives OnReceiveEvent as three ints.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BioTimeCLib
{
	[ComImport, Guid("04182a9c-4e65-496f-a99e-02f109782ad8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DBioTime8Events
	{
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnReceiveEvent(int M_No, int evType, int evData);
	}
	/// <summary>
	/// ComVisible(false) keeps the delegate type out of COM exports.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DBioTime8Events_OnReceiveEventEventHandler(int M_No, int evType, int evData);
}
