using UnityEngine;

public class rate_game : MonoBehaviour {
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if (this.name == "btn_like")
        {
            Application.OpenURL("https://www.facebook.com/jalvonix/");
        }
        if (this.name == "btn_rate")
        {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalvonix.PetFoodTrain");
        }
    }
}
