/// <summary>
/// Large coin that, on first Player contact, plays the coinBigAudio sound and a named animation
/// state, credits the HUD through getCoin2, and deactivates its object one second later. The done
/// flag stops repeat triggers during that wait.
/// </summary>
[System.Serializable]
public class coin2 : UnityEngine.MonoBehaviour
{
	private UnityEngine.AudioSource coinAudio;
	private hudManager hud;
	private bool done;
	private UnityEngine.Animator anim;
	public virtual void  Start ()
	{
		coinAudio = (UnityEngine.AudioSource)UnityEngine.GameObject.Find("coinBigAudio").GetComponent(typeof(UnityEngine.AudioSource));
		hud = (hudManager)UnityEngine.GameObject.Find("hudManager").GetComponent(typeof(hudManager));
		anim = (UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator));
	}
	public virtual System.Collections.IEnumerator  OnTriggerEnter ( UnityEngine.Collider  player  )
	{
		if( player.tag == "Player" && !done )
		{
			done = true;
			coinAudio.Play();
			anim.Play("Gerftan_sekebozorg");
			hud.getCoin2();
			yield return new UnityEngine.WaitForSeconds(1);
			gameObject.SetActive(false);
		}
	}
	public virtual void  Main ()
	{
	}
}
