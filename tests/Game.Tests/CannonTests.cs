/*
 * Checks the player's cannon and the enemy cannons on the stub engine. Each test builds a fresh
 * level through Stage, moves time with Engine.Frame, Engine.Run and Stage.Tap, and then reads
 * static health values, live "(Clone)" shells, played sounds and Animator flags. BuildCannon sets
 * the static CannonRange.TimeDelete to 1. X and Z change that value, and it is also how many
 * seconds a fired shell lives. Shell makes the prefab the cannon clones: a trigger tagged CannonB
 * that moves right at 10 units a second.
 */
using System;
using UnityEngine;
using Xunit;

public class CannonTests
{
    /// <summary>
    /// The player's cannon at the player's spot, with the range object and a shell prefab that
    /// flies right at 10 units a second.
    /// </summary>
    static CannonControl BuildCannon()
    {
        Stage.Level();
        // TimeDelete is static, so each build resets it; the first test then taps X, X, Z and
        // expects 1 + 1 + 1 − 1 = 2.
        CannonRange.TimeDelete = 1;
        Stage.Make("Range", 0, 0).AddComponent<CannonRange>();
        CannonControl cannon = Stage.Add<CannonControl>(Stage.Make("Cannon", 0, 0));
        Stage.Box(cannon, 0, 0);
        // Fields are set by name: the hint and control UI shown while the player is near, a spawn
        // point one unit right of the cannon, and the shell prefab.
        Stage.Set(cannon, ("Hint", Stage.Make("Hint", 0, 0)), ("CannonControlUIS", Stage.Make("UI", 0, 0)), ("CannonProjSpawn", Stage.Make("Spawn", 1, 0)), ("CannonProjecticle", Shell()));
        return cannon;
    }

    static GameObject Shell()
    {
        Bullet3Right.DestroyBoomb = false;
        GameObject shell = Stage.Trigger("Shell", 0, 0, "CannonB");
        shell.AddComponent<Rigidbody2D>();
        shell.AddComponent<Bullet3Right>().speed = 10;
        // Clones of this prefab are named Shell(Clone), the name the tests count with
        // Engine.FindAll.
        return Engine.Prefab(shell);
    }

    [Fact]
    public void ThePlayerSetsTheRangeAndFiresAShellThatHitsBigGuy()
    {
        CannonControl cannon = BuildCannon();
        // BigGuy starts at 90 and must end at 60, so one shell costs it 30.
        HealthBarBigGuy.health = 90;
        Stage.Make("BigGuy", 4, 0).AddComponent<BoxCollider2D>();
        Engine.Frame();
        Assert.True(cannon.Hint.activeSelf && cannon.CannonControlUIS.activeSelf);
        Stage.Tap(KeyCode.X);
        Stage.Tap(KeyCode.X);
        Stage.Tap(KeyCode.Z);
        Assert.Equal(2, CannonRange.TimeDelete);
        Stage.Tap(KeyCode.Q);
        Assert.Contains("Cannon", Stage.Played);
        Assert.True(cannon.GetComponent<Animator>().GetBool("CannonAttacks"));
        Assert.Single(Engine.FindAll("Shell(Clone)"));
        // The spawn at x = 1 is 3 units from BigGuy at x = 4, which is 0.3 s at 10 units a second,
        // so 0.6 s covers the flight and the removal on the hit.
        Engine.Run(0.6f);
        Assert.Equal(60f, HealthBarBigGuy.health);
        Assert.Contains("Shake", Stage.Camera.triggers);
        Assert.Empty(Engine.FindAll("Shell(Clone)"));
        Assert.False(cannon.GetComponent<Animator>().GetBool("CannonAttacks"));
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.False(cannon.Hint.activeSelf || cannon.CannonControlUIS.activeSelf);
    }

    [Fact]
    public void TheRangeStaysWithinZeroToFiveAndAShellLivesThatLong()
    {
        BuildCannon();
        Engine.Frame();
        // Three taps from 1 would give −2, yet the range reads 0; later, eight taps of X from 0
        // stop at 5.
        for (int i = 0; i < 3; i++)
        {
            Stage.Tap(KeyCode.Z);
        }
        Engine.Frame();
        Assert.Equal(0, CannonRange.TimeDelete);
        for (int i = 0; i < 8; i++)
        {
            Stage.Tap(KeyCode.X);
        }
        Engine.Frame();
        Assert.Equal(5, CannonRange.TimeDelete);
        Stage.Tap(KeyCode.Q);
        // With a range of 5 the shell is alive at 4.9 s and gone by 5.1 s, so the range is its
        // lifetime in seconds.
        Engine.Run(4.9f);
        Assert.Single(Engine.FindAll("Shell(Clone)"));
        Engine.Run(0.2f);
        Assert.Empty(Engine.FindAll("Shell(Clone)"));
    }

