using UnityEngine;

public class marginTopLeft : MonoBehaviour {

	// Assign in the Inspector window
	public float marginTop;
	public float marginLeft;
	private float itemWidth;
	private float itemHeight;

	public static bool zooming = false;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.transform.position = new Vector2( /*x*/Camera.main.ViewportToWorldPoint( new Vector2(0, 1) ).x + itemWidth + marginLeft, /*y*/Camera.main.ViewportToWorldPoint( new Vector2(0, 1) ).y-marginTop);
	}


}
