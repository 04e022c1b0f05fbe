using System.Collections.Generic;
using Stubs;
using UMediaControlLib;
using Xunit;

public class EventProviderTests
{
	[Fact]
	public void SubscriptionsAreAdvisedAndUnadvisedOnTheComponent()
	{
		UMediaPlayerStandIn component = new UMediaPlayerStandIn(95, 95, 640, 480, 800, 25, 2, 128, 44.1);
		_IUMediaPlayerEvents_EventProvider provider = new _IUMediaPlayerEvents_EventProvider(component);
		List<string> heard = new List<string>();
		_IUMediaPlayerEvents_OnStartEventHandler onStart = () => heard.Add("start");
		_IUMediaPlayerEvents_OnResizeEventHandler onResize = (w, h) => heard.Add("resize " + w + "x" + h);
		// Removing handlers that were never added must neither throw nor leave anything
		// subscribed.
		provider.OnStop -= () => heard.Add("stop");
		provider.OnPause -= b => heard.Add("pause");
		provider.OnStart -= onStart;
		provider.OnResize -= onResize;
		provider.OnStart += onStart;
		provider.OnStart += onStart;
		provider.OnResize += onResize;

		component.Play();
		component.ViewHalfSize();
		// Each removal takes out one of the two onStart subscriptions, so the next Play adds one
		// start and the Play after the second removal adds none.
		provider.OnStart -= onStart;
		component.Play();
		provider.OnStart -= onStart;
		component.Play();
		component.ViewOriginalSize();
		provider.Dispose();
		component.Play();
		component.ViewOriginalSize();

		Assert.Equal(new[] { "start", "start", "resize 320x240", "start", "resize 640x480" }, heard);
	}
}
