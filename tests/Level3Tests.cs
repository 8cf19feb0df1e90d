/*
 * Plays level 3 and checks that the keys and knife are taken and that the boxes and barrels slide
 * aside, each slide blocking the slots for about three seconds. It also checks that the knife on
 * the chained man gives the fourth key, and that each door opens for its own key set and score.
 */
using UnityEngine;
using Xunit;

public class Level3Tests : Play
{
	static setting3Script Setting { get { return Find<setting3Script>("Setting"); } }

	[Fact]
	public void SearchTakesTheKeysAndTheKnifeAndSlidesTheBoxesAndBarrels()
	{
		Run("level3", "click blackKey");
		Assert.Equal(0, Setting.inventory[2]);

		string screen = Run("level3", "click goldKey", "click silverKey", "click knife", "click box1");
		Assert.Contains("button x 0-100 y 740-840: \"keyNotSelected\" (off)\n", screen);
		Player.Run("wait 3.1");
		Player.Run("click blackKey");
		Assert.Contains("button x 0-100 y 740-840: \"keyNotSelected\" (off)\n", Player.Run("click box2"));
		Player.Run("wait 3.1");
		Assert.Contains("button x 0-100 y 740-840: \"keyNotSelected\" (off)\n", Player.Run("click barrel1"));
		Player.Run("wait 3.1");
		Assert.Contains("button x 0-100 y 740-840: \"keyNotSelected\"\n", Player.Run("click barrel2"));
		Player.Run("wait 3.1");
		// The fourth slot stays 0 because the man has not been killed in this run.
		Assert.Equal(new[] { 1, 1, 1, 0, 1 }, Setting.inventory);
		foreach (string find in new[] { "goldKey", "silverKey", "blackKey" })
			Assert.False(Find<Renderer>(find).enabled);
		Assert.True(Find<Transform>("box1").position.x < -18);
		Assert.True(Find<Transform>("box2").position.x > 8);
		Assert.True(Find<Transform>("barrel1").position.x < -10);
		Assert.True(Find<Transform>("barrel2").position.x < 8);
	}

	[Fact]
	public void KnifeSelectedOnTheManKillsHimAndGivesTheRedKey()
	{
		Assert.Contains("text textTho: What is inside of his cut?\n", Run("level3", "click knife", "click chainMan"));
		Player.Run(Slot(4));
		string screen = Player.Run("click chainMan");
		Assert.Contains("text textTho: I killed him...\n", screen);
		Assert.Contains("sound: chainMan stab\n", screen);
		Player.Run("wait 0.2");
		Assert.Equal(1, Setting.inventory[3]);
	}

	[Fact]
	public void GoodDoorOpensWithGoldSilverAndBlackOnceBox2AndBarrel1HaveMoved()
	{
		Assert.Contains("text textTho: There are 3 colored keyholes here\n", Run("level3", "click goodDoor"));
		Run("level3", "click goldKey", "click silverKey", "click box1", "click box2", "click barrel1", "wait 3.1", "click blackKey", Slot(0), Slot(1), Slot(2), "click goodDoor", "click goodDoor");
		// The good door leaves 3000 points, while the bad door in the next test leaves 2000.
		DoorOpens(Find<clockScript>("Setting"), 3000, "Escaped!");
	}

	[Fact]
	public void BadDoorOpensWithGoldRedAndBlackOnceTheManIsKilled()
	{
		Assert.Contains("text textTho: There are 3 colored keyholes here\n", Run("level3", "click badDoor"));
		Run("level3", "click goldKey", "click box1", "click knife", "wait 3.1", "click blackKey", Slot(4), "click chainMan", "wait 0.2", Slot(0), Slot(2), Slot(3), "click badDoor", "click badDoor");
		DoorOpens(Find<clockScript>("Setting"), 2000, "Escaped!");
	}

	[Fact]
	public void PropsSinkSlowly()
	{
		Run("level3", "wait 10");
		// After 10 s, or 300 frames, each prop has dropped about 0.01 from its starting y of 5.
		Assert.InRange(Find<Transform>("prop1").position.y, 4.989f, 4.991f);
		Assert.InRange(Find<Transform>("prop2").position.y, 4.989f, 4.991f);
	}
}
