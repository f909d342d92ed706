/*
 * Drives the menu scene (level 1) through scripted commands and checks the results through
 * Player.Level, Appcontroller's static flags, sprite names and lines printed by the player. The
 * tests cover the splash timing and camera aspect, double-escape quitting, and the Play, Sound,
 * Music and store buttons. Each test starts from the fresh splash that GameTest builds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashOpensTheMenuAfterEightSecondsWithTheCameraAt16By9()
	{
		// At 7.9 s the splash is still showing, just under eight seconds; the 0.2 s wait crosses
		// that mark, so the level changes from 0 to 1 only between the two asserts.
		Do("wait 7.9");
		Assert.Equal(0, Player.Level);
		Assert.Equal(16f / 9, Camera.main.aspect, 4);
		Do("wait 0.2");
		Assert.Equal(1, Player.Level);
	}

	[Fact]
	public void OnlyTwoEscapesWithinASecondQuitEvenAfterTheSplash()
	{
		// These two escapes are 1.5 s apart, more than a second, so the game does not quit; the
		// escape 0.5 s after the second one pairs with it and quits.
		Do("wait 9", "key escape", "wait 1.5", "key escape");
		Assert.Equal(1, Player.Level);
		Assert.False(Player.Quit);
		Do("wait 0.5", "key escape");
		Assert.True(Player.Quit);
	}

	[Fact]
	public void PlayOpensTheMap()
	{
		Do("level 1", "tap -4 0");
		Assert.Equal(2, Player.Level);
		Assert.Contains("Audio: ClickObj plays", Printed);
	}

	[Fact]
	public void SoundButtonStopsAndPlaysTheGamePlaySound()
	{
		Do("level 1", "tap -2 0");
		Assert.False(Appcontroller.isSound);
		Assert.False(Get("GamePlaySound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("SoundOff", Get("Sound").GetComponent<SpriteRenderer>().sprite.name);
		Do("tap -2 0");
		Assert.True(Appcontroller.isSound);
		Assert.True(Get("GamePlaySound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Sound", Get("Sound").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void MusicButtonTogglesMusicAndClicksSoundOnlyWhileItIsOn()
	{
		Do("level 1");
		// Clearing drops the lines printed while loading, so the exact equality below sees only
		// this tap's output.
		Printed.Clear();
		Do("tap 0 0");
		Assert.False(Appcontroller.isMusic);
		Assert.Equal("MusicOff", Get("Music").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(new[] { "Audio: ClickObj plays" }, Printed);
		Printed.Clear();
		// Sound is turned off first, so turning music back on prints no click; the next sound tap
		// turns sound on and clicks again, which shows that the click follows isSound.
		Do("tap -2 0", "tap 0 0");
		Assert.True(Appcontroller.isMusic);
		Assert.DoesNotContain("Audio: ClickObj plays", Printed);
		Do("tap -2 0");
		Assert.Contains("Audio: ClickObj plays", Printed);
	}

	[Fact]
	public void StoreButtonsOpenTheirPages()
	{
		// Only the Open URL lines are compared, in tap order, so clicks printed in between don't
		// affect the check.
		Do("level 1", "tap 2 0", "tap 4 0");
		Assert.Equal(new[] { "Open URL: market://details?id=com.PrileTro.SuperMarketGirl", "Open URL: market://details?id=com.PrileTro" },
			Printed.Where(line => line.StartsWith("Open URL")));
	}
}
