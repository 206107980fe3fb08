/*
 * Hides this lock when the saved star total plus a bonus reaches req. The bonus is 100 once
 * unlock_s is 1, and the loops check up to 120 star keys.
 */
using UnityEngine;

public class seasonLock : MonoBehaviour {

	public allStars allStars;
	public int req;
	int plusStars;

	void OnEnable () {

		if(PlayerPrefs.GetInt("unlock_s")==1)plusStars = 100;

		int stars=0;

		for (int i = 1; i < 4; i++) {
			for (int j = 1; j < 6; j++) {

				// The key is built by string concatenation, so i=2, j=3 and the last term 1 give
				// "star231". The terms are never added as numbers.
				if(PlayerPrefs.GetInt("star"+i+j+1)==1)stars++;
				if(PlayerPrefs.GetInt("star"+i+j+2)==1)stars++;
				if(PlayerPrefs.GetInt("star"+i+j+3)==1)stars++;
				if(PlayerPrefs.GetInt("star"+i+j+4)==1)stars++;
				if(PlayerPrefs.GetInt("star"+i+j+5)==1)stars++;
				if(PlayerPrefs.GetInt("star"+i+j+6)==1)stars++;
				if(PlayerPrefs.GetInt("star"+i+j+7)==1)stars++;
				if(PlayerPrefs.GetInt("star"+i+j+8)==1)stars++;

			}
		}

		if(stars+plusStars>=req)gameObject.SetActive(false);

	}
	
}
