/// <summary>
/// Gives each child coin an id by horizontal order: it collects the children, bubble-sorts them by
/// local x ascending, then sends getId from 1 for the leftmost up to the child count.
/// </summary>
[System.Serializable]
public class coinAudioMaker : UnityEngine.MonoBehaviour
{
	public virtual void  Start ()
	{
		int i;
		int j;
		UnityEngine.GameObject aux2;
		int k;
		int sizeArray = transform.GetChildCount();
		UnityEngine.GameObject[] coinArray = new UnityEngine.GameObject[sizeArray];
		for( i = 0; i < sizeArray; i++ )
		{
			coinArray[i] = transform.GetChild(i).gameObject;
		}
		for( i = 0; i < sizeArray; i++ )
		{
			for( j = sizeArray - 1; j > i; j -= 1 )
			{
				aux2 = null;
				if( coinArray[j].transform.localPosition.x < coinArray[j - 1].transform.localPosition.x )
				{
					aux2 = coinArray[j];
					coinArray[j] = coinArray[j - 1];
					coinArray[j - 1] = aux2;
				}
			}
		}
		for( k = 0; k < sizeArray; k++ )
		{
			// RequireReceiver makes Unity log an error for any child without a getId method.
			coinArray[k].SendMessage("getId", k + 1, UnityEngine.SendMessageOptions.RequireReceiver);
		}
	}
	public virtual void  Main ()
	{
	}
}
