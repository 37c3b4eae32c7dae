/*
 * On click, scales the object in from half size, then after half a second opens the URL that Start
 * assigns.
 */
using UnityEngine;
using System.Collections;

public class more : MonoBehaviour {
	public string URL;
	// Use this for initialization
	void Start () {
		// Overwrites any value set in the Inspector.
		URL = "http://redirect.jalvonix.example/com.jalvonix.PetFoodTrain";
	}
	

	void OnMouseDown() {
				StartCoroutine (WaitAndShoot ());
	}

		IEnumerator WaitAndShoot() {
			iTween.ScaleFrom(gameObject, new Vector3(0.5f, 0.5f,0), 0.2f);
			yield return new WaitForSeconds (0.5f);
			Application.OpenURL (URL + "&device=UNITY_ANDROID");
		}
	
}
