/// <summary>
/// At Start, moves this object to the position saved under check_x and check_y and, when x was
/// saved and a BOSS object exists, moves the boss relative to that spot.
/// </summary>
[System.Serializable]
public class checkPointStarter : UnityEngine.MonoBehaviour
{
	public virtual void  Start ()
	{
		float aux;
		UnityEngine.Vector3 positionAux;
		float aux1;
		UnityEngine.Vector3 positionAux1;
		// A stored 0 is treated the same as no saved value, so that axis keeps its scene position.
		if( UnityEngine.PlayerPrefs.GetFloat("check_x") != 0 )
		{
			aux = UnityEngine.PlayerPrefs.GetFloat("check_x");
			positionAux = transform.localPosition;
			positionAux.x = aux;
			transform.localPosition = positionAux;
		}
		if( UnityEngine.PlayerPrefs.GetFloat("check_y") != 0 )
		{
			aux1 = UnityEngine.PlayerPrefs.GetFloat("check_y");
			positionAux1 = transform.localPosition;
			positionAux1.y = aux1;
			transform.localPosition = positionAux1;
		}
		// This uses the position after both axes were applied, e.g. a saved (20, 5) puts the boss
		// at local (27.5, -4).
		if( UnityEngine.PlayerPrefs.GetFloat("check_x") != 0 && UnityEngine.GameObject.Find("BOSS") )
		{
			float bossX = transform.localPosition.x + 7.5f;
			UnityEngine.Vector3 bossPos = UnityEngine.GameObject.Find("BOSS").transform.localPosition;
			bossPos.x = bossX;
			UnityEngine.GameObject.Find("BOSS").transform.localPosition = bossPos;
			float bossY = transform.localPosition.y - 9;
			bossPos = UnityEngine.GameObject.Find("BOSS").transform.localPosition;
			bossPos.y = bossY;
			UnityEngine.GameObject.Find("BOSS").transform.localPosition = bossPos;
		}
	}
	public virtual void  Main ()
	{
	}
}
