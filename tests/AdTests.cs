/*
 * Drives the ad scene, build index 7, with GUI clicks and a sent message, and checks the printed
 * lines: caching then showing reaches the listener as loaded, ended and closed events; showing
 * with nothing cached brings an error event.
 */
using Xunit;

public class AdTests : GameTest
{
	[Fact]
	public void CachedInterstitialIsShownAndItsEventsReachTheListener()
	{
		Do("level 7");
		Printed.Clear();
		Do("click 100 100", "click 100 250");
		Assert.Equal(new[]
		{
			"Ad plugin: cacheInterstitial(<placementID>, 0)",
			"Log: ---------- adLoadedEvent ----------",
			"Ad plugin: showInterstitial(<placementID>, 0)",
			"Log: ---------- videoEndedEvent ----------",
			"Log: ---------- adClosedEvent ----------",
		}, Printed);
	}

	[Fact]
	public void ShowWithNothingCachedBringsAnErrorAndClicksBesideTheButtonsDoNothing()
	{
		Do("level 7");
		Printed.Clear();
		Do("click 600 100", "click 100 305");
		// Neither click lands inside a button, so nothing is printed.
		Assert.Empty(Printed);
		Do("click 100 700");
		Assert.Equal(new[]
		{
			"Ad plugin: showInterstitial(<placementID>, 2)",
			"Log: ---------- adErrorEvent: no ad cached for <placementID>, type 2 ----------",
		}, Printed);
	}

	[Fact]
	public void IosEventSentByNameIsLogged()
	{
		Do("level 7", "send appnextiOSEventListener PopupClosed");
		Assert.Contains("Log: Popup closed", Printed);
	}
}
