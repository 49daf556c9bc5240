// A plain stand-in for the Daikon Forge GUI kit (the df* types), not the kit: only what the game's scripts and
// src/'s kit files name. Controls keep their values in memory; a click goes to the OnClick of the behaviours
// of the control's object and of its parents; a tween moves its control on the stand-in engine's frames.
using System;
using System.Linq;
using UnityEngine;

public class dfControl : MonoBehaviour
{
    public Vector3 RelativePosition { get; set; }
    public Vector2 Size { get; set; }

    public void Click()
    {
        for (var t = transform; t != null; t = t.parent)
            foreach (var b in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, "OnClick", this, new dfMouseEventArgs());
    }
}

public class dfLabel : dfControl
{
    public string Text { get; set; }
}

public class dfSprite : dfControl
{
    public string SpriteName { get; set; }
}

public class dfPanel : dfControl { }

public class dfCoverflow : dfControl
{
    public int selectedIndex;
}

// Moves the control on its own object from StartValue to EndValue over Length seconds, once or looping;
// Stop sets it back to StartValue.
public abstract class dfTweenPlayableBase : MonoBehaviour
{
    public float Length = 1;
    public bool Loop;
    public bool AutoRun;
    private float time = -1;

    void Start()
    {
        if (AutoRun) Play();
    }

    void Update()
    {
        if (time < 0) return;
        time += Time.deltaTime;
        if (time < Length || Loop) Apply(time % Length / Length);
        else { Apply(1); time = -1; }
    }

    public void Play()
    {
        time = 0;
        Apply(0);
    }

    public void Stop()
    {
        time = -1;
        Apply(0);
    }

    protected abstract void Apply(float t);
}

public class dfTweenVector3 : dfTweenPlayableBase
{
    public Vector3 StartValue, EndValue;
    protected override void Apply(float t) => GetComponent<dfControl>().RelativePosition = Vector3.Lerp(StartValue, EndValue, t);
}

public class dfTweenVector2 : dfTweenPlayableBase
{
    public Vector2 StartValue, EndValue;
    protected override void Apply(float t) => GetComponent<dfControl>().Size = Vector2.Lerp(StartValue, EndValue, t);
}

public class dfEventCategoryAttribute : Attribute
{
    public dfEventCategoryAttribute(string category) { }
}

public class dfMouseEventArgs { }
public class dfTouchEventArgs { }
public class dfKeyEventArgs { }
public class dfFocusEventArgs { }
public class dfDragEventArgs { }
public class dfList<T> { }
public class dfRenderData { }
public class dfTouchInfo { }
