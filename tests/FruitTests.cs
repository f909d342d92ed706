/*
 * Checks the fruit round, build index 6, through Gamecontroller, BasketControl and Appcontroller's
 * static state: three distinct fruits are picked, tinted and left draggable; the basket shows
 * their pieces and turns off their colliders; Reset clears progress but keeps the settings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FruitTests : GameTest
{
	[Fact]
	public void ThreeDifferentFruitsArePickedTintedAndAloneDraggable()
	{
		// The basket is held back, so that the fruits are seen before it fixes them.
		Player.Load(6);
		Get("Basket").SetActive(false);
		// The inactive basket's scripts are skipped in this frame, so only the others act on the
		// fruits.
		Player.Frame();
		var picked = Gamecontroller.SelectedFruit;
		Assert.Equal(3, picked.Distinct().Count());
		Assert.Equal(3, Appcontroller.ObjectsToBeDragged);
		Assert.Equal(picked, Appcontroller.SelectedFruitGameobj.Select(o => o.name));
		foreach (var fruit in Scenes.Fruits.Select(Get))
		{
			bool isPicked = picked.Contains(fruit.name);
			Assert.Equal(isPicked, fruit.GetComponent<Collider2D>().enabled);
			Assert.Equal(isPicked ? new Color(0.75f, 0.45f, 0.25f, 1f) : new Color(1, 1, 1, 1), fruit.GetComponent<SpriteRenderer>().color);
		}
	}

	[Fact]
	public void BasketLaysThePickedFruitsInARowAndFixesTheShelfPieces()
	{
		Do("level 6");
		var picked = Gamecontroller.SelectedFruit;
		for (int i = 0; i < 3; i++)
		{
			var piece = Get("Basket/" + picked[i]);
			Assert.True(piece.activeSelf);
			// The i-th picked piece must sit at x -12 + i and z -1.
			Assert.Equal((-12f + i, -1f), (piece.transform.position.x, piece.transform.position.z));
			Assert.False(Get(picked[i]).GetComponent<Collider2D>().enabled);
		}
		Assert.Equal(3, Scenes.Fruits.Count(name => Get("Basket/" + name).activeSelf));
	}

	[Fact]
	public void ResetClearsTheRoundsProgressAndKeepsTheSettings()
	{
		Appcontroller.isMusic = false;
		Appcontroller.Drag = 4;
		// Level 4 puts Item1 at (-7, 2) and Slot1 at (3, 2), so this drag leaves placing progress
		// for Reset to clear.
		Do("level 6", "level 4", "drag -7 2 3 2");
		(Appcontroller.SelectedGirl, Appcontroller.trolley1, Appcontroller.IsBgMove) = (2, 3, false);
		Appcontroller.RandomShop.Add("Box");
		Appcontroller.Reset();
		Assert.Equal((0, 0, 0, -1, true), (Appcontroller.PlacedItems, Appcontroller.ObjectsToBeDragged, Appcontroller.trolley1, Appcontroller.SelectedGirl, Appcontroller.IsBgMove));
		Assert.Empty(Appcontroller.RandomShop);
		Assert.Empty(Appcontroller.SelectedFruitGameobj);
		Assert.Empty(Gamecontroller.SelectedFruit);
		Assert.Equal((false, 4), (Appcontroller.isMusic, Appcontroller.Drag));
	}
}
