/*
 * Drives the menu, missions and levels scenes by clicks and keys, setting PlayerPrefs between
 * frames, and checks which level loads, what is drawn and what is stored. Starting with 0 frames
 * lets a test set prefs before the first frame runs.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuPlaysSetsUpHelpsAndQuits()
	{
		Game.Start("menu");
		Game.Click("Play");
		Assert.Equal(1, Application.loadedLevel);

		Game.Start("menu", 0);
		PlayerPrefs.SetString("Music On", "True");
		Scenes.Frames(1);
		Game.Click("Settings");
		Game.Click("MusicOn");
		// Clicking MusicOn stores "False" and shows the MusicOff mark, and the sound buttons flip
		// Sound Status each way.
		Assert.Equal("False", PlayerPrefs.GetString("Music On"));
		Assert.True(GameObject.Find("MusicOff"));
		Game.Click("SoundOn");
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
		Game.Click("SoundOff");
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));

		Game.Click("Back");
		Game.Click("Help");
		Assert.True(Game.Drew("MainMenuUI.helpText"));
		Assert.False(Game.Drew("Play"));
		Game.Key(KeyCode.Space);
		// Space closes the help, and the menu is drawn again after one more frame.
		Scenes.Frames(1);
		Assert.False(Game.Drew("MainMenuUI.helpText"));
		Assert.True(Game.Drew("Play"));

		Game.Key(KeyCode.Escape);
		Assert.True(Game.Drew("QuitDialog"));
		Game.Click("No");
		Assert.False(Game.Drew("QuitDialog"));
		Game.Key(KeyCode.Escape);
		// Quit in the Escape dialog sets Engine.quit, while No only closes the dialog.
		Game.Click("Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MissionMenuSelectsAndStartsUnlockedMissions()
	{
		Game.Start("missions");
		Game.Click("Play");
		Assert.True(Game.Drew("MissionNumber", "1"));
		Assert.True(GameObject.Find("AdmobInterstitial"));
		Assert.False(Game.Get<Camera>("MainCamera").enabled);
		Assert.Equal(0, Application.loadedLevel);

		Game.Click("NextMission");
		Assert.True(Game.Drew("MissionNumber", "2"));
		Assert.True(Game.Drew("Lock"));
		Assert.False(Game.Drew("Start"));
		// Mission 2 stays locked, with no Start, until LevelSel is set to 2; with LevelSel 3, its
		// Start still loads level 2.
		PlayerPrefs.SetInt("LevelSel", 2);
		Scenes.Frames(1);
		Game.Click("Start");
		Assert.Equal(2, Application.loadedLevel);

		Game.Start("missions");
		PlayerPrefs.SetInt("LevelSel", 3);
		Game.Click("Play");
		Game.Click("NextMission");
		Game.Click("Start");
		Assert.Equal(2, Application.loadedLevel);

		Game.Start("missions");
		Game.Click("Play");
		Game.Click("MissionBack");
		Assert.True(Game.Get<Camera>("MainCamera").enabled);
		Assert.True(Game.Drew("Play"));
		Assert.False(Game.Drew("MissionNumber", "1"));
	}

	[Fact]
	public void LevelSelectOpensLevelsAsTheyAreUnlocked()
	{
		Game.Start("levels");
		// Two lock images are drawn when no level is stored; storing level 1 leaves one, and
		// Level2 then loads level 3.
		Assert.Equal(2, GUI.calls.FindAll(c => c.name.Contains("lock")).Count);
		Game.Click("scri.level1");
		Assert.Equal(2, Application.loadedLevel);

		Game.Start("levels", 0);
		PlayerPrefs.SetInt("level", 1);
		Scenes.Frames(1);
		Assert.Single(GUI.calls.FindAll(c => c.name.Contains("lock")));
		Game.Click("scri.Level2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void MusicMarkFollowsMusicOn()
	{
		Game.Start("menu");
		GameObject mark = Game.Get<musicselector>("MusicSelector").musicOff;
		PlayerPrefs.SetString("Music On", "True");
		Scenes.Frames(1);
		Assert.False(mark.activeSelf);
		// Only "True" counts as on, so "yes" shows the off mark.
		PlayerPrefs.SetString("Music On", "yes");
		Scenes.Frames(1);
		Assert.True(mark.activeSelf);
	}

	[Fact]
	public void FirstLaunchTurnsSoundEffectsOnButKeepsThemOff()
	{
		Game.Start("menu");
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Game.Start("menu", 0);
		// First launch stores "True", but a stored "False" is kept.
		PlayerPrefs.SetString("Sound Status", "False");
		Scenes.Frames(1);
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
	}

	[Fact]
	public void MenuArtStepsEveryNineteenFramesInItsOwnOrder()
	{
		Game.Start("menu", 0);
		List<string> shown = new List<string>();
		for (int frame = 1; frame <= 19 * 5; frame++)
		{
			Scenes.Frames(1);
			string art = GUI.calls.Find(c => c.name.StartsWith("Art")).name;
			// The art changes only on every 19th frame, going from Art6 to Art9, Art7, Art10, Art8
			// and back to Art6.
			if (frame % 19 == 0)
				shown.Add(art);
			else
				Assert.Equal(shown.Count > 0 ? shown[shown.Count - 1] : "Art6", art);
		}
		Assert.Equal(new[] { "Art9", "Art7", "Art10", "Art8", "Art6" }, shown);
	}
}
