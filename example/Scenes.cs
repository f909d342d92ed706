// The scenes by build index, built in code as their scene files would hold them: names, positions,
// sizes, which objects are active, and the scripts with their public fields set. Art is a blank
// placeholder: a sprite is only a name and a size.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static readonly Action[] All =
	{
		Splash, Menu, () => Common(), TrolleyRound, ShelfRound, StockRound, FruitRound, AdPanel
	};

	static readonly string[] MenuButtons = { "Play", "Sound", "Music", "Rate", "More" };
	public static readonly string[] ShelfItems = { "Box", "Soap", "Bluebox", "Bottle", "Shampoo", "Jar", "Brush", "Pail", "Gloves" };
	public static readonly string[] Fruits = { "Apple", "Banana", "Grapes", "Mango", "Orange", "Pear" };

	static GameObject Make(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.transform.parent = parent?.transform;
		o.SetActive(active);
		return o;
	}

	static GameObject Sprite(string name, float x, float y, GameObject parent = null, bool active = true, float size = 1.5f)
	{
		var o = Make(name, x, y, parent, active);
		var renderer = o.AddComponent<SpriteRenderer>();
		renderer.sprite = new Sprite(name);
		renderer.size = new Vector3(size, size, 0);
		return o;
	}

	static GameObject Touchable(string name, float x, float y, bool colliderOn, GameObject parent = null)
	{
		var o = Sprite(name, x, y, parent);
		var collider = o.AddComponent<Collider2D>();
		collider.size = new Vector2(1.5f, 1.5f);
		collider.enabled = colliderOn;
		return o;
	}

	// Nine things in a grid of three rows 2 apart, the top row at y 2, starting at x left.
	public static float Column(int i, float left) => left + 2 * (i % 3);
	public static float Row(int i) => 2 - 2 * (i / 3);

	/// <summary>The camera and ClickObj that every scene has; returns the camera.</summary>
	static GameObject Common()
	{
		var camera = Make("Main Camera", 0, 0);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Make("ClickObj", 0, 0).AddComponent<AudioSource>();
		return camera;
	}

	static void Splash()
	{
		Common().AddComponent<bgMultiRes>();
		Make("Loading", 0, 0).AddComponent<loading>();
		Make("MobileExit", 0, 0).AddComponent<MobileExit>();
	}

	/// <summary>Five buttons in a row at y 0, x -4 to 4: Play, Sound, Music, Rate, More.</summary>
	static void Menu()
	{
		Common();
		for (int i = 0; i < MenuButtons.Length; i++)
		{
			var button = Touchable(MenuButtons[i], -4 + 2 * i, 0, true).AddComponent<Menubtn>();
			button.btnType = i + 1;
			button.lvlNumber = 0;
			button.changeSprite = new Sprite(MenuButtons[i] + "Off");
		}
		var sound = Make("GamePlaySound", 0, 0);
		sound.AddComponent<AudioSource>().playOnAwake = true;
		sound.AddComponent<GamePlaySound>();
	}

	/// <summary>
	/// Nine shelf items at x -7 to -3; three hidden trolleys whose items sit at x 3 to 7, each item in
	/// the row of the trolley it belongs to; Timer reveals Girl, Bubble and Trolly, whose animation
	/// event shows trolley 1.
	/// </summary>
	static void TrolleyRound()
	{
		Common();
		var shelf = ShelfItems.Select((name, i) => Touchable(name, Column(i, -7), Row(i), false)).ToArray();
		var trolleys = new GameObject[3];
		var dragTrolleys = new GameObject[3];
		var items = new GameObject[3][];
		for (int k = 0; k < 3; k++)
		{
			trolleys[k] = Make("Trolley" + (k + 1), 5, 0, null, false);
			items[k] = ShelfItems.Select((name, i) => Sprite(name, Column(i, 3), Row(i), trolleys[k], false)).ToArray();
			for (int i = 0; i < items[k].Length; i++)
				if (i / 3 != k)
					items[k][i].tag = "done";
			dragTrolleys[k] = Make("DragTrolley" + (k + 1), 5, -4, null, false);
			dragTrolleys[k].AddComponent<Animator>().speed = 0;
			var shop = trolleys[k].AddComponent<ShopTrolley>();
			shop.ItemsTrolley = items[k];
			shop.TotalItems = shelf;
			shop.DragTrolly = dragTrolleys[k];
		}
		var items1 = dragTrolleys[0].AddComponent<Item1drag>();
		(items1.Box, items1.Soap, items1.Bluebox) = (shelf[0], shelf[1], shelf[2]);
		var items2 = dragTrolleys[1].AddComponent<Itemdrag2>();
		(items2.Bottle, items2.Shampoo, items2.Jar) = (shelf[3], shelf[4], shelf[5]);
		var items3 = dragTrolleys[2].AddComponent<Itemdrag3>();
		(items3.Brush, items3.Pail, items3.Gloves) = (shelf[6], shelf[7], shelf[8]);
		for (int i = 0; i < 3; i++)
		{
			var first = shelf[i].AddComponent<drag1>();
			(first.Objects, first.Trolleyfordragging, first.TrolleyItems2, first.Anim2) = (items[0][i], dragTrolleys[0], trolleys[1], dragTrolleys[1]);
			var second = shelf[i + 3].AddComponent<drag2>();
			(second.Objects, second.Trolleyfordragging, second.TrolleyItems2, second.Anim3) = (items[1][i + 3], dragTrolleys[1], trolleys[2], dragTrolleys[2]);
			var third = shelf[i + 6].AddComponent<drag3>();
			(third.Objects, third.Trolleyfordragging, third.TrolleyItems2, third.Anim4) = (items[2][i + 6], dragTrolleys[2], trolleys[2], dragTrolleys[2]);
		}
		var trolly = Make("Trolly", -5, -4, null, false);
		trolly.AddComponent<Animator>();
		trolly.AddComponent<TrollyMoving>().TrollyForObject1 = trolleys[0];
		Make("Timer", 0, 0).AddComponent<Timer>().Objects = new[] { Make("Girl", 0, -4, null, false), Make("Bubble", 0, -2, null, false), trolly };
	}

	/// <summary>Items 1 to 9 at x -7 to -3, their slots 1 to 9 at x 3 to 7; Girl animates at the end.</summary>
	static void ShelfRound()
	{
		Common();
		var girl = Make("Girl", 0, -4);
		girl.AddComponent<Animator>();
		for (int i = 0; i < 9; i++)
		{
			var slot = Sprite("Slot" + (i + 1), Column(i, 3), Row(i));
			slot.AddComponent<ItemsPlacing>().OpaqueItem = slot;
			var item = Touchable("Item" + (i + 1), Column(i, -7), Row(i), true).AddComponent<PlacingItemdrag>();
			item.RespectiveItem = slot;
			item.Anim = girl;
		}
	}

	/// <summary>
	/// Old objects 1 to 9 at x -7 to -3, each over its hidden counterpart; Target at (7, 3); hidden
	/// NewObjects holds New1 to New9 in a row at y -4, x -8 to 8, and Trolley1 to 3 at y -1, x 1, 4, 7.
	/// </summary>
	static void StockRound()
	{
		Common();
		var target = Sprite("Target", 7, 3, null, true, 2);
		var newObjects = Make("NewObjects", 0, 0, null, false);
		var trolleys = Enumerable.Range(1, 3).Select(k => Sprite("Trolley" + k, 3 * k - 2, -1, newObjects, true, 2)).ToArray();
		for (int i = 0; i < 9; i++)
		{
			var item = Touchable("New" + (i + 1), 2 * i - 8, -4, true, newObjects).AddComponent<DragNewItems>();
			(item.Trolly1, item.Trolly2, item.Trolly3) = (trolleys[0], trolleys[1], trolleys[2]);
			var counterpart = Sprite("Counterpart" + (i + 1), Column(i, -7), Row(i), null, false);
			var old = Touchable("Old" + (i + 1), Column(i, -7), Row(i), true).AddComponent<DragOldObjects>();
			(old.ObjectToCollide, old.RespectiveObject, old.NewObjects) = (target, counterpart, newObjects);
		}
	}

	/// <summary>Six fruits on the shelf at y 2, x -5 to 5; Basket holds a hidden piece for each, named as the fruit.</summary>
	static void FruitRound()
	{
		Common();
		var fruits = Fruits.Select((name, i) => Touchable(name, 2 * i - 5, 2, true)).ToArray();
		Make("Gamecontroller", 0, 0).AddComponent<Gamecontroller>().fruits = fruits;
		var basket = Make("Basket", 0, -3);
		basket.AddComponent<BasketControl>().Basket = Fruits.Select((name, i) => Sprite(name, 2 * i - 5, -3 + 0.25f * (i % 3), basket, false)).ToArray();
	}

	static void AdPanel()
	{
		Common();
		Make("AdManager", 0, 0).AddComponent<appnextVideoUIManager>();
		Make("appnextVideoAndroidEventListener", 0, 0).AddComponent<appnextVideoAndroidEventListener>();
		Make("appnextiOSEventListener", 0, 0).AddComponent<appnextiOSEventListener>();
		Make("appnextGUIManager", 0, 0).AddComponent<appnextGUIManager>();
	}
}
