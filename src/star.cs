/*
 * Loads a scene chosen by the clicked object's name. play opens level select. Each level button
 * loads its scene and destroys objects tagged Music.
 */
using UnityEngine;

public class star : MonoBehaviour {
  
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if(this.name == "play")
        {
            Application.LoadLevel("Slect_Level");
        }
        if(this.name == "level_1")
        {
            Application.LoadLevel("Donut");
            Des_Mu();
        }
        if (this.name == "level_2")
        {
            Application.LoadLevel("Burger");
            Des_Mu();
        }
        if (this.name == "level_3")
        {
            Application.LoadLevel("Cream");
            Des_Mu();
        }
    }

    /// <summary>
    /// FindObjectsOfType returns only active objects, so an inactive music object survives this
    /// sweep.
    /// </summary>
    void Des_Mu()
    {
        foreach (GameObject obj in GameObject.FindObjectsOfType(typeof(GameObject)))
        {
            if (obj.tag == "Music")
            {
                GameObject.Destroy(obj);
            }
        }
    }

}
