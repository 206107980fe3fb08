/// <summary>
/// Checkpoint trigger that, on the first Player entry, starts its child's animation and plays a
/// shared sound. It saves a respawn position and the HUD's two coin counts to PlayerPrefs, then
/// sends doCheckTime to "timer 1". The done flag keeps it from firing again on the same object.
/// </summary>
[System.Serializable]
public class checkPoint : UnityEngine.MonoBehaviour
{
	private hudManager hud;
	private UnityEngine.Animator anim;
	private UnityEngine.AudioSource sfxAudio;
	public bool done;
	public virtual void  Start ()
	{
		hud = (hudManager) UnityEngine.GameObject.Find("hudManager").GetComponent("hudManager");
		anim = (UnityEngine.Animator) transform.GetChild(0).GetComponent(typeof(UnityEngine.Animator));
		sfxAudio = (UnityEngine.AudioSource) UnityEngine.GameObject.Find("checkpointSFX").GetComponent(typeof(UnityEngine.AudioSource));
	}
	public virtual void  OnTriggerEnter ( UnityEngine.Collider  player  )
	{
		if( player.tag == "Player" && !done )
		{
			done = true;
			anim.enabled = true;
			sfxAudio.Play();
			// The saved position is offset from the checkpoint's own local position and is read
			// back by checkPointStarter.
			UnityEngine.PlayerPrefs.SetFloat("check_x", transform.localPosition.x + 3.84f);
			UnityEngine.PlayerPrefs.SetFloat("check_y", transform.localPosition.y + 4.55f);
			UnityEngine.PlayerPrefs.SetInt("coin_1", hud.coin1);
			UnityEngine.PlayerPrefs.SetInt("coin_2", hud.coin2);
			UnityEngine.GameObject.Find("timer 1").SendMessage("doCheckTime");
		}
	}
	public virtual void  Main ()
	{
	}
}
