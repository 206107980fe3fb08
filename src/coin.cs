/// <summary>
/// Collectible coin that, on first Player contact, starts its animation and adds to the HUD through
/// getCoin1. It plays the sound chosen by getId and, in magnet mode, enables magnetMover, then
/// destroys itself a second later. Start makes sure the parent carries a coinAudioMaker, which
/// assigns each sibling coin an id. It also disables magnetMover and enters magnet mode if the HUD
/// already has the magnet. magnet and unMagnet switch the trigger sphere between radius 4 and 0.2.
/// </summary>
[System.Serializable]
public class coin : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource coinAudio;
	public hudManager hud;
	private bool done;
	private UnityEngine.Animator anim;
	public magnetMover magnetMover;
	public bool isMagnet;
	public virtual void  Start ()
	{
		// Every sibling coin runs this check, but only the first to start adds the component,
		// because later ones find it already attached.
		if( !transform.parent.gameObject.GetComponent("coinAudioMaker") )
		{
			transform.parent.gameObject.AddComponent<coinAudioMaker>();
		}
		hud = (hudManager)UnityEngine.GameObject.Find("hudManager").GetComponent(typeof(hudManager));
		anim = (UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator));
		// magnetMover stays off until the coin is collected while in magnet mode.
		this.magnetMover = (magnetMover)GetComponent("magnetMover");
		if( this.magnetMover != null )
		{
			this.magnetMover.enabled = false;
		}
		if( hud.gotMagnet )
		{
			magnet();
		}
	}
	public virtual System.Collections.IEnumerator  OnTriggerEnter ( UnityEngine.Collider  player  )
	{
		if( player.tag == "Player" && !done )
		{
			done = true;
			anim.enabled = true;
			hud.getCoin1();
			// coinAudio stays null if getId never ran or received an id outside 1 to 15, and then
			// no sound plays.
			if( coinAudio )
			{
				coinAudio.Play();
			}
			if( isMagnet )
			{
				this.magnetMover.enabled = true;
			}
			// The wait lets the animation, sound and magnet motion play before destruction; done
			// blocks repeat triggers meanwhile.
			yield return new UnityEngine.WaitForSeconds(1);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public virtual void  getId ( int id  )
	{
		// Ids come from coinAudioMaker in left-to-right order, so id 3 uses the object coin3Audio;
		// ids outside 1 to 15 leave coinAudio unchanged.
		switch( id )
		{
		case 1:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin1Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 2:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin2Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 3:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin3Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 4:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin4Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 5:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin5Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 6:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin6Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 7:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin7Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 8:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin8Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 9:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin9Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 10:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin10Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 11:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin11Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 12:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin12Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 13:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin13Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 14:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin14Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		case 15:
			coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coin15Audio").GetComponent(typeof(UnityEngine.AudioSource));
			break;
		}
	}
	public virtual void  magnet ()
	{
		((UnityEngine.SphereCollider)GetComponent(typeof(UnityEngine.SphereCollider))).radius = 4;
		isMagnet = true;
	}
	public virtual void  unMagnet ()
	{
		((UnityEngine.SphereCollider)GetComponent(typeof(UnityEngine.SphereCollider))).radius = 0.2f;
		isMagnet = false;
	}
	public virtual void  Main ()
	{
	}
}
