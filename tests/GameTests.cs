using UnityEngine;
using Xunit;

/// <summary>One test for each part of the game, played through the host as a player would.</summary>
public class GameTests
{
    [Fact]
    public void TitleScreen_PlayLoadsLevel1OnlyAfterItsScaleIn()
    {
        var output = Play.Output(() =>
        {
            Host.Load(0);
            Host.Tap("play_button");
            // At 1.5 s after the first tap the level is still 0 and the title is between y 1 and
            // 2; a second tap 1.3 s later loads level 1.
            Host.Wait(1.5f);
            Assert.Equal(0, Application.loadedLevel);
            Assert.InRange(Play.Position("title").y, 1f, 2f);
            Host.Wait(1.3f);
            Host.Tap("play_button");
        });
        // The sounds count only if they were printed while the action ran, since that is the only
        // text Play.Output captures.
        Assert.Contains("sound tuning", output);
        Assert.Contains("sound drop", output);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Story_TruckDrivesToTheNextLevelAndStopsInTheLast()
    {
        Host.Load(1);
        // Level 1 hands over to 2 within 10.05 s; level 3 instead leaves tyre1 with no iTween
        // part, and moves on to 4 one second later.
        Host.Wait(10.05f);
        Assert.Equal(2, Application.loadedLevel);
        Host.Load(3);
        Host.Wait(10.05f);
        Assert.Null(GameObject.Find("tyre1").GetComponent<iTween>());
        Assert.Equal(3, Application.loadedLevel);
        Host.Wait(1f);
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void Loading_ShowsAnInterstitialAndRequestsTheNext()
    {
        // The interstitial is initialised before level 4 loads, so the load itself is expected to
        // print the AdMob line.
        ShowAds.Instance.InitializeAdmobInterstitial();
        var output = Play.Output(() =>
        {
            Host.Load(4);
            Host.Wait(1.3f);
        });
        Assert.Contains("ad: AdMob interstitial", output);
        Assert.Contains("sound spark_sound", output);
        Assert.True(GameObject.Find("loading").GetComponent<tk2dSpriteAnimator>().Playing);
        // After 6.6 s in all level 5 is loaded, and showing the interstitial afterwards still
        // prints its line.
        Host.Wait(5.3f);
        Assert.Equal(5, Application.loadedLevel);
        Assert.Contains("ad: AdMob interstitial", Play.Output(ShowAds.Instance.ShowAdmobInterstitial));
    }

    [Fact]
    public void Arm_BuildsInOrderAndLeads()
    {
        // Back from level 5 gives 1 and home gives 0; level 5 is then reloaded so the build starts
        // fresh.
        Play.Back(5, 1);
        Host.Load(5);
        Host.Tap("home_button");
        Assert.Equal(0, Application.loadedLevel);
        Host.Load(5);
        // The three chip parts are dropped on the same point in this order, each given 3.05 s
        // before the next.
        foreach (var part in new[] { "chip_board", "chip_kit", "chip" })
        {
            Host.Drag(part, -1.85f, -0.8f);
            Host.Wait(3.05f);
        }
        for (int i = 1; i <= 5; i++)
            Host.Tap("wire" + i + "_in_chip_button");
        Assert.Equal(1f, Play.Alpha("wire5_in_chip"));
        Host.Wait(4.05f);
        // The small pipe dropped at the origin brings up the large pipe; dropping that one removes
        // main_scene within 4.05 s.
        Host.Drag("pipe_small", 0f, 0f);
        Host.Wait(3.05f);
        Assert.Equal(1f, Play.Alpha("pipe_large"));
        Host.Drag("pipe_large", 0f, 0f);
        Host.Wait(4.05f);
        Assert.Null(GameObject.Find("main_scene"));
        Host.Drag("pump", 0f, 0f);
        Host.Wait(5.05f);
        // Once placed, the pump is the parent of the large pipe, yet the next button stays off
        // until the cover is dropped.
        Assert.Same(GameObject.Find("pump").transform, GameObject.Find("pipe_large").transform.parent);
        Assert.False(Play.ButtonOn("next_button"));
        Host.Drag("cover_small", -1.85f, -0.8f);
        Host.Wait(3.05f);
        Assert.Equal(1f, Play.Alpha("cover_large"));
        // Rate us is checked only by the printed open line with the store address prefix; next
        // then loads level 6.
        Assert.Contains("open https://play.google.com/store/apps/details?id=", Play.Output(() => Host.Tap("rateus_button")));
        Host.Tap("next_button");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void WirePuzzle_ThreeWiresThenThreeCoversBringTheMainViewBack()
    {
        // The covers are made transparent first, so that each reveal shows as alpha 1. With wires
        // 1 and 3 joined, blue1 is hidden and a cover tap does nothing yet. The third wire makes
        // coverbtn visible.
        Play.OpenWireView();
        foreach (var cover in new[] { "cover1", "cover2", "cover3" })
            GameObject.Find(cover).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Host.Drag("Rect1", 3f, 1f);
        Host.Drag("Rect3", 3f, 0f);
        Assert.Equal(0f, Play.Alpha("blue1"));
        Host.Tap("coverbtn");
        Assert.Equal(0f, Play.Alpha("cover1"));
        Host.Drag("Rect5", 3f, -1f);
        Assert.Equal(1f, Play.Alpha("coverbtn"));
        // Each tap reveals the next cover in order. After the third tap the button is off, and 2 s
        // later the main view is back and the wire view gone.
        for (int i = 1; i <= 3; i++)
        {
            Host.Tap("coverbtn");
            Assert.Equal(1f, Play.Alpha("cover" + i));
        }
        Assert.False(Play.ButtonOn("coverbtn"));
        Host.Wait(2f);
        Assert.NotNull(GameObject.Find("main_scene"));
        Assert.Null(GameObject.Find("wire_scene"));
    }

    [Fact]
    public void OuterChest_BatteryStandGlowUnlockInOrder()
    {
        // Going back from 7 to 6 leaves the test on level 6 without a further load.
        Play.Back(6, 5);
        Play.Back(7, 6);
        // Tapping the stand before the battery brings no stands object. After the battery and 2 s
        // the same tap does, and the glow follows.
        Host.Tap("stand_button");
        Assert.Null(GameObject.Find("stands"));
        Host.Tap("battery_button");
        Host.Wait(2f);
        Host.Tap("stand_button");
        Assert.NotNull(GameObject.Find("stands"));
        Host.Wait(2f);
        Host.Tap("glow_button");
        Assert.Equal(1f, Play.Alpha("glow"));
        Host.Wait(2f);
        Host.Tap("next_button");
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void InnerChest_LaserDrillsTheSpotsInOrder()
    {
        Play.Back(7, 6);
        Host.Load(7);
        Host.Tap("railing_button");
        Host.Wait(3.05f);
        // The laser is dropped at the origin each time, yet it ends at x 0.084 after the first
        // drop and at 1.698 after the second, checked to three decimals. Each drilled spot loses
        // its collider.
        Host.Drag("lazer", 0f, 0f);
        Assert.Null(GameObject.Find("collider1").GetComponent<BoxCollider2D>());
        Assert.Equal(0.084f, Play.Position("lazer").x, 3);
        Host.Wait(5.4f);
        Host.Drag("lazer", 0f, 0f);
        Assert.Equal(1.698f, Play.Position("lazer").x, 3);
        Host.Wait(6.4f);
        // With two spots done, the battery pack and steel wire open the wire view, and Drill
        // finishes spots 3 to 6 before next loads level 8.
        Host.Tap("battery_pack_button");
        Host.Wait(3.05f);
        Assert.NotNull(GameObject.Find("wire_scene"));
        Host.Tap("steel_wire_button");
        Host.Wait(3.05f);
        Play.Drill(3, 6);
        Host.Tap("next_button");
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void Head_TwoPhasesOnOneNextButton()
    {
        Play.Back(8, 7);
        // Loading level 8 itself prints the Unity Ads line.
        Assert.Contains("ad: Unity Ads", Play.Output(() => Host.Load(8)));
        foreach (var button in new[] { "fan_button", "chip_button" })
        {
            Host.Tap(button);
            Host.Wait(2f);
        }
        Host.Tap("rod_button");
        Host.Wait(3f);
        Assert.NotNull(GameObject.Find("wire_scene"));
        Host.Tap("stand_button");
        Host.Wait(2f);
        // The first next tap keeps level 8 but changes phase: fan_button is gone and ball_button
        // is enabled. The second phase drills spots 1 to 4, and its next tap loads level 9.
        Host.Tap("next_button");
        Assert.Equal(8, Application.loadedLevel);
        Assert.Null(GameObject.Find("fan_button"));
        Assert.True(Play.ButtonOn("ball_button"));
        foreach (var button in new[] { "ball_button", "cover_button" })
        {
            Host.Tap(button);
            Host.Wait(2f);
        }
        Host.Tap("drill_button");
        Host.Wait(1.05f);
        Play.Drill(1, 4);
        Host.Tap("eyes_button");
        Assert.NotNull(GameObject.Find("eyes"));
        Host.Wait(2f);
        Host.Tap("next_button");
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void Legs_RightSideDraggedInFinishes()
    {
        Play.Back(9, 8);
        Play.OpenWireView();
        // Dropped at the origin, the right side ends at x 1.04 after 3.05 s.
        Host.Drag("right_side", 0f, 0f);
        Host.Wait(3.05f);
        Assert.Equal(1.04f, Play.Position("right_side").x, 3);
        Host.Tap("next_button");
        Assert.Equal(10, Application.loadedLevel);
    }

    [Fact]
    public void Combining_PartsJoinInOrder()
    {
        Play.Back(10, 9);
        Host.Load(10);
        // The six parts are joined in this order, 2 s apart, and the head is fully visible at the
        // end.
        foreach (var button in new[] { "chest_button", "ring_button", "hand_button", "hip_button", "leg_button", "head_button" })
        {
            Host.Tap(button);
            Host.Wait(2f);
        }
        Assert.Equal(1f, Play.Alpha("head"));
        Host.Tap("next_button");
        Assert.Equal(11, Application.loadedLevel);
    }

    [Fact]
    public void Computer_WiresThenSoftwareInstall()
    {
        Play.Back(11, 10);
        Host.Load(11);
        Host.Drag("wire1", 0f, 0f);
        Host.Wait(5.05f);
        Host.Drag("wire2", 0f, 0f);
        Host.Wait(5.05f);
        // The five buttons are tapped with no wait and screen4 exists at once. The files sound is
        // playing at 9.7 s and has stopped by 11.8 s.
        foreach (var button in new[] { "on_button", "folder_button", "software_button", "robot_software_button", "install_button" })
            Host.Tap(button);
        Assert.NotNull(GameObject.Find("screen4"));
        Host.Wait(9.7f);
        Assert.True(GameObject.Find("files").GetComponent<AudioSource>().isPlaying);
        Host.Wait(2.1f);
        Assert.False(GameObject.Find("files").GetComponent<AudioSource>().isPlaying);
        Host.Tap("next_button");
        Assert.Equal(12, Application.loadedLevel);
    }

    [Fact]
    public void TruckLoading_FiveRobotsTiltTheSliderAndLeave()
    {
        Host.Load(12);
        // Five robots are dropped 0.5 s apart. 1.9 s after the last drop the slider's z angle is
        // within 125 to 131, and 0.2 s later level 14 is loaded.
        for (int i = 1; i <= 5; i++)
        {
            Host.Drag("robot" + i, -3f, 0f);
            Host.Wait(0.5f);
        }
        Host.Wait(1.4f);
        Assert.InRange(GameObject.Find("slider").transform.eulerAngles.z, 125f, 131f);
        Host.Wait(0.2f);
        Assert.Equal(14, Application.loadedLevel);
    }

    [Fact]
    public void Moving_RobotsRollThenTheFinalLevelLoads()
    {
        // Level 14 prints the interstitial on load, the robots are between x 4 and 6 at 5 s, and
        // level 13 follows by 10.05 s.
        ShowAds.Instance.InitializeAdmobInterstitial();
        Assert.Contains("ad: AdMob interstitial", Play.Output(() => Host.Load(14)));
        Host.Wait(5f);
        Assert.InRange(Play.Position("robots").x, 4f, 6f);
        Host.Wait(5.05f);
        Assert.Equal(13, Application.loadedLevel);
        Assert.Contains("ad: AdMob interstitial", Play.Output(ShowAds.Instance.ShowAdmobInterstitial));
    }

    [Fact]
    public void Final_ShowsAnAdLoopsAndGoesHomeOrReplays()
    {
        // Level 13 prints a Chartboost line on load. After 6 s tyre1's z angle must be off zero;
        // then home gives level 0 and replay gives level 1.
        Assert.Contains("ad: Chartboost interstitial", Play.Output(() => Host.Load(13)));
        Host.Wait(6f);
        Assert.InRange(GameObject.Find("tyre1").transform.eulerAngles.z, 1f, 1499f);
        Host.Tap("home_button");
        Assert.Equal(0, Application.loadedLevel);
        Host.Load(13);
        Host.Tap("replay_button");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void IdleEffects_PulseBobAndSpin()
    {
        // Each idle effect is added to an object of level 10 and read at 0.51 s and 1.01 s. Pulse
        // reaches scale 1.1 and returns to 1, down reaches y -0.2 and returns to 0, and spin's z
        // is -15 to whole degrees.
        Host.Load(10);
        GameObject.Find("pulse").AddComponent<ScaleBtnEffect>();
        GameObject.Find("play").AddComponent<PlayButtonTween>();
        GameObject.Find("down").AddComponent<DownArrowEffect>();
        GameObject.Find("left").AddComponent<LeftArrowEffect>();
        GameObject.Find("spin").AddComponent<Rotation>();
        Host.Wait(0.51f);
        Assert.Equal(1.1f, GameObject.Find("pulse").transform.localScale.x, 3);
        Assert.Equal(1.06f, GameObject.Find("play").transform.localScale.x, 3);
        Assert.Equal(-0.2f, Play.Position("down").y, 3);
        Assert.Equal(0.2f, Play.Position("left").x, 3);
        Host.Wait(0.5f);
        Assert.Equal(1f, GameObject.Find("pulse").transform.localScale.x, 3);
        Assert.Equal(0f, Play.Position("down").y, 3);
        Assert.Equal(5f - 20f * 1f, GameObject.Find("spin").transform.eulerAngles.z, 0);
    }
}
