// Stand-in for Google Play Games on the object "gPlay": keeps the best score posted and the achievements unlocked, and logs them.
using System.Collections.Generic;
using UnityEngine;

public class playGamesStandIn : MonoBehaviour {
	public int bestScore;
	public List<string> achievements = new List<string>();

	public void postScore (int score) {
		if (score > bestScore) bestScore = score;
	}
	public void showLeaderboared () {
		Debug.Log("leaderboard: best score " + bestScore);
	}
	public void unlockAchievement (string id) {
		achievements.Add(id);
		Debug.Log("achievement unlocked: " + id);
	}
}
