/// <summary>
/// Trigger zone that, when the Player-tagged collider enters, switches the scrolling direction on
/// the SidescrollControl found on "Player". It also mirrors the local x of "camSmoothAim" so the
/// camera aim sits on the side the player now faces. Start must run first to cache both lookups.
/// With doOnce cleared, the zone re-arms one second after firing.
/// </summary>
[System.Serializable]
public class changeDir : UnityEngine.MonoBehaviour
{
	public bool doOnce = true;
	/// <summary>
	/// 1 selects forward and 2 backward; any other value only sets changed.
	/// </summary>
	public int dir = 1;
	private SidescrollControl controller;
	private UnityEngine.Transform camAim;
	private bool changed;
	public virtual void  Start ()
	{
		camAim = UnityEngine.GameObject.Find("camSmoothAim").transform;
		controller = (SidescrollControl) UnityEngine.GameObject.Find("Player").GetComponent("SidescrollControl");
	}
	public virtual System.Collections.IEnumerator  OnTriggerEnter ( UnityEngine.Collider  player  )
	{
		if( player.tag == "Player" && !changed )
		{
			if( dir == 1 )
			{
				controller.changeDirToForward ();
				// Forward keeps the aim offset positive and backward keeps it negative; negating
				// keeps its size, e.g. -2 becomes 2.
				if( camAim.localPosition.x < 0 )
				{
					UnityEngine.Vector3 positionAux;
					float xAux;
					xAux = camAim.localPosition.x * -1;
					positionAux = camAim.localPosition;
					positionAux.x = xAux;
					camAim.localPosition = positionAux;
				}
			}
			if( dir == 2 )
			{
				controller.changeDirToBackward ();
				if( camAim.localPosition.x > 0 )
				{
					UnityEngine.Vector3 positionAux;
					float xAux;
					xAux = camAim.localPosition.x * -1;
					positionAux = camAim.localPosition;
					positionAux.x = xAux;
					camAim.localPosition = positionAux;
				}
			}
			changed = true;
			if( changed && !doOnce )
			{
				yield return new UnityEngine.WaitForSeconds(1);
				changed = false;
			}
		}
	}
	public virtual void  Main ()
	{
	}
}
