// Small replacement for iTween, outside code that no registry serves, written from its callers in
// src/: ScaleTo, ColorTo and Stop, with tweens that the stand-in engine's frame loop advances.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Holds the running tweens of the object it is on.</summary>
public class iTween : MonoBehaviour
{
    class Tween
    {
        public string kind, easetype, looptype;
        public Vector3 from, to;
        public float time, elapsed;
        public bool stopping;
    }

    readonly List<Tween> tweens = new List<Tween>();

    /// <summary>Keys: scale (Vector3), time (seconds, 1 by default), easetype ("linear", else an
    /// exponential ease-out), looptype ("pingpong" goes back and forth for ever).</summary>
    public static void ScaleTo(GameObject target, Hashtable args) =>
        Add(target, "scale", target.transform.localScale, (Vector3)args["scale"], args);

    public static void ScaleTo(GameObject target, Vector3 scale, float time) =>
        ScaleTo(target, new Hashtable { { "scale", scale }, { "time", time } });

    /// <summary>Moves the alpha of the object's GUITexture colour, or else of its GUIText's
    /// material colour, to the key a; time and easetype as for ScaleTo.</summary>
    public static void ColorTo(GameObject target, Hashtable args) =>
        Add(target, "color", new Vector3(Alpha(target), 0, 0), new Vector3(Convert.ToSingle(args["a"]), 0, 0), args);

    /// <summary>Ends the object's tweens at its next step, unless one is asked for again before then.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponent<iTween>()?.tweens ?? new List<Tween>()) tween.stopping = true;
    }

    static void Add(GameObject target, string kind, Vector3 from, Vector3 to, Hashtable args)
    {
        var tween = new Tween
        {
            kind = kind, from = from, to = to,
            time = Convert.ToSingle(args["time"] ?? 1f),
            easetype = (string)args["easetype"] ?? "easeOutExpo",
            looptype = (string)args["looptype"] ?? "none",
        };
        var self = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        var running = self.tweens.Find(t => t.kind == kind);
        // The same tween asked for again while it runs goes on as it is; another one replaces it.
        if (running != null && running.to.Equals(to) && running.time == tween.time
            && running.easetype == tween.easetype && running.looptype == tween.looptype)
            running.stopping = false;
        else
        {
            self.tweens.Remove(running);
            self.tweens.Add(tween);
        }
    }

    static float Alpha(GameObject target) =>
        target.GetComponent<GUITexture>()?.color.a ?? target.GetComponent<GUIText>().material.color.a;

    void Update()
    {
        tweens.RemoveAll(t => t.stopping);
        foreach (var tween in tweens.ToArray())
        {
            tween.elapsed += Time.deltaTime;
            float p = tween.elapsed / tween.time;
            if (tween.looptype == "pingpong") p = 1 - Math.Abs(Mathf.Repeat(p, 2) - 1);
            else if (p >= 1)
            {
                p = 1;
                tweens.Remove(tween);
            }
            float eased = tween.easetype == "linear" || p == 1 ? p : 1 - (float)Math.Pow(2, -10 * p);
            Vector3 value = Vector3.Lerp(tween.from, tween.to, eased);
            if (tween.kind == "scale") transform.localScale = value;
            else if (GetComponent<GUITexture>() is GUITexture texture) texture.color.a = value.x;
            else guiText.material.color.a = value.x;
        }
    }
}
