/*
 * Drags items in the shelf scene (level 4) and the stock scene (level 5) between places computed
 * by At. It checks where items end up, slot colours, the PlacedItems and Drag counters, animator
 * floats and which groups are active. A drop that misses leaves the item where it started. A hit
 * hides or snaps the item and counts it, and the ninth hit completes the scene.
 */
using UnityEngine;
using Xunit;

public class ShelfAndStockTests : GameTest
{
	[Fact]
	public void SlotsStartGreyAndAnItemGoesOnlyOnItsOwnSlot()
	{
		Do("level 4");
		for (int i = 1; i <= 9; i++)
			Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), Get("Slot" + i).GetComponent<SpriteRenderer>().color);
		// (5,2) is not Item1's slot, so it stays at x -7 and nothing is counted; (3,2) is Slot1.
		Do("drag -7 2 5 2");
		Assert.Equal(-7, Get("Item1").transform.position.x);
		Assert.Equal(0, Appcontroller.PlacedItems);
		Do("drag -7 2 3 2");
		Assert.False(Get("Item1").activeSelf);
		Assert.Equal(3, Get("Item1").transform.position.x);
		Assert.Equal(255, Get("Slot1").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(1, Appcontroller.PlacedItems);
	}

	[Fact]
	public void NinthPlacementStartsTheAnimation()
	{
		Do("level 4");
		for (int i = 0; i < 8; i++)
			Do($"drag {At(i, -7)} {At(i, 3)}");
		// Until the ninth placement the animator has no "move" float at all, so ContainsKey shows
		// that the animation has not started.
		Assert.False(Get("Girl").GetComponent<Animator>().floats.ContainsKey("move"));
		Do($"drag {At(8, -7)} {At(8, 3)}");
		Assert.Equal(1, Get("Girl").GetComponent<Animator>().floats["move"]);
	}

	[Fact]
	public void OldObjectsSwapForTheirCounterpartsAndTheNinthShowsTheNewOnes()
	{
		Do("level 5");
		// While the touch is still moving, IsBgMove stays false; it turns true only when the touch
		// ends.
		Player.Touch(TouchPhase.Began, new Vector2(-7, 2));
		Player.Touch(TouchPhase.Moved, new Vector2(0, 5));
		Assert.False(Appcontroller.IsBgMove);
		Player.Touch(TouchPhase.Ended, new Vector2(0, 5));
		Assert.True(Appcontroller.IsBgMove);
		Assert.Equal(-7, Get("Old1").transform.position.x);
		Do("drag -7 2 7 3");
		Assert.False(Get("Old1").activeSelf);
		Assert.True(Get("Counterpart1").activeSelf);
		for (int i = 1; i < 9; i++)
		{
			Assert.False(Get("NewObjects").activeSelf);
			Do($"drag {At(i, -7)} 7 3");
		}
		Assert.True(Get("NewObjects").activeSelf);
	}

	[Fact]
	public void NewItemsCountOnEachTrolleyAndTheNinthOpensTheMap()
	{
		Do("level 5");
		for (int i = 0; i < 9; i++)
			Do($"drag {At(i, -7)} 7 3");
		// New1 dropped at (-8,0) misses, so it stays at y -4 and Drag stays 0.
		Do("drag -8 -4 -8 0");
		Assert.Equal(-4, Get("New1").transform.position.y);
		Assert.Equal(0, Appcontroller.Drag);
		// After both drags, Drag is 1 and New1 is at x 1, so the second drag neither moves it nor
		// counts it again.
		Do("drag -8 -4 1 -1", "drag 1 -1 4 -1");
		Assert.Equal((1, 1f), (Appcontroller.Drag, Get("New1").transform.position.x));
		for (int i = 1; i < 9; i++)
		{
			Assert.Equal(i, Appcontroller.Drag);
			// Item i starts at x 2i-8 and is dropped at x 1, 4 or 7 by i % 3; for example, i=1
			// goes from (-6,-4) to (4,-1).
			Do($"drag {2 * i - 8} -4 {1 + 3 * (i % 3)} -1");
		}
		Assert.Equal(2, Player.Level);
		Assert.Equal(0, Appcontroller.Drag);
	}
}
