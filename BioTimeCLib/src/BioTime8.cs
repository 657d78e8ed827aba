using System.Runtime.InteropServices;

namespace BioTimeCLib
{
	/// <summary>
	/// The coclass interface: it carries the GUID of _DBioTime8, and CoClass makes
	/// `new BioTime8()` create a BioTime8Class, so callers reach the control's methods and its
	/// events through this one type.
	/// </summary>
	[ComImport, Guid("507800a4-c816-4182-8dc1-44eebdcc8620"), CoClass(typeof(BioTime8Class))]
	public interface BioTime8 : _DBioTime8, _DBioTime8Events_Event
	{
	}
}
