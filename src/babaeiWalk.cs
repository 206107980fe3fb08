/*
 * An empty serializable MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class babaeiWalk : MonoBehaviour {
}
