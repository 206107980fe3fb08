/*
 * Holds two coin counts, loads them at Start from PlayerPrefs keys coin_1 and coin_2 (0 when
 * unset), and rewrites the matching Text after every change; nothing here saves them back.
 */
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[System.Serializable]
public class hudManager : MonoBehaviour {
	public Text coinText;
	public Text coinText2;
	public int coin1;
	public int coin2;
	public bool gotMagnet;
	public int i;
	public hudManager (){
	}
	public void Start (){
		coin1 = PlayerPrefs.GetInt("coin_1");
		coin2 = PlayerPrefs.GetInt("coin_2");
		coinText.text = ("" + coin1);
		coinText2.text = ("" + coin2);
	}
	public void getCoin1 (){
		coin1 += 1;
		coinText.text = ("" + coin1);
	}
	public void getCoin2 (){
		coin2 += 1;
		coinText2.text = ("" + coin2);
	}
	public void getCoin1s ( int  s  ){
		coin1 += s;
		coinText.text = ("" + coin1);
	}
	public void Main (){}
}
