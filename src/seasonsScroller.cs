/*
 * An empty MonoBehaviour; the menu tests only switch its enabled flag and check it.
 */
using UnityEngine;

[System.Serializable]
public class seasonsScroller : MonoBehaviour {
}
