/*
 * Plays level 2 and checks that each key is taken only after its item and that the drawer blocks
 * the slots while it opens. It also checks that the cradle rocks until the bottle, diaper and
 * pacifier are used on it, and that the door's final score depends on whether the baby is calm.
 */
using UnityEngine;
using Xunit;

public class Level2Tests : Play
{
	/// <summary>
	/// The drawer needs the 3.1 s wait, about 93 frames, before its keys can be taken.
	/// </summary>
	static readonly string[] search = { "click bottle", "click diaper2", "click pacifier", "click drawer", "wait 3.1", "click babykey1", "click babykey2", "click babykey3" };

	static babySettingScript Setting { get { return Find<babySettingScript>("babySetting"); } }

	[Fact]
	public void SearchTakesTheItemsAndEachKeyOnlyAfterItsItem()
	{
		Run("level2", "click babykey1", "click babykey2", "click babykey3");
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, Setting.inventory);

		string screen = Run("level2", "click bottle", "click diaper2", "click pacifier", "click drawer");
		// The fourth slot sits at x 300 to 400, 100 px per slot, and reads "(off)" until the
		// drawer has finished opening.
		Assert.Contains("button x 300-400 y 740-840: \"bottleNotSelected\" (off)\n", screen);
		Assert.Contains("button x 300-400 y 740-840: \"bottleNotSelected\"\n", Player.Run("wait 3.1"));
		Player.Run("click babykey1");
		Player.Run("click babykey2");
		Player.Run("click babykey3");
		Player.Run("click jar");
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Setting.inventory);
		foreach (string find in new[] { "bottle", "diaper2", "pacifier", "babykey1", "babykey2", "babykey3", "jar" })
			Assert.False(Find<Renderer>(find).enabled);
	}

	[Fact]
	public void CradleRocksAndTheThreeItemsCalmTheBaby()
	{
		Run("level2", "wait 1.1");
		// The cradle's rotation.x swings between +0.025 and -0.025, one side after 1.1 s and the
		// other a second later.
		Assert.Equal(0.025f, Find<Transform>("cradle").rotation.x);
		Player.Run("wait 1");
		Assert.Equal(-0.025f, Find<Transform>("cradle").rotation.x);

		Run("level2", "click bottle", "click diaper2", "click pacifier", "wait 0.6", Slot(3));
		string screen = Player.Run("click cradle");
		Assert.Contains("text textTho: I see 3 items that can calm a baby\n", screen);
		Assert.Contains("sound: bottle bottle\n", screen);
		Assert.Equal(0, Setting.inventory[3]);
		Player.Run("wait 0.6");
		Player.Run(Slot(4));
		Player.Run(Slot(5));
		Assert.Contains("sound: pacifier pacifier\n", Player.Run("click cradle"));
		screen = Player.Run("wait 0.6");
		Assert.Equal(3000, Find<clockScript>("babySetting").points);
		Assert.Contains("muted: cradle\n", screen);
		Assert.Contains("text textTho: The baby seems calm\n", Player.Run("click cradle"));
	}

	[Theory]
	[InlineData(false, -350)]
	[InlineData(true, 500)]
	public void DoorOpensWithTheThreeKeysSelectedAndCostsMoreWhileTheBabyCries(bool calm, int change)
	{
		Assert.Contains("text textTho: There are 3 keyholes here\n", Run("level2", "click door"));
		Run("level2", search);
		if (calm)
		{
			Player.Run(Slot(3));
			Player.Run(Slot(4));
			Player.Run(Slot(5));
			Player.Run("click cradle");
		}
		Player.Run("wait 0.6");
		Player.Run(Slot(0));
		Player.Run(Slot(1));
		Player.Run(Slot(2));
		Player.Run("click door");
		Player.Run("click door");
		// A calm baby gives 2500 + 500 = 3000; a crying one gives 2500 - 350 = 2150.
		DoorOpens(Find<clockScript>("babySetting"), 2500 + change, "Level3Story");
	}
}
