/*
 * Hides the active scene object named "www" when this object's collider is clicked.
 */
using UnityEngine;

public class close_ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		GameObject ads = GameObject.Find ("www");
		ads.SetActive (false);

	}
}
