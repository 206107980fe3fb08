using UnityEngine;

public class seasonButton : MonoBehaviour {

	public GameObject seasonButt1;
	public GameObject seasonButt2;
	public GameObject seasonButt3;
	public GameObject[] levelButtons;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each target needs fadeOut or fadeIn handlers, or SendMessage logs an error.
	/// </summary>
	void OnMouseUp(){
		seasonButt1.SendMessage("fadeOut");
		seasonButt2.SendMessage("fadeOut");
		seasonButt3.SendMessage("fadeOut");

		for (int i = 0; i < levelButtons.Length; i++) {
			levelButtons[i].SendMessage("fadeIn");
		}
	}

}
