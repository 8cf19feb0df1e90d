/*
 * Plays each menu, story, instructions and end scene through Play, which starts a scene on the
 * player and returns the screen after each command, and checks which scene the screen names next.
 * Timed changes are checked on both sides of thirty seconds: at 29.8 seconds the scene still
 * shows, and 0.3 seconds later the next one does.
 */
using Xunit;

public class ScreensTests : Play
{
	[Fact]
	public void TitleButtonOpensTheInstructionsAndTheCursorFollowsTheMouse()
	{
		Assert.Contains("  cursor [Untagged] at 300,200\n", Run("startscreen", "click 300 200"));
		// Player.Run goes on from the scene Run started, so this click lands on the title screen.
		Assert.StartsWith("Instructions ", Player.Run("click 600 600"));
	}

	[Fact]
	public void ExitOpensTheLevel1Story()
	{
		Assert.StartsWith("Level1Story ", Run("startscreen", "click exit"));
	}

	[Theory]
	[InlineData("Level1Story", "Welcome. you have been chosen.", "Instructions")]
	[InlineData("Level2Story", "Now, stop this baby from crying.", "Instructions2")]
	[InlineData("Level3Story", "This is your final test.", "Instructions3")]
	public void StoryShowsItsTextAndGoesOnToItsInstructionsOnAClickOrAfterThirtySeconds(string story, string text, string instructions)
	{
		Assert.Contains(text, Run(story, "wait 0.1"));
		Assert.StartsWith(instructions + " ", Player.Run("click 10 10"));
		// Run starts the story afresh, so the thirty-second count begins again from zero rather
		// than going on from the earlier click.
		Assert.StartsWith(story + " ", Run(story, "wait 29.8"));
		Assert.StartsWith(instructions + " ", Player.Run("wait 0.3"));
	}

	[Theory]
	[InlineData("Instructions", "level1")]
	[InlineData("Instructions2", "level2")]
	[InlineData("Instructions3", "level3")]
	public void InstructionsStartTheirLevelOnAClick(string instructions, string level)
	{
		Assert.StartsWith(level + " ", Run(instructions, "click 10 10"));
	}

	[Theory]
	[InlineData("Escaped!")]
	[InlineData("loser")]
	[InlineData("Die in Level")]
	public void EndScreenGoesOnToTheCreditsOnAClick(string end)
	{
		Assert.StartsWith("credits ", Run(end, "click 10 10"));
	}

	[Fact]
	public void DieInLevelGoesOnToTheCreditsAfterThirtySecondsAndTheCreditsGoBackToTheStart()
	{
		Assert.StartsWith("Die in Level ", Run("Die in Level", "wait 29.8"));
		Assert.StartsWith("credits ", Player.Run("wait 0.3"));
		Assert.StartsWith("startscreen ", Player.Run("click 10 10"));
	}
}
