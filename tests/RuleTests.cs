/*
 * Pins down single rules of the match, the user's kicks, the computer player and the tutorial.
 * Each test sets positions, velocities or footballControls fields and runs only the few frames the
 * rule needs. Every test starts from its own scene load, through Load, Match or Lesson.
 */
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on, grouped by the part of the game they belong to.
public class MatchRuleTests : Game
{
	[Fact]
	public void ClockShowsALeadingZeroBelowTenSeconds() {
		footballControls controls = Match(beginner);
		// Three frames later the timer is about 9.45, which the clock shows as 09.
		controls.timer = 9.5f;
		player.Wait(0.05f);
		Assert.True(Drawn("09"));
	}
	
	[Theory]
	[InlineData(2, 1, "YOU WIN!!!")]
	[InlineData(1, 2, "YOU LOSE!!!")]
	public void ResultFollowsTheScore(int user, int computer, string result) {
		footballControls controls = Match(beginner);
		controls.round = 1;
		// In the second half, six frames take the timer from 1.05 to about 0.95, and the goals set
		// here decide which banner is drawn.
		controls.timer = 1.05f;
		controls.ronaldoGoals = user;
		controls.messiGoals = computer;
		player.Wait(0.1f);
		Assert.True(Drawn(result));
	}
	
	[Theory]
	[InlineData(-2, 0, -4, 0)]
	[InlineData(3, 0, 4, 0)]
	[InlineData(10, 0, 8, 0)]
	[InlineData(0, 5, 0, 3)]
	[InlineData(-10, -5, -8, -3)]
	public void BallSpeedIsKeptWithinItsLimits(float vx, float vy, float keptX, float keptY) {
		Match(beginner);
		Place("football", 0, 0, vx, vy);
		// Frames(1/60) rounds to exactly one frame. In that frame, x speeds below 4 rise to 4,
		// those above 8 fall to 8, a zero x stays zero, and y is cut to 3 in either direction.
		player.Wait(Player.frameTime);
		Assert.Equal((keptX, keptY), Velocity("football"));
	}
	
	[Fact]
	public void BallPastTheLeftGoalLineScoresForTheComputer() {
		footballControls controls = Match(beginner);
		Place("football", -6.15f, 0, 0, 0);
		// At rest, -6.15 is still inside the -6.2 line. Moving at -4, one frame takes the ball to
		// about -6.22.
		player.Wait(0.1f);
		Assert.Equal(0, controls.messiGoals);
		Place("football", -6.15f, 0, -4, 0);
		player.Wait(0.1f);
		Assert.Equal(1, controls.messiGoals);
		Assert.Equal(0, controls.ronaldoGoals);
	}
	
	[Fact]
	public void PauseHoldsAPendingRelaunch() {
		Match(beginner);
		Place("football", 6.1f, 0, 4, 0);
		player.Wait(0.1f);
		player.Key(KeyCode.Escape);
		// With timeScale at 0, the engine's scaled clock does not advance, so no coroutine's
		// WaitForSeconds can run out during these three seconds.
		player.Wait(3);
		Assert.True(At("football").x > 6.2f);
		player.Tap(400, 240);
		player.Wait(2.1f);
		Assert.Equal(4, System.Math.Abs(Velocity("football").Item1));
	}
	
	[Fact]
	public void MuteSilencesTheKickAndClosesTheMenu() {
		footballControls controls = Match(beginner);
		player.Key(KeyCode.Escape);
		player.Tap(160, 240);
		Assert.False(controls.isGamePaused);
		Place("football", -4.6f, 0, 0, 0);
		player.Tap(600, 240);
		Assert.Equal((8f, 0f), Velocity("football"));
		Assert.DoesNotContain("sound kick", reports);
	}
}

public class UserKickTests : Game
{
	[Theory]
	[InlineData(400, -3)]
	[InlineData(80, 3)]
	public void KickDirectionFollowsTheReleaseThird(float y, float vy) {
		Match(beginner);
		Place("football", -4.6f, 0, 0, 0);
		// GUI y 400 and 80 lie in the lower and upper thirds of 480, and they aim the kick down
		// and up.
		player.Tap(600, y);
		Assert.Equal((8f, vy), Velocity("football"));
	}
	
