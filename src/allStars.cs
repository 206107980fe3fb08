/*
 * Counts which of 120 PlayerPrefs star flags are set to 1 each time the object is enabled and
 * shows that count in text. When "unlock_s" is 1, it then adds a bonus of 100 to totallStars, but
 * only after the text has been written.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class allStars : MonoBehaviour {

public Text text;
public int totallStars;

private int plusStars;

public void OnEnable () {

totallStars = 0;

if (PlayerPrefs.GetInt("unlock_s") == 1)
plusStars = 100;

for (var i = 1; i < 4; i++){

for (var j = 1; j < 6; j++){

// The keys are built by string concatenation, so i=2, j=3 with suffix 5 reads "star235"; a missing
// key reads as 0 and is not counted.
if (PlayerPrefs.GetInt("star" + i + j + 1) == 1)
totallStars += 1;

if (PlayerPrefs.GetInt("star" + i + j + 2) == 1)
totallStars += 1;

if (PlayerPrefs.GetInt("star" + i + j + 3) == 1)
totallStars += 1;

if (PlayerPrefs.GetInt("star" + i + j + 4) == 1)
totallStars += 1;

if (PlayerPrefs.GetInt("star" + i + j + 5) == 1)
totallStars += 1;

if (PlayerPrefs.GetInt("star" + i + j + 6) == 1)
totallStars += 1;

if (PlayerPrefs.GetInt("star" + i + j + 7) == 1)
totallStars += 1;

if (PlayerPrefs.GetInt("star" + i + j + 8) == 1)
totallStars += 1;
}
}

text.text = "* " + totallStars;

//add extra
totallStars += plusStars;
}
}
