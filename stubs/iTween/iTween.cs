// Stand-in for the iTween tweening plug-in, which no registry serves. Each running tween is an iTween
// part on its object, moved on by the engine stand-in's frames: MoveTo, RotateTo and ScaleTo with x,
// y, z, position, scale or path (node to node), islocal, time or speed, delay (start values taken
// when it ends), easetype, looptype and oncomplete sent to oncompletetarget. Keys in any case.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each call adds a new iTween part that holds its kind and the caller's own Hashtable, so the
/// delay key that Update removes is removed from the caller's table too. Update counts frames and
/// waits until frame time, less the delay, plus the engine margin, reaches zero. On that first
/// frame, Begin fixes the start value, the nodes and the duration. The eased share is then laid
/// along the nodes by length. At the end, a tween without looptype destroys itself; otherwise it
/// drops its delay, restarts its count, reverses for pingPong and sends oncomplete.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeOutElastic, easeOutBounce, easeOutSine }

    public enum LoopType { loop, pingPong }

    string kind;
    Hashtable args;
    Vector3[] points;
    float time;
    int frames;
    bool paused;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotate", args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args);
    }

    /// <summary>Ends every tween on the object where it stands.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in Tweens(target))
            Destroy(tween);
    }

    public static void Pause(GameObject target)
    {
        foreach (var tween in Tweens(target))
            tween.paused = true;
    }

    public static void Resume(GameObject target)
    {
        foreach (var tween in Tweens(target))
            tween.paused = false;
    }

    static iTween[] Tweens(GameObject target)
    {
        return target.components.OfType<iTween>().ToArray();
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    float Number(string key, float otherwise)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    bool local
    {
        get { return args.Contains("islocal") && (bool)args["islocal"]; }
    }

    void Update()
    {
        if (paused)
            return;
        frames++;
        float run = (float)(frames * Engine.frameTime) - Number("delay", 0f) + (float)Engine.margin;
        if (run < 0f)
            return;
        if (points == null)
            Begin();
        float done = time <= 0f ? 1f : Math.Min(1f, run / time);
        Apply(At(Ease(done)));
        if (done < 1f)
            return;
        if (!args.Contains("looptype"))
            Destroy(this);
        args.Remove("delay");
        frames = 0;
        if (args.Contains("looptype") && (LoopType)args["looptype"] == LoopType.pingPong)
            Array.Reverse(points);
        if (args.Contains("oncomplete"))
            ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
    }

    void Begin()
    {
        var from = kind == "rotate" ? transform.eulerAngles : kind == "scale" ? transform.localScale : local ? transform.localPosition : transform.position;
        if (args.Contains("path"))
            points = (Vector3[])args["path"];
        else
        {
            var to = args.Contains("position") ? (Vector3)args["position"] : args.Contains("scale") ? (Vector3)args["scale"] : from;
            points = new[] { from, new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z)) };
        }
        time = args.Contains("speed") ? Length() / Number("speed", 1f) : Number("time", 1f);
    }

    void Apply(Vector3 value)
    {
        if (kind == "rotate")
            transform.eulerAngles = value;
        else if (kind == "scale")
            transform.localScale = value;
        else if (local)
            transform.localPosition = value;
        else
            transform.position = value;
    }

    float Ease(float t)
    {
        switch (args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear)
        {
            case EaseType.easeOutBack:
                t -= 1f;
                return t * t * (2.70158f * t + 1.70158f) + 1f;
            case EaseType.easeOutElastic:
                return t >= 1f ? 1f : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
            case EaseType.easeOutBounce:
                if (t < 1f / 2.75f)
                    return 7.5625f * t * t;
                if (t < 2f / 2.75f)
                    return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
                if (t < 2.5f / 2.75f)
                    return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
                return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2);
            default:
                return t;
        }
    }

    /// <summary>The point that far along the whole route; past either end it goes on straight.</summary>
    Vector3 At(float share)
    {
        float along = share * Length();
        for (int i = 1; i < points.Length; i++)
        {
            float step = Distance(points[i - 1], points[i]);
            if (along <= step || i == points.Length - 1)
            {
                float f = step == 0f ? 1f : along / step;
                var a = points[i - 1];
                var b = points[i];
                return new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
            }
            along -= step;
        }
        return points[0];
    }

    float Length()
    {
        float length = 0f;
        for (int i = 1; i < points.Length; i++)
            length += Distance(points[i - 1], points[i]);
        return length;
    }

    static float Distance(Vector3 a, Vector3 b)
    {
        var d = a - b;
        return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }
}
