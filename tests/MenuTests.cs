/*
 * Checks the menu and credits levels by clicking 10 pixels inside points given as fractions of the
 * Screen, then reading which level loaded or whether the player quit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuShowsThePictureAndItsButtonsStartCreditsAndExit()
	{
		Play.Level(0);
		Assert.Single(Player.Shown.OfType<Texture>());
		Assert.Equal(new[] { "Start", "Credits", "Exit" }, Player.Shown.OfType<string>());
		// 1024/1.5 ≈ 682.7 and 768/3 = 256, so this clicks at about (692.7, 266).
		Play.Click(Screen.width / 1.5f + 10, Screen.height / 3f + 10);
		Assert.Equal(1, Application.loadedLevel);
		Play.Level(0);
		Play.Click(Screen.width / 1.5f + 10, Screen.height / 2f + 10);
		Assert.Equal(10, Application.loadedLevel);
		Play.Level(0);
		Assert.False(Player.Quitting);
		Play.Click(Screen.width / 1.5f + 10, Screen.height / 1.5f + 10);
		Assert.True(Player.Quitting);
	}

	[Fact]
	public void CreditsShowThePictureAndBackReturnsToTheMenu()
	{
		Play.Level(10);
		Assert.Single(Player.Shown.OfType<Texture>());
		Play.Click(Screen.width / 5.5f + 10, Screen.height / 1.3f + 10);
		Assert.Equal(0, Application.loadedLevel);
	}
}
