/*
 * Counts the hits the player takes; in the tests, shrapnel contact raises it.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
	public int hits = 0;

	public void TakeHit () {
		hits++;
	}
}
