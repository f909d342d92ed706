/*
 * Covers the trolley scene (level 3). It checks the timer that reveals Girl, Bubble and Trolly,
 * the random choice of three shop items once ActivateTrolly is sent, and filling the trolleys by
 * dragging shelf items onto their shown counterparts. The third trolley's last item returns to the
 * map (level 2). The later tests wait 13 s so that all reveals are done first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrolleyTests : GameTest
{
	[Fact]
	public void TimerRevealsThreeObjectsAboutEveryFourSeconds()
	{
		int Shown() => new[] { "Girl", "Bubble", "Trolly" }.Count(name => Get(name).activeSelf);
		// Each of the Timer's one-second ticks takes a frame more: a reveal every 4 s and 4 frames.
		Do("level 3", "wait 4");
		Assert.Equal(0, Shown());
		Do("wait 0.125");
		Assert.Equal(1, Shown());
		// Another 4.125 s brings the second reveal, at about 8.25 s in total.
		Do("wait 4.125");
		Assert.Equal(2, Shown());
		// The extra 5 s after the third reveal checks that no exception is printed once everything
		// is shown.
		Do("wait 4.125", "wait 5");
		Assert.Equal(3, Shown());
		Assert.DoesNotContain(Printed, line => line.Contains("Exception"));
	}

	[Fact]
	public void ActivatedTrolleyShowsThreeDifferentItemsAndTheirShelfItemsBecomeDraggable()
	{
		// The picks are random: three runs all but rule out a pass by luck.
		for (int run = 0; run < 3; run++)
		{
			// GameTest resets the state only once per test, so each run resets Appcontroller
			// itself before loading the level again.
			Appcontroller.Reset();
			Do("level 3", "wait 13", "send Trolly ActivateTrolly");
			// The active children of Trolley1 are the shown picks; both they and RandomShop are
			// sorted before comparing, so the order in which they were picked doesn't matter.
			var shown = Player.Objects.Where(o => o.transform.parent == Get("Trolley1").transform && o.activeSelf).Select(o => o.name);
			Assert.Equal(new[] { "Bluebox", "Box", "Soap" }, shown.OrderBy(name => name));
			Assert.Equal(new[] { "Bluebox", "Box", "Soap" }, Appcontroller.RandomShop.OrderBy(name => name));
			// Only the first three entries of Scenes.ShelfItems can be picked up; every other
			// shelf item keeps its collider disabled.
			foreach (var (name, i) in Scenes.ShelfItems.Select((name, i) => (name, i)))
				Assert.Equal(i < 3, Get(name).GetComponent<Collider2D>().enabled);
		}
	}

	[Fact]
	public void ItemsGoOnlyOntoTheirShownCounterpartAndTheThirdOpensTheNextTrolley()
	{
		Do("level 3", "wait 13", "send Trolly ActivateTrolly", "drag -7 2 5 2");
		Assert.Equal(-7, Get("Box").transform.position.x);
		Assert.True(Get("Box").activeSelf);
		Do("drag -7 2 3 2");
		Assert.False(Get("Box").activeSelf);
		Assert.Equal(1, Appcontroller.trolley1);
		// Once Box is placed, its counterpart on Trolley1 has its red channel set to 255.
		Assert.Equal(255, Get("Trolley1/Box").GetComponent<SpriteRenderer>().color.r);
		Do("drag -5 2 5 2");
		// After two of the three items, Trolley2 is still hidden; the third drop shows it and sets
		// its animator's "move" to 1.
		Assert.False(Get("Trolley2").activeSelf);
		Do("drag -3 2 7 2");
		Assert.True(Get("Trolley2").activeSelf);
		Assert.Equal(1, Get("DragTrolley2").GetComponent<Animator>().floats["move"]);
	}

	[Fact]
	public void ThirdTrolleysThirdItemOpensTheMap()
	{
		Do("level 3", "wait 13", "send Trolly ActivateTrolly");
		for (int i = 0; i < 9; i++)
		{
			Assert.Equal(3, Player.Level);
			// Each drag goes to the matching place in the right grid, and the level stays 3 until
			// the ninth item.
			Do($"drag {At(i, -7)} {At(i, 3)}");
		}
		Assert.Equal(2, Player.Level);
	}
}
