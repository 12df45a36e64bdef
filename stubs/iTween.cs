// Stand-in for iTween, a third-party tween script that can't be had here: a small working
// replacement of the MoveTo that the scripts call, gliding a position with ease-in-out-sine.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInOutSine }

    Vector3 from, to;
    float time, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    // A new move replaces one still running on the same object, as iTween's own conflict check does.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = (Vector3)args["position"];
        tween.time = Convert.ToSingle(args["time"]);
        tween.elapsed = 0;
    }

    void Update()
    {
        if (elapsed >= time)
            return;
        elapsed = Math.Min(elapsed + Time.deltaTime, time);
        float eased = (float)(1 - Math.Cos(Math.PI * elapsed / time)) / 2;
        transform.position = from + (to - from) * eased;
    }
}
