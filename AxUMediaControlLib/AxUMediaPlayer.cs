/*
 * Hosts a COM media player control on a Windows Forms surface and exposes its properties, commands
 * and events as .NET members. AttachInterfaces casts the object returned by GetOcx to
 * IUMediaPlayer and stores it in ocx; every property getter and method then checks ocx and
 * forwards the call to it. CreateSink passes ocx to a ConnectionPointCookie, so it depends on
 * AttachInterfaces having set ocx first. The control calls back into an
 * AxUMediaPlayerEventMulticaster, which wraps the arguments and calls the player's internal
 * RaiseOn methods, which invoke the subscribed handlers. DetachSink disconnects the cookie to stop
 * event delivery.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxUMediaControlLib
{
	/// <summary>
	/// DefaultEvent makes OnResize the handler the designer creates on double-click, the Clsid
	/// attribute names the COM class AxHost instantiates, and DesignTimeVisible lets the control
	/// appear in the designer.
	/// </summary>
	[ System.ComponentModel.DefaultEvent("OnResize")]
[ System.Windows.Forms.AxHost.Clsid("{77a21bc8-ef05-4081-93bf-928ae8908a25}") ]
[ System.ComponentModel.DesignTimeVisible ( true ) ]
public class AxUMediaPlayer : System.Windows.Forms.AxHost
{
	
	/// <summary>
	/// Stays null until AttachInterfaces succeeds, so each member checks it before forwarding.
	/// </summary>
	private UMediaControlLib.IUMediaPlayer ocx;
	
	/// <summary>
	/// Receives the control's event callbacks once CreateSink has advised it on the connection
	/// point.
	/// </summary>
	private AxUMediaPlayerEventMulticaster eventMulticaster;
	
	/// <summary>
	/// Handle for the advised connection; DetachSink disconnects through it, and it stays null if
	/// CreateSink failed.
	/// </summary>
	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
	
	/// <summary>
	/// These four delegate fields back the custom events below; each is null while nobody is
	/// subscribed.
	/// </summary>
	private EventHandler OnStopEvent;
	private _IUMediaPlayerEvents_OnPauseEventHandler OnPauseEvent;
	private EventHandler OnStartEvent;
	private _IUMediaPlayerEvents_OnResizeEventHandler OnResizeEvent;
	
	/// <summary>
	/// Passes the same class identifier as the Clsid attribute to AxHost, which creates the COM
	/// object from it.
	/// </summary>
	public AxUMediaPlayer() : 
			base("77a21bc8-ef05-4081-93bf-928ae8908a25")
	{
	}
	
	/// <summary>
	/// Hidden serialization keeps the designer from writing this read-only value into generated
	/// initialization code; DispId must match the control's dispatch member number.
	/// </summary>
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(1) ]
public virtual int CurrentPlaybackTime_Sec
	{
		get
		{
			// Before the control is attached, ocx is null; throwing InvalidActiveXStateException
			// with the member name and PropertyGet kind reports which access failed instead of a
			// NullReferenceException.
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentPlaybackTime_Sec", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			// Read live on each access, so successive reads during playback can differ.
			return this.ocx.CurrentPlaybackTime_Sec;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(2) ]
public virtual int CurrentDownloadTime_Sec
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentDownloadTime_Sec", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.CurrentDownloadTime_Sec;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(3) ]
public virtual int TotalTime_Sec
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TotalTime_Sec", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.TotalTime_Sec;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(4) ]
public virtual int BufferingProgress_Percent
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BufferingProgress_Percent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.BufferingProgress_Percent;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(5) ]
public virtual bool MediaSeekable
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MediaSeekable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.MediaSeekable;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(6) ]
public virtual bool VideoExists
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoExists", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.VideoExists;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(7) ]
public virtual double VideoBitrate_KBitSec
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoBitrate_KBitSec", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.VideoBitrate_KBitSec;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(8) ]
public virtual double VideoFramerate_FSec
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoFramerate_FSec", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.VideoFramerate_FSec;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(9) ]
public virtual int VideoFrameWidth
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoFrameWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.VideoFrameWidth;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(10) ]
public virtual int VideoFrameHeight
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoFrameHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.VideoFrameHeight;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(11) ]
public virtual bool AudioExists
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioExists", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.AudioExists;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(12) ]
public virtual double AudioBitrate_KBitSec
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioBitrate_KBitSec", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.AudioBitrate_KBitSec;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(13) ]
public virtual double AudioSamplerate_KHz
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioSamplerate_KHz", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.AudioSamplerate_KHz;
		}
	}
	
	[ System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility .Hidden)]
[ DispId(14) ]
public virtual int AudioChannels
	{
		get
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioChannels", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return this.ocx.AudioChannels;
		}
	}
	
	public event System.EventHandler OnStop

	
	{
		// Synchronized locks on this instance, so two threads subscribing at once cannot both read
		// the old delegate and lose one handler. Combining with a null field yields just the new
		// handler.
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add
		{
			this.OnStopEvent = ((System.EventHandler)(System.Delegate.Combine(OnStopEvent, value)));
		}
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove
		{
			// Removing the last handler leaves the field null, which the RaiseOn methods treat as
			// no subscribers.
			this.OnStopEvent = ((System.EventHandler)(System.Delegate.Remove(OnStopEvent, value)));
		}
	}
	
	/// <summary>
	/// Uses a custom delegate so handlers receive the bBuffering value from the control.
	/// </summary>
	public event _IUMediaPlayerEvents_OnPauseEventHandler OnPause

	
	{
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add
		{
			this.OnPauseEvent = ((_IUMediaPlayerEvents_OnPauseEventHandler)(System.Delegate.Combine(OnPauseEvent, value)));
		}
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove
		{
			this.OnPauseEvent = ((_IUMediaPlayerEvents_OnPauseEventHandler)(System.Delegate.Remove(OnPauseEvent, value)));
		}
	}
	
	public event System.EventHandler OnStart

	
	{
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add
		{
			this.OnStartEvent = ((System.EventHandler)(System.Delegate.Combine(OnStartEvent, value)));
		}
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove
		{
			this.OnStartEvent = ((System.EventHandler)(System.Delegate.Remove(OnStartEvent, value)));
		}
	}
	
	/// <summary>
	/// Uses a custom delegate so handlers receive the new nWidth and nHeight.
	/// </summary>
	public event _IUMediaPlayerEvents_OnResizeEventHandler OnResize

	
	{
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add
		{
			this.OnResizeEvent = ((_IUMediaPlayerEvents_OnResizeEventHandler)(System.Delegate.Combine(OnResizeEvent, value)));
		}
		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove
		{
			this.OnResizeEvent = ((_IUMediaPlayerEvents_OnResizeEventHandler)(System.Delegate.Remove(OnResizeEvent, value)));
		}
	}
	
	/// <summary>
	/// The view commands forward with MethodInvoke as the failure kind when no control is attached.
	/// </summary>
	public virtual void ViewFullScreenSize()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewFullScreenSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.ViewFullScreenSize();
	}
	
	public virtual void ViewDoubleSize()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewDoubleSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.ViewDoubleSize();
	}
	
	public virtual void ViewOriginalSize()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewOriginalSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.ViewOriginalSize();
	}
	
	public virtual void ViewHalfSize()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewHalfSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.ViewHalfSize();
	}
	
	public virtual void ViewVideoSettings()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewVideoSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.ViewVideoSettings();
	}
	
	public virtual void ViewProperties()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewProperties", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.ViewProperties();
	}
	
	/// <summary>
	/// Both flags are forwarded as ints exactly as given; no bool conversion or validation happens
	/// in the wrapper.
	/// </summary>
	public virtual void EnableFlowControl(int bMenuEnable, int bShowNow)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableFlowControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.EnableFlowControl(bMenuEnable, bShowNow);
	}
	
	public virtual void EnableContextMenu(int bEnable)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableContextMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.EnableContextMenu(bEnable);
	}
	
	/// <summary>
	/// The brightness level is forwarded unchecked; any clamping is left to the control.
	/// </summary>
	public virtual void AdjustBrightness(int nBrightness)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AdjustBrightness", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.AdjustBrightness(nBrightness);
	}
	
	public virtual void AdjustContrast(int nContrast)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AdjustContrast", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.AdjustContrast(nContrast);
	}
	
	/// <summary>
	/// No check against MediaSeekable or TotalTime_Sec is made here; an out-of-range or unseekable
	/// request goes straight to the control.
	/// </summary>
	public virtual void Seek(int nTimeSec)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Seek", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.Seek(nTimeSec);
	}
	
	public virtual void Pause()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.Pause();
	}
	
	public virtual void Stop()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.Stop();
	}
	
	public virtual void Play()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Play", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.Play();
	}
	
	/// <summary>
	/// The Use methods select the media source and transport; strings are forwarded unchanged,
	/// including null or empty ones.
	/// </summary>
	public virtual void UseSessionID(string sSessionID)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseSessionID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.UseSessionID(sSessionID);
	}
	
	public virtual void UseLiveAlias(string sSourceAlias)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseLiveAlias", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.UseLiveAlias(sSourceAlias);
	}
	
	/// <summary>
	/// Address and source number are forwarded as separate arguments with no parsing here.
	/// </summary>
	public virtual void UseLiveDirect(string sSourceIPAddr, int nSourceNumber)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseLiveDirect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.UseLiveDirect(sSourceIPAddr, nSourceNumber);
	}
	
	public virtual void UseFile(string sFileName)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.UseFile(sFileName);
	}
	
	public virtual void UseHTTP()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseHTTP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.UseHTTP();
	}
	
	public virtual void UseTCP()
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseTCP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.UseTCP();
	}
	
	public virtual void UseMediaServer(string sMediaServerIPAddr)
	{
		if ((this.ocx == null))
		{
			throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseMediaServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		this.ocx.UseMediaServer(sMediaServerIPAddr);
	}
	
	/// <summary>
	/// Creates the sink with this player as its parent, then advises it on the control's connection
	/// point for the event interface. If ocx is null or the advise fails, the exception is
	/// discarded, cookie stays null, and no events will ever reach the handlers.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			this.eventMulticaster = new AxUMediaPlayerEventMulticaster(this);
			this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(UMediaControlLib._IUMediaPlayerEvents));
		}
		catch (System.Exception)
		{
		}
	}
	
	/// <summary>
	/// When CreateSink failed, cookie is null and Disconnect throws a NullReferenceException, which
	/// is caught, so detaching never propagates an error.
	/// </summary>
	protected override void DetachSink()
	{
		try
		{
			this.cookie.Disconnect();
		}
		catch (System.Exception)
		{
		}
	}
	
	/// <summary>
	/// GetOcx returns the underlying COM object; if it does not implement IUMediaPlayer the cast
	/// throws, the exception is discarded, and ocx stays null so every member throws
	/// InvalidActiveXStateException.
	/// </summary>
	protected override void AttachInterfaces()
	{
		try
		{
			this.ocx = ((UMediaControlLib.IUMediaPlayer)(this.GetOcx()));
		}
		catch (System.Exception)
		{
		}
	}
	
	/// <summary>
	/// Called by the sink; with no subscriber the event is dropped. Handlers run synchronously on
	/// the thread that made the control's callback.
	/// </summary>
	internal void RaiseOnOnStop(object sender, System.EventArgs e)
	{
		if ((OnStopEvent != null))
		{
			OnStopEvent(sender, e);
		}
	}
	
	/// <summary>
	/// Hands the wrapped bBuffering argument to every OnPause handler in subscription order.
	/// </summary>
	internal void RaiseOnOnPause(object sender, _IUMediaPlayerEvents_OnPauseEvent e)
	{
		if ((OnPauseEvent != null))
		{
			OnPauseEvent(sender, e);
		}
	}
	
	internal void RaiseOnOnStart(object sender, System.EventArgs e)
	{
		if ((OnStartEvent != null))
		{
			OnStartEvent(sender, e);
		}
	}
	
	/// <summary>
	/// Hands the wrapped nWidth and nHeight to every OnResize handler in subscription order.
	/// </summary>
	internal void RaiseOnOnResize(object sender, _IUMediaPlayerEvents_OnResizeEvent e)
	{
		if ((OnResizeEvent != null))
		{
			OnResizeEvent(sender, e);
		}
	}
}
	
	/// <summary>
	/// Signature for OnPause handlers: sender is the player, e carries bBuffering.
	/// </summary>
	public delegate void _IUMediaPlayerEvents_OnPauseEventHandler(object sender, _IUMediaPlayerEvents_OnPauseEvent e);
	
	/// <summary>
	/// Signature for OnResize handlers: sender is the player, e carries the new size.
	/// </summary>
	public delegate void _IUMediaPlayerEvents_OnResizeEventHandler(object sender, _IUMediaPlayerEvents_OnResizeEvent e);
	
	/// <summary>
	/// Carries the pause callback's argument; bBuffering stays a short as the control sent it, with
	/// no bool conversion.
	/// </summary>
	public class _IUMediaPlayerEvents_OnPauseEvent
	{
		
		public short bBuffering;
		
		public _IUMediaPlayerEvents_OnPauseEvent(short bBuffering)
		{
			this.bBuffering = bBuffering;
		}
	}
	
	public class _IUMediaPlayerEvents_OnResizeEvent
	{
		
		/// <summary>
		/// Both dimensions are shorts, so sizes are limited to the range -32768 to 32767.
		/// </summary>
		public short nWidth;
		
		public short nHeight;
		
		public _IUMediaPlayerEvents_OnResizeEvent(short nWidth, short nHeight)
		{
			this.nWidth = nWidth;
			this.nHeight = nHeight;
		}
	}
	
	/// <summary>
	/// Implements the control's event interface; each callback wraps its arguments in an event
	/// object and forwards to the matching RaiseOn method. Passing parent as sender means handlers
	/// see the player, not this sink, as the event source.
	/// </summary>
	public class AxUMediaPlayerEventMulticaster : UMediaControlLib._IUMediaPlayerEvents
	{
		
		/// <summary>
		/// Set once in the constructor; a null parent would make every callback throw.
		/// </summary>
		private AxUMediaPlayer parent;
		
		public AxUMediaPlayerEventMulticaster(AxUMediaPlayer parent)
		{
			this.parent = parent;
		}
		
		public virtual void OnStop()
		{
			// Events without arguments get a new EventArgs on every callback.
			this.parent.RaiseOnOnStop(parent, new System.EventArgs());
		}
		
		public virtual void OnPause(short bBuffering)
		{
			this.parent.RaiseOnOnPause(parent, new _IUMediaPlayerEvents_OnPauseEvent(bBuffering));
		}
		
		public virtual void OnStart()
		{
			this.parent.RaiseOnOnStart(parent, new System.EventArgs());
		}
		
		public virtual void OnResize(short nWidth, short nHeight)
		{
			// For example, a callback with 640 and 480 reaches OnResize handlers as e.nWidth 640
			// and e.nHeight 480.
			this.parent.RaiseOnOnResize(parent, new _IUMediaPlayerEvents_OnResizeEvent(nWidth, nHeight));
		}
	}
}
