using UnityEngine;

public class marginTopRight : MonoBehaviour {
	public float marginTop = 80;
	public float marginRight = 80;

	void Awake () {
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.transform.position = new Vector2( /*x*/Camera.main.ViewportToWorldPoint( new Vector2(1, 1) ).x-marginRight, /*y*/Camera.main.ViewportToWorldPoint( new Vector2(1, 1) ).y-marginTop);
	}
}
