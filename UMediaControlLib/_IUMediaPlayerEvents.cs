using System;
using System.Runtime.InteropServices;

namespace UMediaControlLib
{
	/// <summary>
	/// The component's event (source) interface. Its Guid is the one the event provider's Init
	/// asks the connection point container for.
	/// </summary>
	[ComImport]
	[Guid("21868ED6-DDC2-487B-85FC-8D1957D9F0F6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IUMediaPlayerEvents
	{
		void OnStop();
		void OnPause(short bBuffering);
		void OnStart();
		void OnResize(short nWidth, short nHeight);
	}
}
