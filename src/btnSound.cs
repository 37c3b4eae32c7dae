/*
 * Toggles global audio pause through objects named btn_music. The static musicPause carries over
 * between scenes; Start reapplies it and picks the sprite to show. OnMouseDown flips it and swaps
 * between the starting sprite and musicoff.
 */
using UnityEngine;

public class btnSound : MonoBehaviour {

    public static bool musicPause = false;
    public static bool musicstop;
    public Sprite musicoff;
    Sprite oldSprite;
    SpriteRenderer sprender;
    int thisLevel;
    // Use this for initialization
    void Start()
    {
        sprender = GetComponent<SpriteRenderer>();
        // The sprite shown at start is kept as the "on" sprite, so the renderer must begin with
        // that one.
        oldSprite = sprender.sprite;
        if(this.name == "btn_music")
        {
            
            if (musicPause == false)  // Am thanh dang bat
            {
                sprender.sprite = oldSprite;
                AudioListener.pause = musicPause;
            }
            else                       // Am thanh dang tat
            {
                sprender.sprite = musicoff;
                AudioListener.pause = musicPause;
            }
        }
        
    }

    void Update()
    {
        // Only in scene main1 does Update reapply the pause every frame, overriding any other
        // change to AudioListener.pause.
        if (Application.loadedLevelName == "main1")
        {
            if (this.name == "btn_music")
            {
                AudioListener.pause = musicPause;
            }
        }

    }

    void OnMouseDown()
    {
        if(this.name == "btn_music")
        {
            musicPause = !musicPause;
            if (musicPause == false)  // Am thanh dang bat
            {
                sprender.sprite = oldSprite;
                AudioListener.pause = musicPause;
            }
            else                       // Am thanh dang tat
            {
                sprender.sprite = musicoff;
                AudioListener.pause = musicPause;
            }
        }
        
    }
}
