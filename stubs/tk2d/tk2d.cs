// Stand-in for the 2D Toolkit plug-in, which no registry serves: the sprite's color, whose alpha
// the scripts use to show and hide parts, a button that sends its message when clicked, and the
// sprite animator. They are engine parts here, so a placeholder gets them on first use.
using UnityEngine;

public class tk2dSprite : Component
{
    public Color color = new Color(1f, 1f, 1f, 1f);
}

public class tk2dButton : Behaviour
{
    public GameObject targetObject;
    public string messageName;

    /// <summary>A click on an enabled button sends messageName to targetObject.</summary>
    public void Click()
    {
        if (enabled && !destroyed)
            targetObject.SendMessage(messageName);
    }
}

public class tk2dSpriteAnimator : Component
{
    public bool Playing { get; private set; }

    public void Play()
    {
        Playing = true;
    }

    public void Stop()
    {
        Playing = false;
    }
}

// The scripts only name this namespace; a namespace with no type isn't seen from another assembly.
namespace tk2dRuntime.TileMap
{
    class TileMap
    {
    }
}
