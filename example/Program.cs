using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxUMediaControlLib;
using Stubs;
using UMediaControlLib;

#pragma warning disable 618
// Plays a file on the stand-in component through AxUMediaPlayer.
// Usage: Example <file> <length sec> <frame width> <frame height> <seek to sec>
static class Program
{
	static void Main(string[] args)
	{
		int length = int.Parse(args[1]), width = int.Parse(args[2]), height = int.Parse(args[3]), seekTo = int.Parse(args[4]);
		AxUMediaPlayer player = new AxUMediaPlayer();
		try
		{
			player.Play();
		}
		catch (AxHost.InvalidActiveXStateException e)
		{
			Console.WriteLine("before attaching: " + e.GetType().Name + " " + e);
		}

		// Mono's AxHost creates no ActiveX control, so the host's part is done here: the stand-in is
		// handed to the control's private ocx field as AttachInterfaces would, and the control's
		// multicaster is advised on its connection point as ConnectionPointCookie would.
		UMediaPlayerStandIn component = new UMediaPlayerStandIn(length, length, width, height, 1500, 25, 2, 128, 44.1);
		typeof(AxUMediaPlayer).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(player, component);
		Guid iid = typeof(_IUMediaPlayerEvents).GUID;
		UCOMIConnectionPoint point;
		int cookie;
		component.FindConnectionPoint(ref iid, out point);
		point.Advise(new AxUMediaPlayerEventMulticaster(player), out cookie);

		player.OnStart += (s, e) => Console.WriteLine("OnStart");
		player.OnPause += (s, e) => Console.WriteLine("OnPause bBuffering=" + e.bBuffering);
		player.OnStop += (s, e) => Console.WriteLine("OnStop");
		player.OnResize += (s, e) => Console.WriteLine("OnResize " + e.nWidth + "x" + e.nHeight);

		player.UseMediaServer("localhost");
		player.UseTCP();
		player.UseFile(args[0]);
		player.Play();
		player.Seek(seekTo);
		foreach (PropertyInfo property in typeof(AxUMediaPlayer).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Console.WriteLine(property.Name + " = " + property.GetValue(player, null));
		}
		player.AdjustBrightness(60);
		player.AdjustContrast(40);
		player.EnableFlowControl(1, 0);
		player.EnableContextMenu(1);
		player.ViewDoubleSize();
		player.ViewHalfSize();
		player.ViewOriginalSize();
		player.ViewVideoSettings();
		player.Pause();
		player.Stop();
	}
}
