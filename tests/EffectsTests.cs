/*
 * Checks the effects in scene "1" by starting it with Game.Start, stepping frames with
 * Scenes.Frames, and reading transforms, active flags and material values.
 */
using UnityEngine;
using Xunit;

public class EffectsTests
{
	[Fact]
	public void GrenadeSpinsAndExplodesWhereItIsHit()
	{
		Game.Start("1");
		Transform grenade = GameObject.Find("Grenade").transform;
		Scenes.Frames(5);
		Assert.NotEqual(0, grenade.eulerAngles.x);
		Scenes.Hit("Grenade");
		Scenes.Frames(1);
		// One frame after the hit the grenade is gone, and its Explosion clone sits at (2, 1, 5).
		Assert.False(GameObject.Find("Grenade"));
		Assert.Equal(new Vector3(2, 1, 5), GameObject.Find("Explosion(Clone)").transform.position);
	}

	[Fact]
	public void EachKeyShowsTheNextWaterWhichMoves()
	{
		Game.Start("1");
		GameObject[] waters = Game.Get<ChangeWater>("WaterSwitch").waters;
		Game.Key(KeyCode.Space);
		Assert.False(waters[0].activeSelf);
		Assert.True(waters[1].activeSelf);
		Game.Key(KeyCode.Space);
		Assert.True(waters[0].activeSelf);
		Assert.False(waters[1].activeSelf);

		Material water = waters[0].renderer.material;
		Assert.True(water.mainTextureOffset.x > 0);
		Assert.Equal(0.5f, water.color.a);
	}

	[Fact]
	public void GrassWavesOnlyWithSpeed()
	{
		Game.Start("1");
		Material grass = GameObject.Find("Grass").renderer.material;
		Scenes.Frames(10);
		Vector4 wave = grass.GetVector("_WaveAndDistance");
		Assert.True(wave.x > 0 && wave.y < 0);
		// Once this vector is written by hand, it stays exactly as set over the next ten frames.
		grass.SetVector("_WaveAndDistance", new Vector4(0.3f, -0.3f, 0, 0));
		Scenes.Frames(10);
		Assert.Equal(new Vector4(0.3f, -0.3f, 0, 0), grass.GetVector("_WaveAndDistance"));
	}

	[Fact]
	public void ParachuteIntroSwitchesCameras()
	{
		Game.Start("1");
		Switch intro = Game.Get<Switch>("Switch");
		// After 180 frames the parachute is hidden and the player camera shows; 60 frames later
		// the parachute appears with both cameras off.
		Scenes.Frames(60 * 3);
		Assert.False(intro.Parachute.activeSelf);
		Assert.True(intro.CameraPlayer.activeSelf);
		Scenes.Frames(60);
		Assert.True(intro.Parachute.activeSelf);
		Assert.False(intro.CameraPlayer.activeSelf || intro.CameraParachute.activeSelf);
		Scenes.Frames(60 * 10);
		Assert.True(intro.CameraParachute.activeSelf);
	}
}
