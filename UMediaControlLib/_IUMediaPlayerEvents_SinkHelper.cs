using System;
using System.Runtime.InteropServices;

namespace UMediaControlLib
{
	/// <summary>
	/// The sink that the event provider advises for one subscription. Only the delegate that the
	/// provider set is called; the others stay null.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class _IUMediaPlayerEvents_SinkHelper : _IUMediaPlayerEvents
	{
		public int m_dwCookie;
		public _IUMediaPlayerEvents_OnStopEventHandler m_OnStopDelegate;
		public _IUMediaPlayerEvents_OnPauseEventHandler m_OnPauseDelegate;
		public _IUMediaPlayerEvents_OnStartEventHandler m_OnStartDelegate;
		public _IUMediaPlayerEvents_OnResizeEventHandler m_OnResizeDelegate;

		public void OnStop()
		{
			if (m_OnStopDelegate != null)
			{
				m_OnStopDelegate();
			}
		}

		public void OnPause(short bBuffering)
		{
			if (m_OnPauseDelegate != null)
			{
				m_OnPauseDelegate(bBuffering);
			}
		}

		public void OnStart()
		{
			if (m_OnStartDelegate != null)
			{
				m_OnStartDelegate();
			}
		}

		public void OnResize(short nWidth, short nHeight)
		{
			if (m_OnResizeDelegate != null)
			{
				m_OnResizeDelegate(nWidth, nHeight);
			}
		}
	}
}
