/*
 * Stand-in for the iTween tween library: only ScaleFrom, which sets the object to the given scale
 * and takes it back to its own scale over the given time, on the engine stand-in's frames.
 */
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from, to;
    float duration, elapsed;

    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = scale;
        tween.to = target.transform.localScale;
        tween.duration = time;
        target.transform.localScale = scale;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = elapsed >= duration ? 1 : elapsed / duration;
        transform.localScale = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        if (t >= 1)
            Destroy(this);
    }
}
