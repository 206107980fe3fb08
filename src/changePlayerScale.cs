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
		float aux;
		UnityEngine.Vector3 positionAux;
		float yAux;
		if( doScaleUp )
		{
			if( playerTransform.localScale.x < targetScale )
			{
				aux = playerTransform.localScale.x + 0.5f * UnityEngine.Time.deltaTime;
				positionAux = playerTransform.localScale;
				positionAux.x = aux;
				playerTransform.localScale = positionAux;
				yAux = playerTransform.localScale.y + 0.5f * UnityEngine.Time.deltaTime;
				positionAux = playerTransform.localScale;
				positionAux.y = yAux;
				playerTransform.localScale = positionAux;
			}
			else
			{
				doScaleUp = false;
			}
		}
		if( doScaleDown )
		{
			if( playerTransform.localScale.x > targetScale )
			{
				aux = playerTransform.localScale.x - 0.5f * UnityEngine.Time.deltaTime;
				positionAux = playerTransform.localScale;
				positionAux.x = aux;
				playerTransform.localScale = positionAux;
				yAux = playerTransform.localScale.y - 0.5f * UnityEngine.Time.deltaTime;
				positionAux = playerTransform.localScale;
				positionAux.y = yAux;
				playerTransform.localScale = positionAux;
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
