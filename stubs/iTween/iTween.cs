// Stand-in for iTween (tweening package): tweens that run over game time on a component added to the target.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
    // The tween's kind and timing, public as in iTween.
    public string type;     // "move", "rotate", "scale", "fade" or "value"
    public string method;   // "to" or "by"
    public float time = 1f;
    public float delay;
    public bool isRunning;  // started (its delay is over)
    public bool isComplete;

    Dictionary<string, object> args;
    float age;
    bool local;
    Vector3 fromVec, toVec;
    float fromFloat, toFloat; // alpha (FadeTo) or value (ValueTo)

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        if (args.Length % 2 != 0) Debug.LogError("iTween.Hash: an odd number of arguments");
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", "to"); }
    public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "move", "by"); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", "to"); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate", "by"); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", "to"); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade", "to"); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value", "to"); }

    static void Launch(GameObject target, Hashtable hash, string type, string method)
    {
        var lowered = new Dictionary<string, object>();
        foreach (DictionaryEntry entry in hash) lowered[entry.Key.ToString().ToLowerInvariant()] = entry.Value;
        iTween tween = target.AddComponent<iTween>();
        tween.type = type;
        tween.method = method;
        tween.args = lowered;
        // Only time and delay are read for timing here; a speed argument, which iTween can use in
        // place of time, is ignored.
        tween.time = tween.Float("time", 1f);
        tween.delay = tween.Float("delay", 0f);
    }

    void Update()
    {
        if (isComplete) return;
        age += Time.deltaTime;
        if (age < delay) return;
        if (!isRunning) Begin();
        float elapsed = age - delay;
        bool done = time <= 0f || elapsed >= time - 1e-5f;
        Apply(done ? 1f : elapsed / time, done);
        if (done) Finish();
    }

    void Kill()
    {
        isComplete = true;
        isRunning = false;
        Destroy(this);
    }

    // A starting tween replaces a running one of the same kind on its object (ValueTo excepted).
    void Begin()
    {
        // No onstart message is sent when the tween starts, unlike iTween, which calls an onstart
        // callback at this point.
        isRunning = true;
        if (type != "value")
            foreach (iTween other in GetComponents<iTween>())
                if (other != this && other.isRunning && other.type == type) other.Kill();

        local = Bool("islocal");
        switch (type)
        {
            case "move":
                if (method == "by")
                {
                    local = false;
                    fromVec = transform.position;
                    toVec = fromVec + transform.rotation * AxisAmount();
                }
                else
                {
                    fromVec = local ? transform.localPosition : transform.position;
                    toVec = Axes(VectorArg("position", fromVec, t => local ? t.localPosition : t.position));
                }
                break;
            case "rotate":
                fromVec = local ? transform.localEulerAngles : transform.eulerAngles;
                if (method == "by")
                {
                    toVec = fromVec + AxisAmount() * 360f; // amounts are fractions of a turn
                }
                else
                {
                    Vector3 end = Axes(VectorArg("rotation", fromVec, t => local ? t.localEulerAngles : t.eulerAngles));
                    toVec = new Vector3(fromVec.x + Mathf.DeltaAngle(fromVec.x, end.x),
                        fromVec.y + Mathf.DeltaAngle(fromVec.y, end.y), fromVec.z + Mathf.DeltaAngle(fromVec.z, end.z));
                }
                break;
            case "scale":
                fromVec = transform.localScale;
                toVec = Axes(VectorArg("scale", fromVec, t => t.localScale));
                break;
            case "fade":
                SpriteRenderer first = GetComponentInChildren<SpriteRenderer>();
                fromFloat = first != null ? first.color.a : 1f;
                toFloat = Float("alpha", Float("amount", 0f));
                break;
            case "value":
                // Only float ends are read in this stub, whereas iTween's ValueTo also tweens
                // Vector2, Vector3, Color and Rect values.
                fromFloat = Float("from", 0f);
                toFloat = Float("to", 0f);
                break;
        }
    }

    /// <summary>
    /// Progress is applied linearly, and easetype and looptype arguments are ignored, whereas
    /// iTween eases with easeOutExpo by default and can loop or ping-pong.
    /// </summary>
    void Apply(float p, bool done)
    {
        switch (type)
        {
            case "move":
                Vector3 pos = done ? toVec : Vector3.Lerp(fromVec, toVec, p);
                if (local) transform.localPosition = pos; else transform.position = pos;
                break;
            case "rotate":
                Vector3 euler = done ? toVec : Vector3.Lerp(fromVec, toVec, p);
                if (local) transform.localEulerAngles = euler; else transform.eulerAngles = euler;
                break;
            case "scale":
                transform.localScale = done ? toVec : Vector3.Lerp(fromVec, toVec, p);
                break;
            case "fade":
                float alpha = done ? toFloat : Mathf.Lerp(fromFloat, toFloat, p);
                foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
                {
                    Color c = sr.color;
                    c.a = alpha;
                    sr.color = c;
                }
                break;
        }
        string onUpdate = Arg("onupdate") as string;
        if (onUpdate != null)
            Send(Arg("onupdatetarget") as GameObject, onUpdate, type == "value" ? (object)(done ? toFloat : Mathf.Lerp(fromFloat, toFloat, p)) : Arg("onupdateparams"));
    }

    void Finish()
    {
        Kill();
        string onComplete = Arg("oncomplete") as string;
        if (onComplete != null) Send(Arg("oncompletetarget") as GameObject, onComplete, Arg("oncompleteparams"));
    }

    // The target by default is the tweened object.
    void Send(GameObject target, string message, object param)
    {
        (target != null ? target : gameObject).SendMessage(message, param, SendMessageOptions.DontRequireReceiver);
    }

    object Arg(string key) { return args.TryGetValue(key, out object value) ? value : null; }

    float Float(string key, float fallback) { object v = Arg(key); return v == null ? fallback : Convert.ToSingle(v, CultureInfo.InvariantCulture); }

    bool Bool(string key) { object v = Arg(key); return v != null && Convert.ToBoolean(v, CultureInfo.InvariantCulture); }

    // A Vector3 or Transform under key, or fallback.
    Vector3 VectorArg(string key, Vector3 fallback, Func<Transform, Vector3> fromTransform)
    {
        object v = Arg(key);
        if (v is Vector3 v3) return v3;
        if (v is Transform t) return fromTransform(t);
        return fallback;
    }

    // x, y and z keys override single axes.
    Vector3 Axes(Vector3 v)
    {
        return new Vector3(Float("x", v.x), Float("y", v.y), Float("z", v.z));
    }

    Vector3 AxisAmount() { return Axes(Arg("amount") is Vector3 amount ? amount : Vector3.zero); }
}