	[Fact]
	public void KickOutOfReachMovesNothing() {
		Match(beginner);
		// The ball is 1.1 from ronaldo at -5.4, while the kicking tests use -4.6, which is 0.8
		// away.
		Place("football", -4.3f, 0, 0, 0);
		player.Tap(600, 240);
		Assert.Equal((0f, 0f), Velocity("football"));
		Assert.DoesNotContain("sound kick", reports);
	}
}

public class ComputerTests : Game
{
	[Theory]
	[InlineData(0.5f, "mid")]
	[InlineData(-0.5f, "mid")]
	[InlineData(0.51f, "top")]
	[InlineData(-0.51f, "bot")]
	public void RegionBandsSplitAtHalfAUnit(float y, string region) {
		Load("main");
		Place("ronaldo", -5.4f, y, 0, 0);
		// No frame has run, so GetRegion sees only the placed position: 0.5 above or below the
		// centre still counts as mid.
		Assert.Equal(region, GameObject.Find("messi").GetComponent<mMovement>().GetRegion(GameObject.Find("ronaldo")));
	}
	
	[Theory]
	[InlineData(2, 0, -3)]
	[InlineData(-2, 0, 3)]
	[InlineData(2, -1, 0)]
	public void ExpertAimsFromBothRegions(float userY, float computerY, float vy) {
		Match(expert);
		Place("ronaldo", -5.4f, userY, 0, 0);
		Place("messi", 5.4f, computerY, 0, 0);
		Place("football", 4.8f, computerY, 4, 0);
		player.Wait(0.1f);
		Assert.Equal((-8f, vy), Velocity("football"));
	}
	
	[Theory]
	[InlineData(beginner, 0)]
	[InlineData(intermediate, 4)]
	public void BeginnerReactsOnlyPastItsLaterThreshold(float difficulty, float vy) {
		Match(difficulty);
		// For one frame the ball is at x 1: the intermediate computer already moves up at 4, while
		// the beginner does not yet.
		Place("football", 1, 2, 4, 0);
		player.Wait(Player.frameTime);
		Assert.Equal(vy, Velocity("messi").Item2);
	}
	
	[Fact]
	public void ExpertWalksBackToTheCentreWhileTheBallIsAway() {
		Match(expert);
		Place("football", -3, 0, 0, 0);
		Place("messi", 5.4f, 2, 0, 0);
		player.Wait(1);
		Assert.InRange(At("messi").y, -0.1f, 0.1f);
		Assert.Contains("Move down", reports);
	}
}

public class TutorialTests : Game
{
	// The tutorial at the given lesson, its banner over.
	void Lesson(int step) {
		// 126 frames get past the banner, and each tap of (400, 440) presses next once.
		Load("tutorial");
		player.Wait(2.1f);
		for(int i = 0; i < step; i++)
			player.Tap(400, 440);
	}
	
	[Fact]
	public void WalkLessonsMoveOnlyInTheirZone() {
		Lesson(0);
		player.Hold(100, 400, 0.5f);
		Assert.Equal(0, At("ronaldo").y);
		Lesson(1);
		player.Hold(100, 100, 0.5f);
		Assert.Equal(0, At("ronaldo").y);
	}
	
	[Fact]
	public void KickLessonKicksOnceAndOnlyInItsThird() {
		Lesson(2);
		player.Tap(600, 240);
		Assert.Equal((0f, 0f), Velocity("football"));
		player.Tap(600, 80);
		Place("football", -4.6f, 0, 0, 0);
		player.Tap(600, 80);
		Assert.Equal((0f, 0f), Velocity("football"));
	}
	
	[Fact]
	public void DownKickZoneStartsAFifteenthRightOfTheCentre() {
		Lesson(4);
		// A fifteenth of 800 is about 53.3, so the zone starts near x 453: 440 lies outside it and
		// 460 inside.
		player.Tap(440, 400);
		Assert.Equal((0f, 0f), Velocity("football"));
		player.Tap(460, 400);
		Assert.Equal((8f, -3f), Velocity("football"));
	}
}
