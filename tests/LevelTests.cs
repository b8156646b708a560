/*
 * Runs scenes "1" and "4" through the Game helpers, setting health and positions directly and
 * stepping frames, to check winning, dying, the health bar, zombies and touch control. Sounds and
 * ads are checked through Logged, which reads the captured console log.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests
{
	static Transform Player { get { return GameObject.Find("Player").transform; } }

	/// <summary>
	/// Counts the log lines that match the pattern in full, one line at a time; the argument is a
	/// regular expression, so "Sound zombieAttack[12]" matches either zombieAttack1 or
	/// zombieAttack2.
	/// </summary>
	static int Logged(string line)
	{
		return Regex.Matches(Game.log.ToString(), "^" + line + "$", RegexOptions.Multiline).Count;
	}

	[Fact]
	public void ClearedLevelShowsTheWinScreenOnce()
	{
		Game.Start("1");
		Assert.False(Game.Drew("enemylength1.mainMenuBG"));
		Game.Get<StaticEnemyAI>("Zombie1").enemyHealth = 0;
		Scenes.Frames(3);
		Assert.True(GameObject.Find("Zombie2Body"));
		Assert.False(Game.Drew("enemylength1.mainMenuBG"));
		// Killing the second zombie draws the win background, stores level 1 and logs the
		// interstitial once; Next then loads level 3.
		Game.Get<StaticEnemyAI>("Zombie2").enemyHealth = 0;
		Scenes.Frames(3);
		Assert.True(Game.Drew("enemylength1.mainMenuBG"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, Logged("Interstitial shown"));
		Game.Click("Next");
		Assert.Equal(3, Application.loadedLevel);

		Game.Start("1");
		// Killing every zombie at once also wins, and Replay reloads level 1 with Zombie1Body
		// back.
		foreach (StaticEnemyAI zombie in Object.FindObjectsOfType(typeof(StaticEnemyAI)))
			zombie.enemyHealth = 0;
		Scenes.Frames(2);
		Game.Click("Replay");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(GameObject.Find("Zombie1Body"));
	}

	[Fact]
	public void PlayerDeathStopsTimeAndOffersRestartAndMenu()
	{
		Game.Start("1");
		playerHealth health = Game.Get<playerHealth>("PlayerHealth");
		Scenes.Trigger("Dino", "OnTriggerEnter");
		// PlayerDie is a static health value; 0 kills the player, and Replay sets it back to 1000.
		playerHealth.PlayerDie = 0;
		Scenes.Frames(1);
		Assert.False(health.Health1.activeSelf);
		Assert.True(Game.Playing("SpartanKing", "deathAnim"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Drew("playerHealth.mainMenuBG"));
		Game.Click("Replay");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1000, playerHealth.PlayerDie);
		Scenes.Frames(30);
		Assert.True(Game.Get<playerHealth>("PlayerHealth").Health1.activeSelf);
		Assert.Equal(0, Logged(".*couldn't be called."));
		Game.Touch(1, TouchPhase.Began, 200, 200);
		Game.Touch(1, TouchPhase.Moved, 200, 300);
		Scenes.Frames(10);
		Assert.True(Game.Playing("SpartanKing", "runPlayerAimForwAnim"));

		playerHealth.PlayerDie = 0;
		Scenes.Frames(1);
		Game.Click("Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void HealthBarFollowsPlayerHealth()
	{
		Game.Start("1");
		float full = GUI.calls.Find(c => c.name == "healthbar.clockFG").rect.width;
		// 500 is half of the 1000 a replay sets, so the foreground width halves, compared to three
		// decimal places.
		playerHealth.PlayerDie = 500;
		Scenes.Frames(1);
		Assert.Equal(full / 2, GUI.calls.Find(c => c.name == "healthbar.clockFG").rect.width, 3);
	}

	[Fact]
	public void ZombieWakesChasesBitesAndDies()
	{
		Game.Start("1");
		Object.Destroy(GameObject.Find("Zombie2"));
		Transform zombie = GameObject.Find("Zombie1").transform;
		Vector3 start = zombie.position;
		Scenes.Frames(90);
		Assert.Equal(start, zombie.position);
		Assert.Equal(0, Logged("Sound zombieAttack[12]"));

		// Placing the player eight units from the zombie on z wakes it: after 5 frames it has
		// closed in below 7.9 and runs rather than bites.
		Player.position = start + new Vector3(0, 0, -8);
		Scenes.Frames(5);
		Assert.True(Vector3.Distance(zombie.position, Player.position) < 7.9f);
		Assert.True(Game.Playing("Zombie1", "runAnim"));
		Assert.False(Game.Playing("Zombie1", "attackAnim"));

		Scenes.Frames(70);
		Assert.True(Game.Playing("Zombie1", "attackAnim"));
		// 70 frames later it bites: health is down by between 0.1 and 5, and an attack sound is
		// logged.
		Assert.InRange(playerHealth.PlayerDie, 995, 999.9f);
		Assert.True(Logged("Sound zombieAttack[12]") > 0);

		StaticEnemyAI ai = zombie.GetComponent<StaticEnemyAI>();
		// Once dead, the zombie's body goes at once; 180 frames later one ragdoll exists and
		// enemyHealth is back at 100, and 125 frames after that the ragdoll is gone.
		ai.enemyHealth = 0;
		Scenes.Frames(1);
		Assert.False(GameObject.Find("Zombie1Body"));
		Scenes.Frames(180);
		Assert.Equal(1, Game.Count("Ragdoll(Clone)"));
		Assert.Equal(100, ai.enemyHealth);
		Scenes.Frames(125);
		Assert.Equal(0, Game.Count("Ragdoll(Clone)"));
	}

	[Fact]
	public void ZombieHealthShowsOnlyAtItsSteps()
	{
		Game.Start("1");
		StaticEnemyAI zombie = Game.Get<StaticEnemyAI>("Zombie1");
		Player.position = zombie.transform.position + new Vector3(0, 0, -2);
		Scenes.Frames(2);
		// Each pair is a health value and the single bar, 1 to 4, left active; 80 and 60 share bar
		// 2, and 100 goes back to bar 1.
		foreach (int[] step in new[] { new[] { 80, 2 }, new[] { 60, 2 }, new[] { 40, 3 }, new[] { 20, 4 }, new[] { 100, 1 } })
		{
			zombie.enemyHealth = step[0];
			Scenes.Frames(1);
			GameObject[] bars = { zombie.Health1, zombie.Health2, zombie.Health3, zombie.Health4 };
			for (int i = 0; i < 4; i++)
				Assert.Equal(i + 1 == step[1], bars[i].activeSelf);
		}
	}

	[Fact]
	public void PlayerControlRunsTurnsAndStops()
	{
		Game.Start("1");
		PCRelativeControl control = Game.Get<PCRelativeControl>("Player");
		Scenes.Trigger("Dino", "OnTriggerEnter");
		Game.Touch(1, TouchPhase.Began, 200, 200);
		Game.Touch(1, TouchPhase.Moved, 200, 300);
		Scenes.Frames(10);
		// A 100-pixel upward drag on the left gives a full forward stick, but inside Dino's
		// trigger the run clip waits until the trigger is left.
		Assert.Equal(1, control.moveJoystick.position.y);
		Assert.False(Game.Playing("SpartanKing", "runPlayerAimForwAnim"));
		Scenes.Trigger("Dino", "OnTriggerExit");
		Scenes.Frames(1);
		Assert.True(Game.Playing("SpartanKing", "runPlayerAimForwAnim"));
		Assert.True(Player.position.z > 0.5f);
		Assert.Equal(0, Player.position.x, 3);

		// Dragging 60 pixels right on the right side turns the player by over 5 degrees in 10
		// frames.
		Game.Touch(2, TouchPhase.Began, 900, 300);
		Game.Touch(2, TouchPhase.Moved, 960, 300);
		Scenes.Frames(10);
		Assert.True(Player.eulerAngles.y > 5);

		playerHealth.PlayerDie = 0;
		Vector3 still = Player.position;
		Scenes.Frames(1);
		Assert.Equal(still, Player.position);

		control.OnEndGame();
		Assert.False(control.enabled);
		Assert.False(control.moveJoystick.enabled || control.rotateJoystick.enabled);
		Assert.Equal(0, control.moveJoystick.position.y);
	}

	[Fact]
	public void TouchSticksGiveInputsClipsAndTurns()
	{
		Game.Start("4");
		JoystickTouchJS sticks = Game.Get<JoystickTouchJS>("TouchSticks");
		Game.Touch(1, TouchPhase.Began, 200, 200);
		Game.Touch(1, TouchPhase.Moved, 280, 200);
		// Each Touch steps one frame; 80 pixels right gives 0.2 and 80 left gives -0.2, each with
		// its side's run clip, and 100 pixels up gives 0.5.
		Assert.Equal(0.2f, sticks.leftHorizontalInput);
		Assert.True(Game.Playing("SpartanKing", "runPlayerAimRightAnim"));
		Game.Touch(1, TouchPhase.Moved, 120, 200);
		Assert.Equal(-0.2f, sticks.leftHorizontalInput);
		Assert.True(Game.Playing("SpartanKing", "runPlayerAimLeftAnim"));
		Game.Touch(1, TouchPhase.Moved, 200, 300);
		Assert.Equal(0.5f, sticks.leftVerticalInput);
		Assert.True(Game.Playing("SpartanKing", "runPlayerAimForwAnim"));
		Scenes.Frames(10);
		Assert.True(Player.position.z > 0.3f);
		Game.Touch(1, TouchPhase.Ended, 200, 300);
		Assert.Equal(0, sticks.leftVerticalInput + sticks.leftHorizontalInput);

		Game.Touch(2, TouchPhase.Began, 900, 300);
		Game.Touch(2, TouchPhase.Moved, 950, 300, 10);
		Scenes.Frames(1);
		// The right stick reads the touch's deltaPosition: a dx of 10 gives 5, and the player
		// turns past 4 degrees in one frame.
		Assert.Equal(5, sticks.rightHorizontalInput, 3);
		Assert.True(Player.eulerAngles.y > 4);
	}

	[Fact]
	public void TouchOnTheCentreColumnClaimsNeitherStick()
	{
		Game.Start("4");
		JoystickTouchJS sticks = Game.Get<JoystickTouchJS>("TouchSticks");
		// A touch begun at x 640 moves neither stick, whichever way it is then dragged.
		Game.Touch(1, TouchPhase.Began, 640, 300);
		Game.Touch(1, TouchPhase.Moved, 540, 420, 10);
		Game.Touch(1, TouchPhase.Moved, 740, 420, 10);
		Assert.Equal(0, sticks.leftHorizontalInput + sticks.leftVerticalInput + sticks.rightHorizontalInput);
	}
}
