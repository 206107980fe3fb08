/*
 * Opens a panel horizontally: on enable its x scale is set to 0, then each frame it grows by 0.1
 * until it reaches at least 1, which takes about ten frames.
 */
using UnityEngine;

[System.Serializable]
public class menuOpen : MonoBehaviour {

public RectTransform rect;

void Start () {
}

void Update () {

if (rect.localScale.x >= 1){
}

else{
float x = rect.localScale.x + 0.1f;
Vector3 scale = rect.localScale;
scale.x = x;
rect.localScale = scale;
}

}

void OnEnable()
{
 int x = 0;
 Vector3 scale = rect.localScale;
 scale.x = x;
 rect.localScale = scale;
}

}
