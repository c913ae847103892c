/*
 * xUnit checks for random sound choice and its backup source, sprite-sheet stepping and wrapping,
 * cycle changes, and shrapnel hits, explosions and lifetime. Each test builds its own objects and
 * sends Start, Update or OnTriggerEnter by name. Time.deltaTime is static and shared, so a test
 * sets it before it sends Update.
 */
using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class Tests {
	[Fact]
	public void RandomSoundPlaysAClip () {
		var speaker = new GameObject("Speaker");
		var sound = speaker.AddComponent<RandomSound>();
		var backup = sound.backupAudioSource = new GameObject("Backup").AddComponent<AudioSource>();
		sound.audioClips2 = new[] { new AudioClip() };
		sound.audioClips3 = new AudioClip[0];
		// An empty group leaves the backup silent. Before Start, with no AudioSource on the
		// object, a group that has a clip should play through the backup.
		sound.PlayRandomSound(3);
		False(backup.isPlaying);
		sound.PlayRandomSound(2);
		True(backup.isPlaying);
		var source = speaker.AddComponent<AudioSource>();
		speaker.SendMessage("Start");
		sound.PlayRandomSound(2);
		Same(sound.audioClips2[0], source.clip);
	}

	[Fact]
	public void SpriteSheetStepsAndWraps () {
		var sprite = new GameObject("Sprite");
		var material = sprite.AddComponent<Renderer>().material;
		var sheet = sprite.AddComponent<SpriteSheet>();
		sheet.startFrame = sheet.numColumns = 2;
		sheet.endFrame = 3;
		sheet.numRows = 4;
		sprite.SendMessage("Start");
		// One cell of the sheet: two columns give 1/2 of the width, and four rows give 1/4 of the
		// height.
		Equal(new Vector2(0.5f, 0.25f), material.mainTextureScale);
		Time.deltaTime = 1;
		sprite.SendMessage("Update");
		Equal(new Vector2(0.5f, 0.25f), material.mainTextureOffset);
		sprite.SendMessage("Update");
		// A second one-second update passes endFrame 3, so the sheet records a full play and wraps
		// back to startFrame 2.
		True(sheet.hasPlayedOnce);
		Equal(2, sheet.getCurrentFrame());
	}

	[Fact]
	public void ChangeCycleRestarts () {
		var sheet = new GameObject("Cycle").AddComponent<SpriteSheet>();
		sheet.timeElapsed = 1;
		// A 0..0 cycle leaves the elapsed time as it was, while the range 4..6 moves the current
		// frame to 4.
		sheet.changeCycle(0, 0);
		Equal(1, sheet.timeElapsed);
		sheet.changeCycle(4, 6);
		Equal(4, sheet.getCurrentFrame());
	}

	/// <summary>
	/// Places the shrapnel at (1, 2, 3), gives it an explosion object with the given name, and
	/// starts it. It then fires its trigger with a new Collider on the other object. The object is
	/// returned so that callers can test whether it was destroyed.
	/// </summary>
	static GameObject Shrapnel (string explosion, GameObject other) {
		var shrapnel = new GameObject("Shrapnel");
		shrapnel.transform.position = new Vector3(1, 2, 3);
		shrapnel.AddComponent<ShrapnelControl>().explosion = new GameObject(explosion);
		shrapnel.SendMessage("Start");
		shrapnel.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
		return shrapnel;
	}

	[Fact]
	public void ShrapnelHitsThePlayer () {
		var player = new GameObject("Player");
		player.tag = "Player";
		var control = player.AddComponent<PlayerControl>();
		False(Shrapnel("Blast", player));
		Equal(1, control.hits);
		// Every object stays in one static list, so Find returns the newest clone. The test
		// expects the shrapnel's x and y, with z equal to 1.
		Equal(new Vector3(1, 2, 1), GameObject.Find("Blast(Clone)").transform.position);
	}

	[Fact]
	public void ShrapnelExplodesOnTerrainOnly () {
		var ground = new GameObject("Ground");
		// Untagged ground leaves the shrapnel alive. The Terrain tag destroys it and leaves a Dust
		// clone.
		True(Shrapnel("Dust", ground));
		ground.tag = "Terrain";
		False(Shrapnel("Dust", ground));
		True(GameObject.Find("Dust(Clone)"));
	}

	[Fact]
	public void ShrapnelEndsAfterLifeTime () {
		var shrapnel = Shrapnel("Spark", new GameObject("Rock"));
		Time.deltaTime = 1;
		shrapnel.SendMessage("Update");
		shrapnel.SendMessage("Update");
		// With deltaTime 1, the shrapnel survives two updates and is expected to be gone after the
		// third.
		True(shrapnel);
		shrapnel.SendMessage("Update");
		False(shrapnel);
	}
}
