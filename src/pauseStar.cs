/*
 * Each time the object is enabled, it sets the alpha of its Image to 1 and keeps the RGB
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class pauseStar : MonoBehaviour {

void Start () {

}

public void OnEnable () {

//full alpha
int x = 1;
Color color = GetComponent<Image>().color;
color.a = x;
GetComponent<Image>().color = color;
}
}
