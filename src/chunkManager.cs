/*
 * Adds the player's x travel to dist while running; lastX still updates when stopped, so ground
 * covered while stopped is never counted later.
 */
using UnityEngine;

[System.Serializable]
public class chunkManager : MonoBehaviour {
	public Transform player;
	public float dist;
	public int chunksPassed;
	bool running = true;
	float lastX;

	void Start () {
		lastX = player.position.x;
	}
	void Update () {
		if (running) {
			dist += player.position.x - lastX;
		}
		lastX = player.position.x;
	}
	public void stopRunning () {
		running = false;
	}
	public void startRunning () {
		running = true;
	}
}
