/*
 * Checks the game's rules at their edges: a drop outside its target, the laser's hint on press, a
 * wire press outside its end, and collision spots and repeated robot drops. Presses are sent as
 * OnMouseDown messages with Input.mousePosition set by hand.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the game rests on: drops, the laser's hints, wire arming and triggers.</summary>
public class RuleTests
{
    [Fact]
    public void Drag_PartDroppedOutsideRect1GoesBack()
    {
        Host.Load(5);
        // Dropped at (2, 2), the board goes back to x 0, keeps its Drag part, shows no hint and
        // prints no great sound.
        var output = Play.Output(() => Host.Drag("chip_board", 2f, 2f));
        Assert.Equal(0f, Play.Position("chip_board").x);
        Assert.NotNull(GameObject.Find("chip_board").GetComponent<Drag>());
        Assert.Equal(0f, Play.Alpha("indication1"));
        Assert.DoesNotContain("sound great", output);
    }

    [Fact]
    public void Drag_PressingTheLaserShowsOnlyTheArmedSpotsHint()
    {
        Host.Load(7);
        Host.Tap("railing_button");
        Host.Wait(3.05f);
        Host.Drag("lazer", 0f, 0f);
        Host.Wait(5.4f);
        // After spot 1 is drilled, a press on the laser at its own position shows indication2
        // alone.
        Input.mousePosition = Play.Position("lazer");
        GameObject.Find("lazer").SendMessage("OnMouseDown");
        for (int i = 1; i <= 6; i++)
            Assert.Equal(i == 2 ? 1f : 0f, Play.Alpha("indication" + i));
    }

    [Fact]
    public void Wire_PressOutsideItsEndArmsNothingAndConnectsNothing()
    {
        Play.OpenWireView();
        var end = GameObject.Find("Rect1");
        // A press at (-3.6, 1) misses Rect1's end, so no hand wire shows; the drag to Rect2 then
        // leaves the black wire undone and blue1 visible.
        Input.mousePosition = new Vector3(-3.6f, 1f, 0f);
        end.SendMessage("OnMouseDown");
        Assert.Equal(0f, Play.Alpha("bluewirehandy1"));
        Input.mousePosition = Play.Position("Rect2");
        Engine.MouseDrag(end);
        Assert.False(GameManager.Instance.isBlackWireDone);
        Assert.Equal(1f, Play.Alpha("blue1"));
    }

    [Fact]
    public void Collision_SpotOutsideItsLevelDoesNothingAndARobotCountsOnce()
    {
        Host.Load(12);
        GameObject.Find("collider1").AddComponent<Drag>();
        // collider1 keeps its collider when dragged in level 12. With robot1 dropped twice, robot2
        // is at 3.91 and robot3 is 2.4 further on, at 6.31.
        Host.Drag("collider1", -3f, 0f);
        Assert.NotNull(GameObject.Find("collider1").GetComponent<BoxCollider2D>());
        Host.Drag("robot1", -3f, 0f);
        Host.Drag("robot1", -3f, 0f);
        Host.Wait(0.5f);
        Assert.Equal(3.91f, Play.Position("robot2").x, 3);
        Assert.Equal(3.91f + 2.4f, Play.Position("robot3").x, 3);
    }
}
