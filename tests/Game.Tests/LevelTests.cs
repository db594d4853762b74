/*
 * Checks the level-wide scripts: the enemy health bars and their counters, the player's health
 * bar, the timer, the restart after death, the timed hints and the drop-through platform. Each
 * test builds its objects on a fresh stage, advances the engine by frames or seconds, and then
 * reads fills, active flags and static values.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Fact]
    public void EveryHealthBarFillsByHealthWithItsEffectBarTrailingAndItsCounterReset()
    {
        // Each row: a bar, its counter script, the counter's static maximum field, and the full
        // health that maximum should be reset to.
        var bars = new (Type bar, Type hps, string max, int full)[]
        {
            (typeof(HealBarBald), typeof(BaldHPS), "BaldHP", 70),
            (typeof(HealhBarCucumber), typeof(CucumberHPS), "CucumberHP", 67),
            (typeof(HealthBarBigGuy), typeof(BigGuyHPS), "BigGuyHP", 90),
            (typeof(HealthBarCannon), typeof(CannonHPS), "CannonHP", 40),
            (typeof(HealthBarClone), typeof(CloneHPS), "CloneHP", 400),
            (typeof(HealthBarWhal), typeof(WhalHPS), "WhalHP", 100),
            (typeof(CaptanHealhBar), typeof(CaptanHPS), "CaptanHP", 60),
        };
        foreach (var row in bars)
        {
            Stage.Level();
            // The maximum starts at 5, so the first frame shows that the counter resets it to the
            // full value and the bar takes that value as its health.
            Stage.SetStatic(row.hps, row.max, 5);
            Text counter = Stage.Add(Stage.Make("Counter", 0, 0), row.hps).GetComponent<Text>();
            MonoBehaviour bar = Stage.Add(Stage.Make("Bar", 0, 0), row.bar);
            Image effect = Stage.Make("Effect", 0, 0).AddComponent<Image>();
            Stage.Set(bar, ("healtBarEffect", effect));
            Engine.Frame();
            Assert.Equal(row.full, Stage.Static(row.hps, row.max));
            Assert.Equal((float)row.full, Stage.Static(row.bar, "health"));
            Assert.Equal("x1", counter.text);
            // Half of full health should halve the main fill at once.
            Stage.SetStatic(row.bar, "health", row.full / 2f);
            Engine.Frame();
            Assert.Equal(0.5f, bar.GetComponent<Image>().fillAmount);
            // The effect bar trails behind: one frame after the drop it still reads about 0.997,
            // and after 3 s it has caught up to 0.5.
            Assert.Equal(0.997f, effect.fillAmount, 4);
            Engine.Run(3f);
            Assert.Equal(0.5f, effect.fillAmount);
        }
        // The player's own HealthBar starts at 3, so a health of 1.5 fills half of it.
        Stage.Level();
        Engine.Frame();
        Assert.Equal(3f, HealthBar.health);
        HealthBar.health = 1.5f;
        Engine.Frame();
        Assert.Equal(0.5f, Engine.FindAll("HealthBar")[0].GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void TheTimerDrainsItsBarAndThenTakesThePlayersHealth()
    {
        Stage.Level();
        Timer timer = Stage.Add<Timer>(Stage.Make("Timer", 0, 0));
        // With maxTime 2, one second drains half the bar and leaves health alone; at 2.1 s the bar
        // is empty and health is 0.
        timer.maxTime = 2;
        Engine.Run(1f);
        Assert.Equal(0.5f, timer.GetComponent<Image>().fillAmount, 2);
        Assert.Equal(3f, HealthBar.health);
        Engine.Run(1.1f);
        Assert.Equal(0f, timer.GetComponent<Image>().fillAmount, 2);
        Assert.Equal(0f, HealthBar.health);
    }

    [Fact]
    public void TheLevelRestartsAfterThePlayersDeath()
    {
        Engine.Reset();
        Transition transition = null;
        int builds = 0;
        // The callback builds scene 4 and counts its builds, so a second build shows the scene was
        // reloaded.
        Engine.AddScene(4, () =>
        {
            builds++;
            Stage.Common();
            transition = Stage.Make("Transition", 0, 0).AddComponent<Transition>();
            foreach (string field in new[] { "inTransition", "outTransition", "TransitionObj", "TransitionObj2", "Music" })
            {
                Stage.Set(transition, (field, Stage.Make(field, 0, 0)));
            }
        });
        SceneManager.LoadScene(4);
        Engine.Frame();
        // Just before 3 s the in-transition, the music and the first transition object are on; by
        // 3.1 s inTransition is off.
        Engine.Run(2.9f);
        Assert.True(transition.inTransition.activeSelf && transition.Music.activeSelf && transition.TransitionObj.activeSelf);
        Assert.False(transition.TransitionObj2.activeSelf || transition.outTransition.activeSelf);
        Engine.Run(0.2f);
        Assert.False(transition.inTransition.activeSelf);
        // Zero health starts the restart within 1.1 s: Yespaused turns true, the out-transition
        // shows and the music stops.
        HealthBar.health = 0;
        Engine.Run(1.1f);
        Assert.True(Transition.Yespaused);
        Assert.True(transition.outTransition.activeSelf && transition.TransitionObj2.activeSelf);
        Assert.False(transition.Music.activeSelf);
        // The reload lands between 2.8 s and 3.0 s later, back in scene 4, with health 3 and
        // Yespaused false after one more frame.
        Engine.Run(2.8f);
        Assert.Equal(1, builds);
        Engine.Run(0.2f);
        Assert.Equal(2, builds);
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
        Engine.Frame();
        Assert.Equal(3f, HealthBar.health);
        Assert.False(Transition.Yespaused);
    }

    [Fact]
    public void HintsShowAtStartAndHideAfterTheirTime()
    {
        // Messeges keeps its hint shown for 5 s and MessegesLvl1 for 15; the hint starts inactive,
        // so the script must show it and then hide it within 0.1 s of that time.
        foreach (var (type, seconds) in new[] { (typeof(Messeges), 5f), (typeof(MessegesLvl1), 15f) })
        {
            Engine.Reset();
            MonoBehaviour hints = Stage.Add(Stage.Make("Hints", 0, 0), type);
            GameObject hint = Stage.Make("Hint", 0, 0);
            hint.SetActive(false);
            Stage.Set(hints, ("TextHint", hint));
            Engine.Run(seconds - 0.1f);
            Assert.True(hint.activeSelf);
            Engine.Run(0.2f);
            Assert.False(hint.activeSelf);
        }
    }

    /// <summary>
    /// The check sits at the origin with distance 1, so the ground made at y = -0.8 lies within
    /// reach of it.
    /// </summary>
    static PlatformEffector2D Platform(bool ground)
    {
        Engine.Reset();
        GameObject obj = Stage.Make("Platform", 0, 0);
        PlatformEffector2D effector = obj.AddComponent<PlatformEffector2D>();
        Platform platform = obj.AddComponent<Platform>();
        platform.distance = 1;
        platform.groundcheak = Stage.Make("Check", 0, 0).transform;
        // whatisground is a layer mask, so the layer number is shifted into its bit.
        platform.whatisground = 1 << Stage.GroundLayer;
        if (ground)
        {
            Stage.Make("Ground", 0, -0.8f, Stage.GroundLayer).AddComponent<BoxCollider2D>();
        }
        Engine.Frame();
        return effector;
    }

    [Fact]
    public void SDropsThroughThePlatformAndSpaceRestoresIt()
    {
        PlatformEffector2D effector = Platform(false);
        // Tapping S turns the offset to 180, letting the player drop through; Space brings it back
        // to 0 within 0.1 s.
        Stage.Tap(KeyCode.S);
        Assert.Equal(180f, effector.rotationalOffset);
        Engine.Press(KeyCode.Space);
        Engine.Run(0.1f);
        Assert.Equal(0f, effector.rotationalOffset);
    }

    [Fact]
    public void WithGroundBelowThePlatformIgnoresTheKeys()
    {
        PlatformEffector2D effector = Platform(true);
        Stage.Tap(KeyCode.S);
        // With ground under the check, S leaves the offset at 0.
        Assert.Equal(0f, effector.rotationalOffset);
    }
}
