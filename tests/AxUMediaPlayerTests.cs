using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxUMediaControlLib;
using Stubs;
using UMediaControlLib;
using Xunit;

#pragma warning disable 618
public class AxUMediaPlayerTests
{
	[Fact]
	public void WithNoComponentMethodsAndPropertiesThrowNamingTheMember()
	{
		AxUMediaPlayer player = new AxUMediaPlayer();
		// The exception's text, not just its type, must name the member, for a method and for a
		// property getter alike.
		Assert.Contains("Play", Assert.Throws<AxHost.InvalidActiveXStateException>(() => player.Play()).ToString());
		Assert.Contains("TotalTime_Sec", Assert.Throws<AxHost.InvalidActiveXStateException>(() => player.TotalTime_Sec).ToString());
	}

	[Fact]
	public void MulticasterRaisesTheControlsEventsWithTheControlAsSender()
	{
		AxUMediaPlayer player = new AxUMediaPlayer();
		_IUMediaPlayerEvents component = new AxUMediaPlayerEventMulticaster(player);
		List<string> heard = new List<string>();
		EventHandler onStart = (s, e) => heard.Add("start " + (s == player));
		player.OnStart += onStart;
		player.OnStop += (s, e) => heard.Add("stop " + (s == player));
		player.OnPause += (s, e) => heard.Add("pause " + (s == player) + " " + e.bBuffering);
		player.OnResize += (s, e) => heard.Add("resize " + (s == player) + " " + e.nWidth + "x" + e.nHeight);

		component.OnStart();
		component.OnStop();
		component.OnPause(1);
		component.OnResize(320, 240);
		// Once this handler is removed, the next OnStart must add nothing, so the expected list
		// holds four entries.
		player.OnStart -= onStart;
		component.OnStart();

		Assert.Equal(new[] { "start True", "stop True", "pause True 1", "resize True 320x240" }, heard);
		// A multicaster over a control with no handlers must fire without throwing; the test
		// passes as long as nothing throws.
		new AxUMediaPlayerEventMulticaster(new AxUMediaPlayer()).OnStop();
	}

	[Fact]
	public void ControlForwardsToTheComponentAndRaisesItsEvents()
	{
		AxUMediaPlayer player = new AxUMediaPlayer();
		UMediaPlayerStandIn component = new UMediaPlayerStandIn(95, 95, 640, 480, 800, 25, 2, 128, 44.1);
		Attach(player, component);
		List<string> heard = new List<string>();
		player.OnStart += (s, e) => heard.Add("start " + (s == player));
		player.OnResize += (s, e) => heard.Add("resize " + e.nWidth + "x" + e.nHeight);

		player.UseFile("clip.mp4");
		player.Play();
		player.Seek(30);
		player.ViewDoubleSize();

		Assert.Equal(new[] { "start True", "resize 1280x960" }, heard);
		Assert.Equal(30, player.CurrentPlaybackTime_Sec);
	}

	// Does the host's part that Mono's AxHost does not: AttachInterfaces and ConnectionPointCookie.
	internal static void Attach(AxUMediaPlayer player, UMediaPlayerStandIn component)
	{
		// Relies on a private instance field named ocx; without it, GetField returns null and
		// SetValue throws NullReferenceException.
		typeof(AxUMediaPlayer).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(player, component);
		Guid iid = typeof(_IUMediaPlayerEvents).GUID;
		UCOMIConnectionPoint point;
		int cookie;
		component.FindConnectionPoint(ref iid, out point);
		// The cookie is dropped, so the multicaster stays advised for the life of the component.
		point.Advise(new AxUMediaPlayerEventMulticaster(player), out cookie);
	}
}
