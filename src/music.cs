/*
 * Awake, and a click on an object named play, reuse the object tagged Music or instantiate the
 * prefab, then keep it across scene loads.
 */
using UnityEngine;

public class music : MonoBehaviour {
    public GameObject Music;
	// Use this for initialization
	void Start () {
	}

	void Update () {
	}

    void OnMouseDown()
    {
        if(this.name == "play")
        {
            Awake();
        }
    }
    void Awake()
    {
        GameObject music = GameObject.FindGameObjectWithTag("Music");
        if (!music)
            music = Instantiate(Music, transform.position, Quaternion.identity) as GameObject;
        if (music)
            DontDestroyOnLoad(music);
    }

}
