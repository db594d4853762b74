/*
 * Checks the patrol, death, hitbox and bomb behaviour shared by the six enemy kinds by running
 * each case over a table of types, with a fresh level per row. BuildEnemy puts every enemy on the
 * same four-unit ledge with its ground check on the side it walks toward, so one set of timings
 * serves all kinds. Body adds a rigid body for push checks, and the bomb tests reuse it. Each
 * enemy's death follows the static health of its bar, so the tests set those statics directly
 * before and during a run.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests
{
    /// <summary>
    /// One row per enemy: its type, its health bar, its counter script, the hitbox script expected
    /// to be destroyed at its death (null for Clone, which gets none here) and the animator trigger
    /// expected on death.
    /// </summary>
    static readonly (Type enemy, Type bar, Type hps, Type hitbox, string dead)[] Enemies =
    {
        (typeof(Bald), typeof(HealBarBald), typeof(BaldHPS), typeof(Attack2), "BaldDead"),
        (typeof(BigGuy), typeof(HealthBarBigGuy), typeof(BigGuyHPS), typeof(Attack4), "BigGuyDead"),
        (typeof(Captan), typeof(CaptanHealhBar), typeof(CaptanHPS), typeof(Attack), "CaptanDead"),
        (typeof(Clone), typeof(HealthBarClone), typeof(CloneHPS), null, "CloneDead"),
        (typeof(Cucumber), typeof(HealhBarCucumber), typeof(CucumberHPS), typeof(Attack3), "CucumberDead"),
        (typeof(Whal), typeof(HealthBarWhal), typeof(WhalHPS), typeof(Attack5), "WhalDead"),
    };

    /// <summary>
    /// An enemy at the origin on a ledge from -2 to 2, its ground check a child on the side it
    /// walks to, with its dialogs and bomb prefab.
    /// </summary>
    static MonoBehaviour BuildEnemy(Type type)
    {
        // The ground is 4 wide and centred at x = 0, so it ends at x = ±2; a ground check held 0.5
        // ahead passes that edge once the enemy is beyond about 1.5.
        Stage.Make("Ground", 0, -1, Stage.GroundLayer).AddComponent<BoxCollider2D>().size = new Vector2(4, 1);
        GameObject obj = Stage.Make(type.Name, 0, 0);
        obj.tag = type.Name;
        // The death test later inspects the renderer, the Rigidbody2D and the BoxCollider2D added
        // here.
        obj.AddComponent<SpriteRenderer>();
        obj.AddComponent<Rigidbody2D>();
        obj.AddComponent<BoxCollider2D>();
        obj.AddComponent<CircleCollider2D>().radius = 0.1f;
        obj.AddComponent<CapsuleCollider2D>().size = new Vector2(0.2f, 0.2f);
        MonoBehaviour enemy = Stage.Add(obj, type);
        // Kinds that start walking left get their check 0.5 to the left, on the side where they
        // meet the edge.
        GameObject check = Stage.Child(obj, "groundcheak", WalksLeft(type) ? -0.5f : 0.5f, 0);
        // Speed 1 sets the timing the patrol test relies on: about one unit of travel per second.
        Stage.Set(enemy, ("speed", 1f), ("distance", 1f), ("groundcheak", check.transform), ("whatisground", Stage.GroundLayer));
        // One prefab is shared by every bomb field below; the copies it spawns are found later
        // under Unity's "Bomb(Clone)" name.
        GameObject bomb = Engine.Prefab(Stage.Make("Bomb", 0, 0));
        foreach (string field in new[] { "Dialog", "interestingDialog", "DesPlatform", "SpawnBoomb", "SpawnBoomb2", "SpawnBoomb3" })
        {
            // Only fields the type declares are filled, so one list serves all six kinds; GetField
            // with just a name finds public fields only.
            if (type.GetField(field) != null)
            {
                Stage.Set(enemy, (field, Stage.Make(field, 0, 0)));
            }
        }
        foreach (string field in new[] { "Boomb", "bombs" })
        {
            if (type.GetField(field) != null)
            {
                Stage.Set(enemy, (field, bomb));
            }
        }
        // Only BigGuy and Clone get the player transform; the bomb-spawn tests pair it with an
        // agroRange of 3.
        if (type == typeof(BigGuy) || type == typeof(Clone))
        {
            Stage.Set(enemy, ("player", Stage.Player.transform));
        }
        return enemy;
    }

    /// <summary>
    /// Marks the kinds whose ground check and test item go on the negative-x side.
    /// </summary>
    static bool WalksLeft(Type type)
    {
        return type == typeof(Cucumber) || type == typeof(Whal);
    }

    static float X(MonoBehaviour enemy)
    {
        return enemy.transform.position.x;
    }

    [Fact]
    public void EveryEnemyTurnsAtTheLedgePausesAndWalksOnAndTurnsAtAnItem()
    {
        foreach (var row in Enemies)
        {
            Stage.Level();
            // Health 10 keeps the enemy alive; the death test shows that a negative value kills
            // it.
            Stage.SetStatic(row.bar, "health", 10f);
            MonoBehaviour enemy = BuildEnemy(row.enemy);
            Engine.Run(1f);
            // At speed 1, one second moves the enemy about one unit from the origin, whichever way
            // it walks.
            Assert.True(Math.Abs(X(enemy)) > 0.9f, row.enemy.Name);
            Engine.Run(1f);
            // By two seconds the check has passed the edge: the enemy is turned to y = -180 and
            // stopped.
            Assert.Equal(-180f, enemy.transform.eulerAngles.y);
            Assert.Equal(0f, Stage.Field<float>(enemy, "speed"));
            // A kind with a Dialog or interestingDialog field counts as pausing if that object is
            // active; the others must have played at least one sound.
            bool dialog = new[] { "Dialog", "interestingDialog" }.Any(f => row.enemy.GetField(f) != null && Stage.Field<GameObject>(enemy, f).activeSelf);
            Assert.True(dialog || Stage.Played.Count > 0, row.enemy.Name);
            // At 4.4 s in total the pause is still running, so speed stays 0; the position read
            // here is where the enemy turned.
            Engine.Run(2.4f);
            Assert.Equal(0f, Stage.Field<float>(enemy, "speed"));
            float turnedAt = X(enemy);
            // Three more seconds end the pause: speed is above 0 again and the enemy has walked
            // back toward the origin by more than 0.1.
            Engine.Run(3f);
            Assert.True(Stage.Field<float>(enemy, "speed") > 0, row.enemy.Name);
            Assert.True(Math.Abs(X(enemy)) < Math.Abs(turnedAt) - 0.1f, row.enemy.Name);

            Stage.Level();
            enemy = BuildEnemy(row.enemy);
            // The trigger tagged iteam sits 1.2 units ahead, still on the ledge, so the turn comes
            // from the item and not from the edge.
            Stage.Trigger("Item", WalksLeft(row.enemy) ? -1.2f : 1.2f, 0, "iteam");
            Engine.Run(0.5f);
            Assert.Equal(-180f, enemy.transform.eulerAngles.y);
            // Speed stays at 1 after the turn, so unlike the ledge, the item causes no pause.
            Assert.Equal(1f, Stage.Field<float>(enemy, "speed"));
        }
    }

    [Fact]
    public void EveryEnemyDiesBelowZeroHealthWithItsCounterAndHitbox()
    {
        foreach (var row in Enemies)
        {
            Stage.Level();
            // The counter's Text should read x1 while the enemy lives and x0 after its death.
            Text counter = Stage.Add(Stage.Make("Counter", 0, 0), row.hps).GetComponent<Text>();
            Stage.Set(Stage.Add(Stage.Make("Bar", 0, 0), row.bar), ("healtBarEffect", Stage.Make("Effect", 0, 0).AddComponent<Image>()));
            MonoBehaviour enemy = BuildEnemy(row.enemy);
            // The hitbox sits at x = 20, away from the enemy and its ledge.
            GameObject hitbox = Stage.Trigger("Hitbox", 20, 0);
            if (row.hitbox != null)
            {
                Stage.Add(hitbox, row.hitbox);
            }
            // One frame lets the counter show x1 before health drops.
            Engine.Frame();
            Assert.Equal("x1", counter.text);
            Stage.SetStatic(row.bar, "health", -1f);
            Engine.Run(0.1f);
            // Death is read from its effects: sorting order 14, a kinematic body, a trigger
            // collider, the kind's dead trigger and speed 0.
            Assert.Equal(14, enemy.GetComponent<SpriteRenderer>().sortingOrder);
            Assert.True(enemy.GetComponent<Rigidbody2D>().isKinematic);
            Assert.True(enemy.GetComponent<BoxCollider2D>().isTrigger);
            Assert.Contains(row.dead, enemy.GetComponent<Animator>().triggers);
            Assert.Equal(0f, Stage.Field<float>(enemy, "speed"));
            Assert.Equal("x0", counter.text);
            // Unity's == treats a destroyed object as null, so this holds both when a row's hitbox
            // object was destroyed and when a row without a hitbox script kept its plain object.
            Assert.Equal(row.hitbox == null, hitbox != null);
        }
    }

    [Fact]
    public void EveryHitboxCostsOneHealthAndFlagsTheAttackUntilThePlayerLeaves()
    {
        // Each row: the hitbox script, the bar held at 10, the attack driver on a separate enemy,
        // the animator bool it should set, and the sound expected on the hit.
        var hitboxes = new (Type hitbox, Type bar, Type driver, string flag, string sound)[]
        {
            (typeof(Attack), typeof(CaptanHealhBar), typeof(Zombie), "ZombieAttack", "HitPlayer2"),
            (typeof(Attack2), typeof(HealBarBald), typeof(BaldAttack), "BaldAttack", "HitPlayer"),
            (typeof(Attack3), typeof(HealhBarCucumber), typeof(CucumberAttack), "CucumberAttack", "HitPlayer"),
            (typeof(Attack4), typeof(HealthBarBigGuy), typeof(BigGuyAttack), "BigGuyAttack", "HitPlayer2"),
            (typeof(Attack5), typeof(HealthBarWhal), typeof(WhalAttack), "WhalAttack", "HitPlayer2"),
        };
        foreach (var row in hitboxes)
        {
            Stage.Level();
            Stage.SetStatic(row.bar, "health", 10f);
            // The hitbox at x = 5 and the driver's enemy at x = 20 are separate objects, yet the
            // test expects the hitbox to set the driver's flag.
            Stage.Add(Stage.Trigger("Hitbox", 5, 0), row.hitbox);
            GameObject enemy = Stage.Make("Enemy", 20, 0);
            enemy.AddComponent<Rigidbody2D>();
            Animator anim = Stage.Add(enemy, row.driver).GetComponent<Animator>();
            Engine.Frame();
            // Moving the player into the hitbox should cost one health, from the start value of 3
            // down to 2, with one sound and one camera Shake.
            Stage.Player.transform.position = new Vector3(5, 0, 0);
            Engine.Run(0.1f);
            Assert.Equal(2f, HealthBar.health);
            Assert.Equal(new[] { row.sound }, Stage.Played);
            Assert.Equal(new[] { "Shake" }, Stage.Camera.triggers);
            Assert.True(anim.GetBool(row.flag), row.flag);
            // Leaving clears the flag, and health stays at 2, so neither staying nor leaving costs
            // more.
            Stage.Player.transform.position = new Vector3(0, 0, 0);
            Engine.Run(0.1f);
            Assert.False(anim.GetBool(row.flag), row.flag);
            Assert.Equal(2f, HealthBar.health);
        }
    }

    /// <summary>
    /// A body on the push layer 2 units right of the enemy.
    /// </summary>
    static Rigidbody2D Body(MonoBehaviour enemy)
    {
        // A fieldofImpact of 3 is larger than the body's distance from the script, which is 2 from
        // an enemy at the origin and 1 from the bomb at x = 1.
        Stage.Set(enemy, ("force", 100f), ("fieldofImpact", 3f), ("layerHit", Stage.BodyLayer));
        GameObject body = Stage.Make("Body", 2, 0, Stage.BodyLayer);
        body.AddComponent<BoxCollider2D>();
        return body.AddComponent<Rigidbody2D>();
    }

    [Fact]
    public void BaldCloneAndCucumberStopAndPushBodiesAwayWhenABombTouchesThem()
    {
        foreach (Type type in new[] { typeof(Bald), typeof(Clone), typeof(Cucumber) })
        {
            Stage.Level();
            // The player is lifted to y = 10, well away from the enemy.
            Stage.Player.transform.position = new Vector3(0, 10, 0);
            // No Bald lives here: the Clone's push rests on its own health alone.
            HealBarBald.health = type == typeof(Bald) ? 10f : 0f;
            HealthBarClone.health = 300f;
            HealhBarCucumber.health = 10f;
            MonoBehaviour enemy = BuildEnemy(type);
            Rigidbody2D body = Body(enemy);
            Engine.Frame();
            // A trigger tagged Boomb at the enemy's position should stop the enemy and push the
            // body toward +x within one frame.
            Stage.Trigger("Bomb", 0, 0, "Boomb");
            Engine.Frame();
            Assert.Equal(0f, Stage.Field<float>(enemy, "speed"));
            Assert.True(body.velocity.x > 0, type.Name);
            // After 1.1 s the enemy walks again.
            Engine.Run(1.1f);
            Assert.True(Stage.Field<float>(enemy, "speed") > 0, type.Name);
        }
    }

    [Fact]
    public void ABombWithinThePushCooldownPushesNothing()
    {
        Stage.Level();
        HealBarBald.health = 10f;
        MonoBehaviour enemy = BuildEnemy(typeof(Bald));
        Rigidbody2D body = Body(enemy);
        Stage.Trigger("Bomb", 0, 0, "Boomb");
        Engine.Run(1f);
        // The velocity is cleared so that any push from the second bomb would show.
        body.velocity = Vector2.zero;
        Stage.Trigger("Bomb", 0, 0, "Boomb");
        Engine.Run(1f);
        // A second bomb one second after the first leaves the body still, so the push cooldown
        // lasts longer than one second.
        Assert.Equal(0f, body.velocity.x);
    }

    [Fact]
    public void BigGuyCloneAndCucumberSpawnTheirBombs()
    {
        // BigGuy and Cucumber spawn one bomb each and Clone spawns three, all in the first frame.
        foreach (var (type, count) in new[] { (typeof(BigGuy), 1), (typeof(Clone), 3), (typeof(Cucumber), 1) })
        {
            Stage.Level();
            HealthBarBigGuy.health = 10f;
            HealthBarClone.health = 300f;
            HealhBarCucumber.health = 10f;
            MonoBehaviour enemy = BuildEnemy(type);
            // Only BigGuy and Clone get an agroRange; Cucumber spawns without one.
            if (type != typeof(Cucumber))
            {
                Stage.Set(enemy, ("agroRange", 3f));
            }
            Engine.Frame();
            Assert.Equal(count, Engine.FindAll("Bomb(Clone)").Count);
            Assert.Contains("SpawnBoomb", Stage.Played);
            if (type != typeof(Cucumber))
            {
                // The player stays in range: the ledge pause that follows is not cut short.
                Engine.Run(4.5f);
                Assert.Equal(0f, Stage.Field<float>(enemy, "speed"));
            }
        }
    }

    [Fact]
    public void TheClonesExplosionSoundStaysQuietWhileTheWhaleEats()
    {
        foreach (bool eating in new[] { false, true })
        {
            Stage.Level();
            HealthBarClone.health = 300f;
            // The whale test in QuestTests shows that eating sets Player.boombsound; here the flag
            // is set directly.
            Player.boombsound = eating;
            Stage.Set(BuildEnemy(typeof(Clone)), ("agroRange", 3f));
            // Within 2.1 s a spawned bomb has gone off, and the test expects Explosion to be heard
            // only when the flag is false.
            Engine.Run(2.1f);
            Assert.Equal(!eating, Stage.Played.Contains("Explosion"));
        }
    }

    [Fact]
    public void ABombExplodesOnceAfterItsFuse()
    {
        foreach (Type type in new[] { typeof(BoobmBigGuy), typeof(BoombCucumber) })
        {
            Stage.Level();
            MonoBehaviour bomb = Stage.Add(Stage.Make("Bomb", 1, 0), type);
            Rigidbody2D body = Body(bomb);
            Stage.Set(bomb, ("fieldofImpactDamage", 3f), ("Damageenemy", Stage.PlayerLayer));
            // At 1.9 s the fuse has not run out: health is still 3.
            Engine.Run(1.9f);
            Assert.Equal(3f, HealthBar.health);
            // By 2.1 s it has: the body is pushed toward +x and the animator's boom is set.
            Engine.Run(0.2f);
            Assert.True(body.velocity.x > 0);
            Assert.True(bomb.GetComponent<Animator>().GetBool("boom"));
            // By 2.6 s health has dropped by exactly one and the bomb object is destroyed, so the
            // blast hits once rather than every frame.
            Engine.Run(0.5f);
            Assert.Equal(2f, HealthBar.health);
            Assert.True(bomb == null);
        }
    }
}
