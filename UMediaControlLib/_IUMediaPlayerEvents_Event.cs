using System;
using System.Runtime.InteropServices;

namespace UMediaControlLib
{
	public delegate void _IUMediaPlayerEvents_OnStopEventHandler();

	public delegate void _IUMediaPlayerEvents_OnPauseEventHandler(short bBuffering);

	public delegate void _IUMediaPlayerEvents_OnStartEventHandler();

	public delegate void _IUMediaPlayerEvents_OnResizeEventHandler(short nWidth, short nHeight);

	/// <summary>
	/// The component's events as .NET events. The attribute hands _IUMediaPlayerEvents_EventProvider
	/// to the runtime, which creates it when a caller first subscribes to an event of the component.
	/// </summary>
	[ComEventInterface(typeof(_IUMediaPlayerEvents), typeof(_IUMediaPlayerEvents_EventProvider))]
	[ComVisible(false)]
	public interface _IUMediaPlayerEvents_Event
	{
		event _IUMediaPlayerEvents_OnStopEventHandler OnStop;
		event _IUMediaPlayerEvents_OnPauseEventHandler OnPause;
		event _IUMediaPlayerEvents_OnStartEventHandler OnStart;
		event _IUMediaPlayerEvents_OnResizeEventHandler OnResize;
	}
}
