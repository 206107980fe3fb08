/*
 * load shows the loading object, then asks Unity to load the scene named levelName.
 */
using UnityEngine;

[System.Serializable]
public class animEventLoader : MonoBehaviour {

	public GameObject loading;
	public string levelName;

	public void load(){
		loading.SetActive(true);
		Application.LoadLevel(levelName);	
	}
}
