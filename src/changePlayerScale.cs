/// <summary>
/// Trigger zone that gradually resizes the player toward targetScale. OnTriggerEnter caches the
/// player's transform and sets a grow or shrink flag by comparing x scale. Update then moves x and
/// y scale by 0.5 per second until x passes the target, leaving z untouched. If x already equals
/// the target, neither flag is set.
/// </summary>
[System.Serializable]
public class changePlayerScale : UnityEngine.MonoBehaviour
{
	public float targetScale = 0.8f;
	private bool doScaleUp;
	private bool doScaleDown;
	private UnityEngine.Transform playerTransform;
	public virtual void  Start ()
	{
	}
	public virtual void  Update ()
	{
		float xAux;
		UnityEngine.Vector3 scaleAux;
		float yAux;
		if( doScaleUp )
		{
			if( playerTransform.localScale.x < targetScale )
			{
				// Both axes change by the same amount, so they keep their starting difference
				// rather than their ratio.
				xAux = playerTransform.localScale.x + 0.5f * UnityEngine.Time.deltaTime;
				scaleAux = playerTransform.localScale;
				scaleAux.x = xAux;
				playerTransform.localScale = scaleAux;
				yAux = playerTransform.localScale.y + 0.5f * UnityEngine.Time.deltaTime;
				scaleAux = playerTransform.localScale;
				scaleAux.y = yAux;
				playerTransform.localScale = scaleAux;
			}
			else
			{
				// This runs on the frame after x passes the target, with no clamping, so the last
				// step can overshoot: from 0.79, a 0.04 s frame reaches 0.81.
				doScaleUp = false;
			}
		}
		if( doScaleDown )
		{
			if( playerTransform.localScale.x > targetScale )
			{
				xAux = playerTransform.localScale.x - 0.5f * UnityEngine.Time.deltaTime;
				scaleAux = playerTransform.localScale;
				scaleAux.x = xAux;
				playerTransform.localScale = scaleAux;
				yAux = playerTransform.localScale.y - 0.5f * UnityEngine.Time.deltaTime;
				scaleAux = playerTransform.localScale;
				scaleAux.y = yAux;
				playerTransform.localScale = scaleAux;
			}
			else
			{
				doScaleDown = false;
			}
		}
	}
	public virtual void  OnTriggerEnter ( UnityEngine.Collider  player  )
	{
		if( player.tag == "Player" )
		{
			playerTransform = player.gameObject.transform;
			if( playerTransform.localScale.x < targetScale )
			{
				doScaleUp = true;
			}
			if( playerTransform.localScale.x > targetScale )
			{
				doScaleDown = true;
			}
		}
	}
	public virtual void  Main ()
	{
	}
}
