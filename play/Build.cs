using UnityEngine;

/// <summary>
/// What Unity's editor would make of a scene: objects with blank placeholder sprites named after
/// what they show, colliders, tags and the active flag.
/// </summary>
public static class Build
{
    public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    public static GameObject Sprite(this GameObject go, string sprite, int order = 0)
    {
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(sprite);
        renderer.sortingOrder = order;
        return go;
    }

    public static GameObject Collider(this GameObject go, bool enabled = true)
    {
        go.AddComponent<Collider2D>().enabled = enabled;
        return go;
    }

    public static GameObject Sound(this GameObject go)
    {
        go.AddComponent<AudioSource>();
        return go;
    }

    public static GameObject Tagged(this GameObject go, string tag)
    {
        go.tag = tag;
        return go;
    }

    public static GameObject Off(this GameObject go)
    {
        go.SetActive(false);
        return go;
    }
}
