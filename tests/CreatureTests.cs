/*
 * Plays the level scene through Program's text commands and checks the creature's cycle: how long
 * it takes to appear near the player's floor, how long it stays, the catch and game over, the
 * danger box colour, and the lever and zone that switch the spawner. Each test starts from a fresh
 * load of scene 2. The creature is looked up as the active object named "samantha(Clone)", so null
 * means no clone is in the scene.
 */
using System;
using UnityEngine;
using Xunit;

public class CreatureTests : Play
{
	public CreatureTests()
	{
		Program.start(2);
	}

	static GameObject creature()
	{
		return GameObject.Find("samantha(Clone)");
	}

	/// <summary>Game seconds of "wait 0.1" commands until the creature is there or gone.</summary>
	static float waitWhile(Func<bool> waiting)
	{
		float seconds = 0;
		// Each "wait 0.1" runs Math.Round(0.1 / 0.1) = 1 frame, then one idle frame, so 2 frames
		// of 0.1 s each: 0.2 game seconds per command, stopping at 100.
		for(; waiting() && seconds < 100; seconds += 2 * Engine.step) run("wait 0.1");
		return seconds;
	}

	static void near(float x, float y, float z)
	{
		// Within half a unit of the given point.
		Assert.True(Vector3.Distance(new Vector3(x, y, z), creature().transform.position) < 0.5f);
	}

	/// <summary>Moves the player that far behind the creature.</summary>
	static void behind(float distance)
	{
		Vector3 at = creature().transform.position;
		// Same x and y as the creature, but that many units toward -z.
		run("move " + at.x + " " + at.y + " " + (at.z - distance));
	}

	[Fact]
	public void creatureComesNearThePlayerOnItsFloorAndGoesInCycles()
	{
		run("move 0 -3 0");
		// The 0.2 s steps of waitWhile allow the measured time to run up to 50.2.
		Assert.InRange(waitWhile(() => creature() == null), 40, 50.2f);
		near(0, -3, 15);
		run("move 0 -3 -1000");
		Assert.InRange(waitWhile(() => creature() != null), 20, 30.2f);
		Assert.InRange(waitWhile(() => creature() == null), 40, 50.2f);
		near(0, -3, -20);
		run("move 0 0 1000");
		Assert.InRange(waitWhile(() => creature() != null), 20, 30.2f);
		Assert.InRange(waitWhile(() => creature() == null), 40, 50.2f);
		near(40, 0, 20);
	}

	[Fact]
	public void caughtPlayerHearsTheCatchAndGetsGameOver()
	{
		waitWhile(() => creature() == null);
		run("wait 0.1");
		Assert.Null(GameObject.Find("gameOverCamera"));
		AudioSource eye = find<AudioSource>("Player Camera");
		// The catch sound plays on the player camera's AudioSource.
		waitWhile(() => eye.clip.name != "catch");
		Assert.True(eye.isPlaying);
		Assert.False(creature().GetComponent<AudioSource>().enabled);
		Assert.NotNull(GameObject.Find("gameOverCamera"));
		Vector3 stopped = creature().transform.position;
		Assert.True(Vector3.Distance(stopped, new Vector3(0, 0, 0)) < 2);
		Assert.False(shows("label \"GAME OVER\""));
		Assert.False(shows("box"));
		// 19 frames plus one idle frame make 2 more seconds.
		run("wait 1.9");
		Assert.True(shows("label \"GAME OVER\""));
		Assert.Equal(stopped, creature().transform.position);
		run("click 960 800");
		Assert.True(shows("button \"Play\""));
		run("click 960 450");
		waitWhile(() => creature() == null);
		run("wait 0.1");
		Assert.Null(GameObject.Find("gameOverCamera"));
	}

	[Fact]
	public void laterCreatureAlsoShowsTheGameOverCamera()
	{
		run("move 0 0 -1000");
		waitWhile(() => creature() == null);
		waitWhile(() => creature() != null);
		run("move 0 0 1");
		Assert.DoesNotContain("exception", output("wait 60"));
		Assert.NotNull(GameObject.Find("gameOverCamera"));
		Assert.False(creature().GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void dangerBoxTurnsFromGreenToRedAsTheCreatureNears()
	{
		// Green at rest, drawn at 0,100 with a size of 50x50; at 12, 7.5 and 4 units behind the
		// creature, the box is green, then half red and half green, then red.
		Assert.True(shows("box rgb(0,1,0) 0,100 50x50"));
		waitWhile(() => creature() == null);
		behind(12);
		Assert.True(shows("box rgb(0,1,0)"));
		behind(7.5f);
		Assert.True(shows("box rgb(0.5,0.5,0)"));
		behind(4);
		Assert.True(shows("box rgb(1,0,0)"));
	}

	[Fact]
	public void leverStopsTheCreatureAndTheZoneStartsItOnce()
	{
		waitWhile(() => creature() == null);
		// The lever is at 30,0,3, so a centred tap from x 30 meets it three units ahead.
		run("move 30 0 0", "click 960 540");
		Assert.Null(creature());
		Spawner spawner = find<Spawner>("Spawner");
		Assert.False(spawner.canSpawn);
		// The key lies inside the zone. The zone's trigger meets it, but the spawner stays off.
		GameObject.Find("key").transform.position = new Vector3(40, 0, 0);
		run("wait 60");
		Assert.Null(creature());
		Assert.False(spawner.canSpawn);
		// At x 39 the player is 1 unit from the zone, which is less than 1 + 0.5, so the trigger
		// fires.
		run("move 39 0 0");
		Assert.True(spawner.canSpawn);
		// The zone is gone once it has fired, so a second pass does not turn the spawner on again.
		Assert.Null(GameObject.Find("zone"));
		run("move 30 0 0", "click 960 540", "move 40 0 0");
		Assert.False(spawner.canSpawn);
	}

	[Fact]
	public void cameraEffectsMeasureTheDistanceToSamanthaWithoutErrors()
	{
		Assert.DoesNotContain("exception", output("wait 1"));
	}
}
