/*
 * Drives the example's scene through Program.Line and checks the screen text, the state stack, the
 * time scale, the coins and the posted events. The engine loop's objects and Time.timeScale are
 * static, so each test's constructor clears and rebuilds the scene and records every posted event
 * in order. xUnit runs one class's tests one after another, which this shared state needs.
 */
using System.Linq;
using Xunit;
using GameEvent = StarStrike_Event<StarStrike_EventType, StarStrike_AttachmentKey>;

// each test runs the example's scene by its typed lines
public class JobTests
{
	private System.Collections.Generic.List<GameEvent> events;

	public JobTests()
	{
		this.NewScene();
	}

	private void NewScene()
	{
		UnityEngine.EngineLoop.objects.Clear();
		UnityEngine.Time.timeScale = 1.0f;
		Program.Scene();

		this.events = new();
		foreach (var eventType in System.Enum.GetValues<StarStrike_EventType>())
		{
			StarStrike_EventManagerInstance.GetInstance().AddListener(eventType, this.events.Add);
		}
	}

	private static bool Shows(string text)
	{
		return UnityEngine.EngineLoop.screen.Contains(text);
	}

	private static bool IsCurrentState(StarStrike_GameState state)
	{
		return StarStrike_GameStateManager.GetInstance().IsCurrentState(state);
	}

	private static int Coins()
	{
		return UnityEngine.GameObject.Find("UserProfile").GetComponent<UserProfileManager>().coins;
	}

	[Fact]
	public void QuitPrompt()
	{
		Program.Line("push QUIT");
		Assert.True(Shows("Are you sure?") && UnityEngine.Time.timeScale == 0.0f);

		// The point 600, 460 falls inside the no button, x 532 to 712 and y 420 to 500; 400, 460
		// below falls inside the yes button, x 312 to 492.
		Program.Line("click 600 460");
		Assert.True(IsCurrentState(StarStrike_GameState.PLAYING) && UnityEngine.Time.timeScale == 1.0f);
		Assert.Same(UnityEngine.GameObject.Find("QuitPrompt"), this.events.Single().GetAttachment(StarStrike_AttachmentKey.SOUND_SOURCE));

		Program.Line("push QUIT");
		Program.Line("click 400 460");
		Assert.True(IsCurrentState(StarStrike_GameState.QUIT_CONFIRMED) && UnityEngine.Time.timeScale == 1.0f);
		Assert.Equal("BUTTON_CLICKED QUIT_CONFIRMED BUTTON_CLICKED", string.Join(" ", this.events.Select(e => e.GetEventType())));
		Assert.True(UnityEngine.Application.loadedLevelName == "Mini_Game" && UnityEngine.EngineLoop.objects.Count == 0);
	}

	[Fact]
	public void UnlockPrompt()
	{
		Program.Line("push UNLOCK");
		// The test expects Space pressed at once to leave the prompt up, and Space pressed after a
		// 0.1 second wait to close it.
		Program.Line("Space");
		Assert.True(Shows("Heavy units unlocked!") && IsCurrentState(StarStrike_GameState.UNLOCK));

		Program.Line("wait 0.1");
		Program.Line("Space");
		Assert.True(IsCurrentState(StarStrike_GameState.PLAYING));

		Program.Line("push UNLOCK");
		// The point 500, 480 lies inside the confirm button, x 422 to 602 and y 440 to 520.
		Program.Line("click 500 480");
		Assert.True(IsCurrentState(StarStrike_GameState.PLAYING));
	}

	[Fact]
	public void LevelSummary()
	{
		foreach (var line in new[] { "score 120", "destroyed RANGED", "destroyed RANGED", "destroyed RANGED", "push LEVEL_SUMMARY" })
		{
			Program.Line(line);
		}
		Assert.Equal("[blank] Level Complete Score: 120 [blank] -  [blank] - x3 [blank] -  [button (422, 560, 180, 80)]", string.Join(" ", UnityEngine.EngineLoop.screen));

		// Both the Space key and a click inside the check button, x 422 to 602 and y 560 to 640,
		// are expected to load a level, which empties the objects, and to post one event sourced
		// from LevelSummary. Each case runs on a fresh scene.
		foreach (var line in new[] { "Space", "click 500 600" })
		{
			this.NewScene();
			var levelSummary = UnityEngine.GameObject.Find("LevelSummary");
			Program.Line("push LEVEL_SUMMARY");
			Program.Line(line);
			Assert.Empty(UnityEngine.EngineLoop.objects);
			Assert.Same(levelSummary, this.events.Single().GetAttachment(StarStrike_AttachmentKey.SOUND_SOURCE));
		}
	}

	[Fact]
	public void PanningInstruction()
	{
		Program.Line("pan");
		Assert.True(Shows("Drag to pan"));
		Program.Line("wait 3");
		Assert.False(Shows("Drag to pan"));
	}

	[Fact]
	public void CreditsShowUntilOk()
	{
		Program.Line("credits 25");
		Assert.True(Shows("You earned 25 coins from offers!") && Coins() == 25);

		// The point 500, 690 hits the OK button, x 462 to 562 and y 660 to 720. The popup is still
		// drawn in that frame, so an empty line runs one more frame before the screen is checked.
		Program.Line("click 500 690");
		Program.Line("");
		Assert.Empty(UnityEngine.EngineLoop.screen);
	}

	[Fact]
	public void PurchaseSucceeded()
	{
		UnityEngine.GameObject.Find("EventHandler").SendMessage("onPurchaseSucceeded", "coin_pack");
		Assert.Equal(100, Coins());
	}

	[Fact]
	public void PurchaseFailedOrUnknownGrantsNothing()
	{
		Program.Line("buy coin_pack");
		UnityEngine.GameObject.Find("EventHandler").SendMessage("onPurchaseSucceeded", "unknown_pack");
		Assert.True(Shows("The purchase failed.") && Coins() == 0);
	}

	[Fact]
	public void OnlyTheTopStateIsCurrent()
	{
		Program.Line("push QUIT");
		Program.Line("push UNLOCK");
		Assert.False(IsCurrentState(StarStrike_GameState.QUIT));
	}

	[Fact]
	public void FailedAssertionThrows()
	{
		Assert.Equal("levelManager must not be null.", Assert.Throws<System.Exception>(() => StarStrike_Assertion.AssertNotNull(null, "levelManager")).Message);
	}
}
