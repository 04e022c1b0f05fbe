// A plain stand-in for the native ActiveX media-player component, which is a renderer and a
// streaming client that can't be had here, as COM, which creates it and connects its events,
// can't either. It plays nothing: it keeps what it is told, reports the media its caller
// describes when it is made, and fires the component's events to every advised sink.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UMediaControlLib;

#pragma warning disable 618
namespace Stubs
{
	public class UMediaPlayerStandIn : IUMediaPlayer, UCOMIConnectionPointContainer, UCOMIConnectionPoint
	{
		private readonly int totalTimeSec, downloadedSec, frameWidth, frameHeight, audioChannels;
		private readonly double videoBitrate, framerate, audioBitrate, audioSamplerate;
		private readonly Dictionary<int, _IUMediaPlayerEvents> sinks = new Dictionary<int, _IUMediaPlayerEvents>();
		private int nextCookie;
		private int playbackTimeSec;

		// What the caller has told it.
		public string Source, MediaServer, Transport, DialogShown;
		public bool LiveSource;
		public int SourceNumber, Brightness, Contrast, FlowControlMenu, FlowControlShowNow, ContextMenu;

		/// <summary>
		/// Describes the media it pretends to have opened. No frame size means no video, no audio
		/// channels means no audio.
		/// </summary>
		public UMediaPlayerStandIn(int totalTimeSec, int downloadedSec, int frameWidth, int frameHeight, double videoBitrate, double framerate, int audioChannels, double audioBitrate, double audioSamplerate)
		{
			this.totalTimeSec = totalTimeSec;
			this.downloadedSec = downloadedSec;
			this.frameWidth = frameWidth;
			this.frameHeight = frameHeight;
			this.videoBitrate = videoBitrate;
			this.framerate = framerate;
			this.audioChannels = audioChannels;
			this.audioBitrate = audioBitrate;
			this.audioSamplerate = audioSamplerate;
		}

		public int CurrentPlaybackTime_Sec { get { return playbackTimeSec; } }
		public int CurrentDownloadTime_Sec { get { return downloadedSec; } }
		public int TotalTime_Sec { get { return totalTimeSec; } }
		public int BufferingProgress_Percent { get { return totalTimeSec > 0 ? downloadedSec * 100 / totalTimeSec : 0; } }
		public bool MediaSeekable { get { return Source != null && !LiveSource; } }
		public bool VideoExists { get { return frameWidth > 0 && frameHeight > 0; } }
		public double VideoBitrate_KBitSec { get { return videoBitrate; } }
		public double VideoFramerate_FSec { get { return framerate; } }
		public int VideoFrameWidth { get { return frameWidth; } }
		public int VideoFrameHeight { get { return frameHeight; } }
		public bool AudioExists { get { return audioChannels > 0; } }
		public double AudioBitrate_KBitSec { get { return audioBitrate; } }
		public double AudioSamplerate_KHz { get { return audioSamplerate; } }
		public int AudioChannels { get { return audioChannels; } }

		public void ViewFullScreenSize()
		{
			Resize(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
		}

		public void ViewDoubleSize()
		{
			Resize(frameWidth * 2, frameHeight * 2);
		}

		public void ViewOriginalSize()
		{
			Resize(frameWidth, frameHeight);
		}

		public void ViewHalfSize()
		{
			Resize(frameWidth / 2, frameHeight / 2);
		}

		public void ViewVideoSettings()
		{
			DialogShown = "VideoSettings";
		}

		public void ViewProperties()
		{
			DialogShown = "Properties";
		}

		public void EnableFlowControl(int bMenuEnable, int bShowNow)
		{
			FlowControlMenu = bMenuEnable;
			FlowControlShowNow = bShowNow;
		}

		public void EnableContextMenu(int bEnable)
		{
			ContextMenu = bEnable;
		}

		public void AdjustBrightness(int nBrightness)
		{
			Brightness = nBrightness;
		}

		public void AdjustContrast(int nContrast)
		{
			Contrast = nContrast;
		}

		public void Seek(int nTimeSec)
		{
			playbackTimeSec = nTimeSec;
		}

		public void Pause()
		{
			foreach (_IUMediaPlayerEvents aSink in Sinks())
			{
				aSink.OnPause(0);
			}
		}

		public void Stop()
		{
			playbackTimeSec = 0;
			foreach (_IUMediaPlayerEvents aSink in Sinks())
			{
				aSink.OnStop();
			}
		}

		public void Play()
		{
			foreach (_IUMediaPlayerEvents aSink in Sinks())
			{
				aSink.OnStart();
			}
		}

		public void UseSessionID(string sSessionID)
		{
			UseSource(sSessionID, false);
		}

		public void UseLiveAlias(string sSourceAlias)
		{
			UseSource(sSourceAlias, true);
		}

		public void UseLiveDirect(string sSourceIPAddr, int nSourceNumber)
		{
			UseSource(sSourceIPAddr, true);
			SourceNumber = nSourceNumber;
		}

		public void UseFile(string sFileName)
		{
			UseSource(sFileName, false);
		}

		public void UseHTTP()
		{
			Transport = "HTTP";
		}

		public void UseTCP()
		{
			Transport = "TCP";
		}

		public void UseMediaServer(string sMediaServerIPAddr)
		{
			MediaServer = sMediaServerIPAddr;
		}

		public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			if (riid != typeof(_IUMediaPlayerEvents).GUID)
			{
				// CONNECT_E_NOCONNECTION
				throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
			}
			ppCP = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++nextCookie;
			// A sink that does not implement _IUMediaPlayerEvents makes this cast throw
			// InvalidCastException, and the cookie just taken is skipped. A COM
			// IConnectionPoint.Advise returns CONNECT_E_CANNOTCONNECT in that case.
			sinks.Add(pdwCookie, (_IUMediaPlayerEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			// An unknown cookie is silently ignored here, whereas a COM IConnectionPoint.Unadvise
			// returns CONNECT_E_NOCONNECTION for it.
			sinks.Remove(dwCookie);
		}

		public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
		{
			throw new NotImplementedException();
		}

		public void EnumConnections(out UCOMIEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}

		private void UseSource(string source, bool live)
		{
			Source = source;
			LiveSource = live;
			playbackTimeSec = 0;
		}

		private void Resize(int width, int height)
		{
			foreach (_IUMediaPlayerEvents aSink in Sinks())
			{
				aSink.OnResize((short)width, (short)height);
			}
		}

		// A copy, so that a sink may be unadvised while the event is fired.
		private List<_IUMediaPlayerEvents> Sinks()
		{
			return new List<_IUMediaPlayerEvents>(sinks.Values);
		}
	}
}
