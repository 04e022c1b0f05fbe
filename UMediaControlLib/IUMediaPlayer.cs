using System;
using System.Runtime.InteropServices;

namespace UMediaControlLib
{
	/// <summary>
	/// The player component's own interface, which AxUMediaPlayer forwards every property and
	/// method to. The property DispIds are the ones the wrapper gives them.
	/// </summary>
	public interface IUMediaPlayer
	{
		/// <summary>
		/// DispIds run from 1 to 14 in declaration order, and only the properties carry one.
		/// </summary>
		[DispId(1)]
		int CurrentPlaybackTime_Sec { get; }
		[DispId(2)]
		int CurrentDownloadTime_Sec { get; }
		[DispId(3)]
		int TotalTime_Sec { get; }
		[DispId(4)]
		int BufferingProgress_Percent { get; }
		[DispId(5)]
		bool MediaSeekable { get; }
		[DispId(6)]
		bool VideoExists { get; }
		[DispId(7)]
		double VideoBitrate_KBitSec { get; }
		[DispId(8)]
		double VideoFramerate_FSec { get; }
		[DispId(9)]
		int VideoFrameWidth { get; }
		[DispId(10)]
		int VideoFrameHeight { get; }
		[DispId(11)]
		bool AudioExists { get; }
		[DispId(12)]
		double AudioBitrate_KBitSec { get; }
		[DispId(13)]
		double AudioSamplerate_KHz { get; }
		[DispId(14)]
		int AudioChannels { get; }

		void ViewFullScreenSize();
		void ViewDoubleSize();
		void ViewOriginalSize();
		void ViewHalfSize();
		void ViewVideoSettings();
		void ViewProperties();
		void EnableFlowControl(int bMenuEnable, int bShowNow);
		void EnableContextMenu(int bEnable);
		void AdjustBrightness(int nBrightness);
		void AdjustContrast(int nContrast);
		void Seek(int nTimeSec);
		void Pause();
		void Stop();
		void Play();
		void UseSessionID(string sSessionID);
		void UseLiveAlias(string sSourceAlias);
		void UseLiveDirect(string sSourceIPAddr, int nSourceNumber);
		void UseFile(string sFileName);
		void UseHTTP();
		void UseTCP();
		void UseMediaServer(string sMediaServerIPAddr);
	}
}
