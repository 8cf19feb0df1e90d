/*
 * Plays level 1 through the player's text commands and checks both the printed screen and the
 * fields of the level's scripts. The tests cover finds filling inventory slots, slots toggling
 * selection, rescues adding points, victims dying when left alone, the door's cost by rescues, and
 * the countdown that loses each level. Run names the scene to play, and Player.Run then continues
 * in it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level1Tests : Play
{
	// The gold key selected on the safe door, which rises for three seconds, then the axe.
	static readonly string[] axe = { "click key", Slot(0), "click safeDoor", "wait 3.1", "click axe" };

	/// <summary>
	/// Both properties read the same object, because Player.Setting puts the inventory script and
	/// the clock on one object.
	/// </summary>
	static settingScript Setting { get { return Find<settingScript>("Setting"); } }
	static clockScript Clock { get { return Find<clockScript>("Setting"); } }

	[Fact]
	public void SearchPutsEachFindInItsSlotAndHidesIt()
	{
		string screen = Run("level1", "click key1", "click safeDoor");
		Assert.Equal(0, Setting.inventory[1]);
		// Clicked before the carpet, key1 is not taken: its slot stays 0 and it is still listed
		// without "hidden".
		Assert.Contains("  key1 [key1] at 350,420\n", screen);
		Assert.Contains("text textTho: There is a gold keyhole here\n", screen);

		Run("level1", axe.Concat(new[] { "click carpet", "click key1", "click vase", "click key2" }).ToArray());
		Assert.Equal(new[] { 1, 1, 1, 1 }, Setting.inventory);
		foreach (string find in new[] { "key", "key1", "key2", "axe" })
			Assert.False(Find<Renderer>(find).enabled);
	}

	[Fact]
	public void SlotIsOffUntilHeldTogglesItsSelectionAndIsOffWhileTheSafeDoorRises()
	{
		string screen = Run("level1", "click key");
		// Slot buttons are 100 px wide and sit at the top of the screen: GUI rect y 0 to 100
		// prints as mouse y 840 - 0 - 100 = 740 up to 840.
		Assert.Contains("button x 0-100 y 740-840: \"keyNotSelected\"\n", screen);
		Assert.Contains("button x 100-200 y 740-840: \"empty\" (off)\n", screen);
		Player.Run(Slot(0));
		Assert.Contains("text textInv: Items Selected: Gold Key\n", Player.Run("wait 0.1"));
		Player.Run(Slot(0));
		Assert.Contains("text textInv: Items Selected\n", Player.Run("wait 0.1"));
		Player.Run(Slot(0));
		Assert.Contains("button x 0-100 y 740-840: \"goldKeySelected\" (off)\n", Player.Run("click safeDoor"));
		Player.Run(Slot(0));
		Assert.Equal(1, Setting.inventoryClick[0]);
		Assert.Contains("button x 0-100 y 740-840: \"goldKeySelected\"\n", Player.Run("wait 3.1"));
	}

	[Fact]
	public void AxeFreesTheHangingManAndTheSilverKeyFreesGuile()
	{
		string screen = Run("level1", axe.Concat(new[] { Slot(3), "click hangingMan", "click hangingMan", "wait 1" }).ToArray());
		// One rescue adds 500 to the 2500 the level starts with, and the second adds another 500,
		// giving 3500.
		Assert.Equal(3000, Clock.points);
		Assert.Equal(1, Setting.saved);
		Player.Run("click carpet");
		Player.Run("click key1");
		Player.Run(Slot(1));
		screen = Player.Run("click guile");
		Assert.Equal(3500, Clock.points);
		Assert.Equal(2, Setting.saved);
		Assert.True(Find<guileScript>("guile").callDead);
	}

	[Fact]
	public void VictimsLeftAloneDieAsThePointsFall()
	{
		Run("level1", "wait 124");
		string screen = Player.Run("wait 1.5");
		Assert.Contains("sound: hangingMan snap\n", screen);
		Assert.True(Find<Transform>("hangingMan").position.y < 0);
		Assert.Equal(0, Find<Transform>("guile").position.y);
		Assert.False(Find<Rigidbody>("head").useGravity);
		screen = Player.Run("wait 16");
		Assert.True(Find<Transform>("guile").position.y < 0);
		Assert.Contains("sound: head decap\n", screen);
		Assert.True(Find<Transform>("head").position.y < -6);
		foreach (string command in axe.Concat(new[] { Slot(3), "click hangingMan" }))
			Player.Run(command);
		// Freeing the hanging man after he has fallen adds nothing: points stay 2500 and saved
		// stays 0.
		Assert.Equal(2500, Clock.points);
		Assert.Equal(0, Setting.saved);
	}

	[Theory]
	[InlineData(0, 400)]
	[InlineData(1, 200)]
	[InlineData(2, 0)]
	public void DoorOpensWithTheThreeKeysSelectedAtACostBySaved(int saved, int cost)
	{
		Assert.Contains("text textTho: There are 3 keyholes here\n", Run("level1", "click door"));
		Run("level1", axe.Concat(new[] { "click carpet", "click key1", "click vase", "click key2" }).ToArray());
		if (saved > 0)
		{
			Player.Run(Slot(3));
			Player.Run("click hangingMan");
		}
		Player.Run("wait 1");
		Player.Run(Slot(1));
		if (saved > 1)
			Player.Run("click guile");
		Player.Run(Slot(2));
		Assert.Contains("text textTho: I escaped!\n", Player.Run("click door"));
		Player.Run("click door");
		// Expected points are 2500 - 400 = 2100 with no one saved, 3000 - 200 = 2800 with one, and
		// 3500 - 0 = 3500 with two.
		DoorOpens(Clock, 2500 + 500 * saved - cost, "Level2Story");
	}

	[Theory]
	[InlineData("level1", "Die in Level")]
	[InlineData("level2", "Die in Level")]
	[InlineData("level3", "loser")]
	public void ScoreCountsDownSixteenASecondAndBelowZeroTheLevelIsLost(string level, string lost)
	{
		Run(level, "wait 10");
		float points = Find<clockScript>(level == "level2" ? "babySetting" : "Setting").pointsRemaining;
		// After 10 s, 2500 - 16 * 10 = 2340, with the range absorbing float drift. At 156 s, 4
		// points remain, so the level is still playing; at 157 s the count is -12 and the lost
		// scene loads.
		Assert.InRange(points, 2340, 2341);
		Player.Run("wait 1");
		Assert.Equal(points - 16, Find<clockScript>(level == "level2" ? "babySetting" : "Setting").pointsRemaining, 2);
		Assert.StartsWith(level + " ", Player.Run("wait 145"));
		Assert.StartsWith(lost + " ", Player.Run("wait 1"));
	}
}
