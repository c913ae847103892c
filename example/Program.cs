/*
 * Wires a player and a shrapnel object together, starts them, and plays a sound from group 1. It
 * then steps the sprite sheet through five updates of 0.15 seconds each. Finally it fires the
 * shrapnel's trigger at the player and prints the hit count and the explosion's position.
 */
using System;
using UnityEngine;

var player = new GameObject("Player");
player.tag = "Player";
var source = player.AddComponent<AudioSource>();
var sound = player.AddComponent<RandomSound>();
sound.audioClips1 = new[] { new AudioClip { name = "Bang" } };
player.AddComponent<Renderer>();
var sheet = player.AddComponent<SpriteSheet>();
sheet.endFrame = 3;
sheet.numRows = sheet.numColumns = 2;
var control = player.AddComponent<PlayerControl>();
var shrapnel = new GameObject("Shrapnel");
shrapnel.AddComponent<ShrapnelControl>().explosion = new GameObject("Explosion");
// Start is sent before PlayRandomSound because the tests expect a clip to reach the object's
// AudioSource only after Start.
player.SendMessage("Start");
shrapnel.SendMessage("Start");
sound.PlayRandomSound(1);
Console.WriteLine("Played " + source.clip.name);
Time.deltaTime = 0.15f;
for (int i = 0; i < 5; i++) {
	player.SendMessage("Update");
	Console.WriteLine("Frame " + sheet.getCurrentFrame() + " at " + sheet.renderer.material.mainTextureOffset);
}
shrapnel.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
Console.WriteLine("Hits " + control.hits + ", explosion at " + GameObject.Find("Explosion(Clone)").transform.position);
