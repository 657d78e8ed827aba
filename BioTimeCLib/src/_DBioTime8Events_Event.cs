using System.Runtime.InteropServices;

namespace BioTimeCLib
{
	/// <summary>
	/// The managed view of the control's event source. ComEventInterface tells the runtime to
	/// route add and remove on this interface to _DBioTime8Events_EventProvider, which connects
	/// to _DBioTime8Events.
	/// </summary>
	[ComVisible(false), ComEventInterface(typeof(_DBioTime8Events), typeof(_DBioTime8Events_EventProvider))]
	public interface _DBioTime8Events_Event
	{
		event _DBioTime8Events_OnReceiveEventEventHandler OnReceiveEvent;
	}
}
