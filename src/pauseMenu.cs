/*
 * Sets up the pause panel. Start writes the three star targets into their texts: two coin numbers,
 * plus a time as minutes:seconds. Each enable looks up the panel's children by name, then rescales
 * and moves them into a fixed layout. The layout is reapplied on every enable, which overrides any
 * positions set in the editor or left by earlier changes.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class pauseMenu : MonoBehaviour {

public GameObject star1;
public GameObject star2;
public GameObject star3;

public Text starText1;
public Text starText2;
public Text starText3;

public int targetCoin1 = 100;
public int targetCoin2 = 3;
public string targetTimeM = "00";
public string targetTimeS = "55";

//vars
public RectTransform back;
public RectTransform resumeBut;
public RectTransform restartBut;
public RectTransform homeBut;

public RectTransform starOff1;
public RectTransform starOff2;
public RectTransform starOff3;
public RectTransform starOn1;
public RectTransform starOn2;
public RectTransform starOn3;

public RectTransform starText1Rect;
public RectTransform starText2Rect;
public RectTransform starText3Rect;


public void Start () {

//set texts
starText1.text = string.Empty + targetCoin1;
starText2.text = string.Empty + targetCoin2;
starText3.text = targetTimeM + ":" + targetTimeS;

}

public void OnEnable () {

//assign comps
back = transform.Find("back") as RectTransform;
resumeBut = transform.Find("resumeButton") as RectTransform;
restartBut = transform.Find("restarButton") as RectTransform;
homeBut = transform.Find("homeButton") as RectTransform;

starOff1 = transform.Find("starOff1") as RectTransform;
starOff2 = transform.Find("starOff2") as RectTransform;
starOff3 = transform.Find("starOff3") as RectTransform;
starOn1 = transform.Find("starOn1") as RectTransform;
starOn2 = transform.Find("starOn2") as RectTransform;
starOn3 = transform.Find("starOn3") as RectTransform;

starText1Rect = transform.Find("starText1") as RectTransform;
starText2Rect = transform.Find("starText2") as RectTransform;
starText3Rect = transform.Find("starText3") as RectTransform;

//scale
back.localScale = new Vector2(1.2f, 1.2f);

// The resume button sits centred and lower, and home and restart sit symmetrically at x = -120 and
// 120.
resumeBut.localPosition = new Vector2(0 , -70);
homeBut.localPosition = new Vector2(-120 , -80);
restartBut.localPosition = new Vector2(120 , -80);

starOff1.localScale = new Vector2(1.15f, 1.15f);
starOff2.localScale = new Vector2(1.15f, 1.15f);
starOff3.localScale = new Vector2(1.15f, 1.15f);
starOn1.localScale = new Vector2(1.15f, 1.15f);
starOn2.localScale = new Vector2(1.15f, 1.15f);
starOn3.localScale = new Vector2(1.15f, 1.15f);
starText1Rect.localScale = new Vector2(1.15f, 1.15f);
starText2Rect.localScale = new Vector2(1.15f, 1.15f);
starText3Rect.localScale = new Vector2(1.15f, 1.15f);

//pos

//star1
starOff1.localPosition = new Vector2(0 , 50);
starOn2.localPosition = new Vector2(0 , 50);

//star2
starOff2.localPosition = new Vector2(90 , 30);
starOn3.localPosition = new Vector2(90 , 30);

//star3
starOff3.localPosition = new Vector2(-85 , 30);
starOn1.localPosition = new Vector2(-85 , 30);

//star1 txt
int x = -30;
Vector3 pos1 = starText1Rect.localPosition;
pos1.y = x;
starText1Rect.localPosition = pos1;

//star2 txt
int y = -5;
Vector3 pos2 = starText2Rect.localPosition;
pos2.y = y;
starText2Rect.localPosition = pos2;

//star3 txt
int z = -30;
Vector3 pos3 = starText3Rect.localPosition;
pos3.y = z;
starText3Rect.localPosition = pos3;

}

}
