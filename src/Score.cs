/*
 * Fetches the Text component on the same GameObject at start and keeps it in _txt.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {
    Text _txt;
    // Use this for initialization
    void Start () {
        _txt = this.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