    [Fact]
    public void TheCannonWaitsOutItsCooldownBeforeTheNextShot()
    {
        CannonControl cannon = BuildCannon();
        Engine.Frame();
        Stage.Tap(KeyCode.Q);
        Engine.Run(0.5f);
        // The first shell lives 1 s, so at 0.5 s it is the one counted, and this second Q fires
        // nothing.
        Stage.Tap(KeyCode.Q);
        Assert.Single(Engine.FindAll("Shell(Clone)"));
        Engine.Run(10f);
        // After 10 s the first shell is gone, so the single shell is the second shot, and two
        // cannon sounds show exactly two shots.
        Stage.Tap(KeyCode.Q);
        Assert.Single(Engine.FindAll("Shell(Clone)"));
        Assert.Equal(2, Stage.Played.FindAll(name => name == "Cannon").Count);
    }

    [Fact]
    public void EachEnemyTakesItsOwnDamageFromAShell()
    {
        var targets = new (string name, string tag, Type bar, float damage)[]
        {
            ("Whal", "Untagged", typeof(HealthBarWhal), 25),
            ("Enemy", "Captan", typeof(CaptanHealhBar), 20),
            ("Enemy", "Bald", typeof(HealBarBald), 23),
            ("Enemy", "Cucumber", typeof(HealhBarCucumber), 25),
            ("Enemy", "Clone", typeof(HealthBarClone), 20),
        };
        foreach (var target in targets)
        {
            Stage.Level();
            // Each health bar is set to 100 by reflection, so the damage is 100 minus what
            // remains; a Captan, for example, is left at 80.
            Stage.SetStatic(target.bar, "health", 100f);
            Stage.Trigger(target.name, 0, 5, target.tag);
            // The clone appears on the target's spot at (0, 5), so one frame is enough for the hit
            // and for the shell's removal.
            GameObject.Instantiate(Shell(), new Vector3(0, 5, 0), Quaternion.identity);
            Engine.Frame();
            Assert.Equal(100f - target.damage, (float)Stage.Static(target.bar, "health"));
            Assert.Empty(Engine.FindAll("Shell(Clone)"));
        }
    }

    [Fact]
    public void EnemyCannonsFireWhileTheyMayAndTheirShellsHitThePlayer()
    {
        Stage.Level();
        HealthBarCannon.health = 40;
        Stage.Make("Cannon", 10, 0).AddComponent<CannonSpawn>().CannonProjecticle = Engine.Prefab(Stage.Make("Ball", 0, 0));
        Stage.Make("Cannon", 20, 0).AddComponent<CannonVertical>().CannonProjecticle = Engine.Prefab(Stage.Make("Drop", 0, 0));
        Engine.Run(2.5f);
        Assert.Equal(3, Engine.FindAll("Ball(Clone)").Count);
        Assert.InRange(Engine.FindAll("Drop(Clone)").Count, 2, 3);
        int drops = Engine.FindAll("Drop(Clone)").Count;
        // With both the cannons' health and the player's at zero, neither cannon fires again, and
        // both counts stay where they were after the first 2.5 s.
        HealthBarCannon.health = 0;
        HealthBar.health = 0;
        Engine.Run(2.5f);
        Assert.Equal(3, Engine.FindAll("Ball(Clone)").Count);
        Assert.Equal(drops, Engine.FindAll("Drop(Clone)").Count);

        foreach (Type shell in new[] { typeof(Bullet), typeof(CannonBallDestroy), typeof(Cannon_boomb) })
        {
            Stage.Level();
            // The shell sits at x = 5 for one frame before the player moves onto it, so the
            // overlap begins between two physics steps, which is when OnTriggerEnter2D is sent.
            Stage.Add(Stage.Trigger("Shell", 5, 0), shell);
            Engine.Frame();
            Stage.Player.transform.position = new Vector3(5, 0, 0);
            Engine.Frame();
            Assert.Equal(2f, HealthBar.health);
            Assert.Contains("HitPlayer2", Stage.Played);
        }
    }
}
