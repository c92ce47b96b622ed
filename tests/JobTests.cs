/*
 * Plays each job end to end through the Player commands, which turn GUI points into touches and
 * clicks. It then checks scene loads, drawn GUI text, bodies' positions and velocities, and the
 * engine's reports. Each Tap or Key runs its own frames, and a scene load lands at the end of its
 * frame, so an assertion made right after a command already sees the new scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of shared/JOBS.md, driven as the player program drives the game.
public class JobTests : Game
{
	[Fact]
	public void SplashSlidesTheTitleThenLoadsTheMenu() {
		Load("splash");
		player.Wait(1);
		// After 60 frames the title is still drawn right of x 100 and the scene is still splash;
		// 66 more frames reach the menu.
		Assert.True(GUI.drawn.Single(d => d.text == "LOGITASH").rect.x > 100);
		Assert.Equal("splash", Engine.scene);
		player.Wait(1.1f);
		Assert.Equal("menu", Engine.scene);
	}
	
	[Theory]
	[InlineData(190, "main")]
	[InlineData(282, "tutorial")]
	public void MenuButtonsLoadTheirScenes(float y, string scene) {
		Load("menu");
		// Tap takes two frames, Began and then Ended with the click, so the button's load has
		// happened before the assertion runs.
		player.Tap(214, y);
		Assert.Equal(scene, Engine.scene);
	}
	
	[Fact]
	public void MenuExitAndBackKeyQuit() {
		Load("menu");
		player.Tap(214, 374);
		Assert.True(Engine.quit);
		Load("menu");
		player.Key(KeyCode.Escape);
		Assert.True(Engine.quit);
	}
	
	[Fact]
	public void DifficultyChoiceStartsTheMatchAfterGetReady() {
		Load("main");
		player.Wait(0.1f);
		Assert.True(Drawn("BEGINNER"));
		player.Tap(400, intermediate);
		player.Wait(0.5f);
		Assert.False(Drawn("INTERMEDIATE"));
		Assert.True(Drawn("GET READY"));
		Assert.Contains("sound half", reports);
		Assert.Equal((0f, 0f), Velocity("football"));
		player.Wait(2);
		// Two seconds after GET READY, the clock label reads 45 and the ball has been launched at
		// 4 units a second, in one direction or the other.
		Assert.True(Drawn("45"));
		Assert.Equal(4, Math.Abs(Velocity("football").Item1));
	}
	
	[Fact]
	public void UserWalksWhileHoldingAndKicksOnRelease() {
		Match(beginner);
		// GUI y 100 becomes touch y 380 on the 480-high screen, near the top, so ronaldo walks up.
		// The later 2.5 s hold low on the screen reaches the -3.3 limit.
		player.Hold(100, 100, 0.5f);
		Assert.True(At("ronaldo").y > 1.5f);
		player.Wait(0.1f);
		Assert.Equal(0, Velocity("ronaldo").Item2);
		player.Hold(100, 400, 2.5f);
		Assert.Equal(-3.3f, At("ronaldo").y);
		Place("ronaldo", -5.4f, 0, 0, 0);
		// The ball is 0.8 in front of ronaldo's centre, close enough for the release on the right
		// to kick it.
		Place("football", -4.6f, 0, 0, 0);
		player.Tap(600, 240);
		Assert.Equal((8f, 0f), Velocity("football"));
		Assert.Contains("sound kick", reports);
	}
	
	[Fact]
	public void ComputerFollowsTheBallAndKicksItBack() {
		Match(intermediate);
		// The ball heads toward messi at 4 units a second, 1.5 above the centre, so he rises to
		// meet it and sends it back at 8.
		Place("football", 0, 1.5f, 4, 0);
		player.Wait(0.5f);
		Assert.True(At("messi").y > 0.5f);
		player.Wait(1);
		Assert.Equal(-8, Velocity("football").Item1);
		Assert.Contains(Velocity("football").Item2, new[] { -3f, 0, 3 });
		Assert.Contains("Apply kick", reports);
	}
	
	[Fact]
	public void GoalScoresThenBallStopsRecentresAndRelaunches() {
		footballControls controls = Match(beginner);
		// At 4 units a second, the ball passes the 6.2 goal line within two of the three frames:
		// 6.17, then 6.23.
		Place("football", 6.1f, 0, 4, 0);
		player.Wait(0.05f);
		Assert.Equal(1, controls.ronaldoGoals);
		Assert.Contains("sound goal", reports);
		Assert.Contains(GUI.drawn, d => d.text == "1" && d.rect.y == 432);
		player.Wait(0.4f);
		Assert.Equal((0f, 0f), Velocity("football"));
		Place("messi", 5.4f, 2, 0, 0);
		player.Wait(0.6f);
		Assert.Equal((0f, 0f), (At("football").x, At("football").y));
		Assert.Equal(0, At("messi").y);
		player.Wait(1.1f);
		Assert.Equal(4, Math.Abs(Velocity("football").Item1));
	}
	
	[Fact]
	public void HalfTimeThenResultWithRestart() {
		footballControls controls = Match(beginner);
		// A timer set just above one second runs out within the 12 frames of the wait.
		controls.timer = 1.1f;
		player.Wait(0.2f);
		Assert.Equal(1, controls.round);
		Assert.True(Drawn("HALF TIME"));
		player.Wait(3);
		Assert.Equal(4, Math.Abs(Velocity("football").Item1));
		controls.timer = 1.1f;
		// Cleared so that the single half sound counted below is the full-time one.
		reports.Clear();
		player.Wait(1);
		Assert.True(Drawn("DRAW!!!"));
		Assert.Equal((0f, 0f), Velocity("football"));
		Assert.Single(reports, "sound half");
		Assert.Equal(100, At("ads").x);
		player.Tap(520, 240);
		Assert.Equal("main", Engine.scene);
	}
	
	[Fact]
	public void EscapePausesTimeUntilResume() {
		footballControls controls = Match(beginner);
		player.Key(KeyCode.Escape);
		float timer = controls.timer;
		player.Wait(1);
		// With timeScale at 0, each frame's deltaTime is 0, so neither the engine clock nor the
		// match timer moves.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(timer, controls.timer);
		Assert.True(Drawn("resume"));
		player.Tap(400, 240);
		player.Wait(0.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.True(controls.timer < timer);
	}
	
	[Theory]
	[InlineData(520, "main")]
	[InlineData(640, "menu")]
	[InlineData(280, "tutorial")]
	public void PauseButtonsLoadTheirScenes(float x, string scene) {
		Match(beginner);
		player.Key(KeyCode.Escape);
		player.Tap(x, 240);
		Assert.Equal(scene, Engine.scene);
	}
	
	[Fact]
	public void TutorialLessonsThenNextLoadsMain() {
		Load("tutorial");
		player.Key(KeyCode.Escape);
		Assert.Equal("menu", Engine.scene);
		Load("tutorial");
		// After one second the banner still shows; the further 1.1 s gets past it before the first
		// walk lesson.
		player.Wait(1);
		Assert.True(Drawn("TUTORIAL"));
		player.Wait(1.1f);
		player.Hold(100, 100, 0.5f);
		Assert.True(At("ronaldo").y > 1);
		// (400, 440) is the next button, pressed once per lesson. The kick lessons then use the
		// upper, middle and lower thirds of the 480-high screen.
		player.Tap(400, 440);
		player.Hold(100, 400, 1);
		Assert.True(At("ronaldo").y < 0);
		player.Tap(400, 440);
		player.Tap(600, 80);
		Assert.Equal((8f, 3f), Velocity("football"));
		player.Tap(400, 440);
		player.Tap(600, 240);
		Assert.Equal((8f, 0f), Velocity("football"));
		player.Tap(400, 440);
		player.Tap(600, 400);
		Assert.Equal((8f, -3f), Velocity("football"));
		player.Tap(400, 440);
		player.Wait(0.1f);
		Assert.Equal("main", Engine.scene);
	}
}
