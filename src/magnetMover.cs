/*
 * Eases the object's x and y toward the player position captured on enable; z is untouched.
 */
using UnityEngine;

/// <summary>
/// MagnetMover
/// </summary>
[System.Serializable]
public class magnetMover : MonoBehaviour
{
    public Vector3 aim;
    public Transform player;

    public virtual void OnEnable()
    {
        aim = player.position;
    }

    public virtual void Update()
    {
        var t = transform;
        var p = t.position;
        // Each frame covers a fiftieth of the remaining gap: 100 units off gives a 2-unit step.
        p.x = transform.position.x + (aim.x - transform.position.x) / 50;
        t.position = p;
        p = t.position;
        p.y = transform.position.y + (aim.y - transform.position.y) / 50;
        t.position = p;
    }

    public virtual void Main()
    { }
}
