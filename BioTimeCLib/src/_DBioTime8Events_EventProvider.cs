using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace BioTimeCLib
{
	/// <summary>
	/// Created by the runtime with the control's COM object. One sink is advised on the control's
	/// _DBioTime8Events connection point when the first delegate is added, and unadvised when the
	/// last one is removed or the provider is disposed.
	/// </summary>
	internal sealed class _DBioTime8Events_EventProvider : _DBioTime8Events_Event, IDisposable
	{
		private readonly IConnectionPointContainer _container;
		private IConnectionPoint _connectionPoint;
		private _DBioTime8Events_SinkHelper _sink;
		private int _cookie;

		public _DBioTime8Events_EventProvider(object source)
		{
			_container = (IConnectionPointContainer)source;
		}

		public event _DBioTime8Events_OnReceiveEventEventHandler OnReceiveEvent
		{
			add
			{
				lock (this)
				{
					if (_sink == null)
					{
						Guid iid = typeof(_DBioTime8Events).GUID;
						_container.FindConnectionPoint(ref iid, out _connectionPoint);
						var sink = new _DBioTime8Events_SinkHelper();
						_connectionPoint.Advise(sink, out _cookie);
						_sink = sink;
					}
					_sink.OnReceiveEventDelegate += value;
				}
			}
			remove
			{
				lock (this)
				{
					if (_sink == null) return;
					_sink.OnReceiveEventDelegate -= value;
					// The last delegate is gone, so the control stops calling this sink.
					if (_sink.OnReceiveEventDelegate == null) Unadvise();
				}
			}
		}

		public void Dispose()
		{
			lock (this)
			{
				if (_sink != null) Unadvise();
			}
		}

		private void Unadvise()
		{
			try
			{
				_connectionPoint.Unadvise(_cookie);
			}
			finally
			{
				Marshal.ReleaseComObject(_connectionPoint);
				_connectionPoint = null;
				_sink = null;
				_cookie = 0;
			}
		}
	}

	/// <summary>
	/// The object the control calls through _DBioTime8Events. Each call is handed on to the
	/// delegates that callers added.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DBioTime8Events_SinkHelper : _DBioTime8Events
	{
		public _DBioTime8Events_OnReceiveEventEventHandler OnReceiveEventDelegate;

		public void OnReceiveEvent(int M_No, int evType, int evData)
		{
			OnReceiveEventDelegate?.Invoke(M_No, evType, evData);
		}
	}
}
