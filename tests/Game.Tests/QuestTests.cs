/*
 * Checks the whale's eating, the five quests that depend on it and on other level objects, and the
 * hidden coins that appear when an enemy dies. Quest givers get a player box from Stage.Box, extra
 * boxes for the things they watch, and GameObject parts from Parts that the tests read as the
 * reward. Progress counters are separate QuestNumber scripts whose Text the tests read. Each test
 * expects counting to begin only after the player enters the giver's box, and AssertRewarded
 * checks the same finish for every quest.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests
{
    /// <summary>
    /// Layer number for the bottles and cannons; the matching Stage.Box calls watch this layer.
    /// </summary>
    const int ThingLayer = 11;

    /// <summary>
    /// Gives each named GameObject field of the script an object of its own, active.
    /// </summary>
    static void Parts(MonoBehaviour script, params string[] fields)
    {
        foreach (string field in fields)
        {
            Stage.Set(script, (field, Stage.Make(field, 0, 0)));
        }
    }

    /// <summary>
    /// Parts creates these active, yet QuestTwo finds Coinvisible hidden before the giver is met,
    /// so each quest hides its reward at the start.
    /// </summary>
    static readonly string[] Reward = { "Hint", "Coinvisible", "Coinvisible2", "Coinvisible3", "botle_true", "botle_false" };

    /// <summary>
    /// Checks two of the three coins, both bottle parts and the Quest sound, and that the quest
    /// script is destroyed, since Unity's == treats a destroyed object as null.
    /// </summary>
    static void AssertRewarded(MonoBehaviour quest)
    {
        Assert.True(Stage.Field<GameObject>(quest, "Coinvisible").activeSelf && Stage.Field<GameObject>(quest, "Coinvisible3").activeSelf);
        Assert.True(Stage.Field<GameObject>(quest, "botle_true").activeSelf);
        Assert.False(Stage.Field<GameObject>(quest, "botle_false").activeSelf);
        Assert.Contains("Quest", Stage.Played);
        Assert.True(quest == null);
    }

    /// <summary>
    /// The whale's mouth at (20, 0), eating while the player stands in the box at (5, 0).
    /// </summary>
    static EatBoomb Whale()
    {
        EatBoomb eat = Stage.Add<EatBoomb>(Stage.Trigger("Mouth", 20, 0));
        Stage.Box(eat, 5, 0);
        Parts(eat, "Dialog");
        return eat;
    }

    static GameObject Bomb()
    {
        // A trigger tagged Boomb at the mouth, carrying the boomb script whose static DestroyBoomb
        // the whale test reads.
        GameObject bomb = Stage.Trigger("Bomb", 20, 0, "Boomb");
        bomb.AddComponent<boomb>();
        return bomb;
    }

    [Fact]
    public void TheWhaleEatsABombOrAShellWhileThePlayerIsNear()
    {
        Stage.Level();
        // The statics are cleared by hand so the assertions see only this test's changes.
        boomb.DestroyBoomb = false;
        Bullet3Right.DestroyBoomb = false;
        Player.boombsound = false;
        HealthBarWhal.health = 50;
        Whale();
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        GameObject bomb = Bomb();
        // A second boomb far from the mouth is destroyed one frame after the eat too, so eating
        // removes more than the bomb it touched.
        GameObject other = Stage.Make("Other", 30, 0);
        other.AddComponent<boomb>();
        Engine.Frame();
        Assert.True(boomb.DestroyBoomb && WhalAttack.isAttackingBoomb && Player.boombsound);
        Assert.Contains("Whal", Stage.Played);
        Engine.Frame();
        Assert.True(bomb == null && other == null);
        // After 1.1 s both flags are reset.
        Engine.Run(1.1f);
        Assert.False(boomb.DestroyBoomb || WhalAttack.isAttackingBoomb);
        // A shell tagged CannonB just after the reset leaves health at 50; one more 1.1 s later
        // adds 25, giving 75, and sets Bullet3Right.DestroyBoomb.
        Stage.Trigger("Shell", 20, 0, "CannonB");
        Engine.Frame();
        Assert.Equal(50f, HealthBarWhal.health);
        Engine.Run(1.1f);
        Stage.Trigger("Shell", 20, 0, "CannonB");
        Engine.Frame();
        Assert.Equal(75f, HealthBarWhal.health);
        Assert.True(Bullet3Right.DestroyBoomb);
    }

    [Fact]
    public void QuestOneCountsEatenBombsAfterItsStartAndRewardsAtFour()
    {
        Stage.Level();
        Text progress = Stage.Add<QuestNumber1>(Stage.Make("Progress", 0, 0)).GetComponent<Text>();
        Quests1 giver = Stage.Add<Quests1>(Stage.Make("Giver", 0, 0));
        Stage.Box(giver, 8, 0);
        Parts(giver, "Hint", "box_true", "box_false", "Coinvisible", "Coinvisible2", "Coinvisible3", "Questprogress");
        Whale();
        // A bomb eaten before the player meets the giver plays Whal but leaves progress at 0/4.
        Bomb();
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Run(2.1f);
        Assert.Contains("Whal", Stage.Played);
        Assert.Equal("0/4", progress.text);
        // Entering the giver's box at x = 8 starts the quest and shows Questprogress.
        Stage.Player.transform.position = new Vector3(8, 0, 0);
        Engine.Frame();
        Assert.True(giver.Questprogress.activeSelf);
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        // Each later bomb is eaten within 2.1 s and adds one; the fourth brings the reward.
        for (int i = 1; i <= 4; i++)
        {
            Bomb();
            Engine.Run(2.1f);
            Assert.Equal(i + "/4", progress.text);
        }
        Assert.True(giver.box_true.activeSelf && giver.Coinvisible.activeSelf && giver.Coinvisible2.activeSelf && giver.Coinvisible3.activeSelf);
        Assert.Contains("Quest", Stage.Played);
        Assert.True(giver == null && giver.box_false == null);
    }

    static Quests2 BottleQuest()
    {
        Stage.Level();
        Quests2 quest = Stage.Add<Quests2>(Stage.Make("Giver", 0, 0));
        Stage.Box(quest, 5, 0);
        // Each bottle box gets a bottle collider inside it, so both bottles count as soon as the
        // quest starts.
        Stage.Box(quest, 10, 0, "3", "WhatisBotle3", ThingLayer);
        Stage.Box(quest, 15, 0, "4", "WhatisBotle4", ThingLayer);
        Parts(quest, Reward);
        Parts(quest, "InfoNumber", "InfoNumber2");
        Stage.Make("Bottle", 10, 0, ThingLayer).AddComponent<BoxCollider2D>();
        Stage.Make("Bottle", 15, 0, ThingLayer).AddComponent<BoxCollider2D>();
        return quest;
    }

    [Fact]
    public void QuestTwoMarksEachBottleAfterItsStartAndRewardsBoth()
    {
        Quests2 quest = BottleQuest();
        Text first = Stage.Add<QuestNumber3>(Stage.Make("Bottle1", 0, 0)).GetComponent<Text>();
        Text second = Stage.Add<QuestNumber4>(Stage.Make("Bottle2", 0, 0)).GetComponent<Text>();
        // Before the player meets the giver, the first counter reads 0/1 and the reward coins are
        // hidden.
        Engine.Run(0.1f);
        Assert.Equal("0/1", first.text);
        Assert.False(quest.Coinvisible.activeSelf);
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        // Both bottle flags are set in the frame the player enters, and the counters show 1/1 one
        // frame later.
        Assert.True(Quests2.DestroyBottle && Quests2.DestroyBottle2);
        Engine.Frame();
        Assert.Equal("1/1", first.text);
        Assert.Equal("1/1", second.text);
        AssertRewarded(quest);
    }

    [Fact]
    public void QuestTwoWaitsForThePlayerToHaveThreeHealth()
    {
        Quests2 quest = BottleQuest();
        Stage.Add<QuestNumber3>(Stage.Make("Bottle1", 0, 0));
        Stage.Add<QuestNumber4>(Stage.Make("Bottle2", 0, 0));
        Engine.Frame();
        // With health 2 the quest holds back the reward; raising it to 3 completes the quest in
        // one frame.
        HealthBar.health = 2;
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Run(0.1f);
        Assert.False(quest.botle_true.activeSelf);
        HealthBar.health = 3;
        Engine.Frame();
        AssertRewarded(quest);
    }

    [Fact]
    public void QuestThreeRewardsTheThreeCannonZones()
    {
        Stage.Level();
        Quest3 quest = Stage.Add<Quest3>(Stage.Make("Giver", 0, 0));
        Stage.Box(quest, 5, 0);
        Stage.Box(quest, 10, 0, "2", "WhatisCannon", ThingLayer);
        Stage.Box(quest, 15, 0, "3", "WhatisCannon3", ThingLayer);
        Stage.Box(quest, 20, 0, "4", "WhatisCannon4", ThingLayer);
        Parts(quest, Reward);
        Parts(quest, "InfoNumber", "InfoNumber2", "InfoNumber3");
        Text[] labels = { Stage.Add<QuestNumber5>(Stage.Make("Q5", 0, 0)).GetComponent<Text>(), Stage.Add<QuestNumber6>(Stage.Make("Q6", 0, 0)).GetComponent<Text>(), Stage.Add<QuestNumber7>(Stage.Make("Q7", 0, 0)).GetComponent<Text>() };
        foreach (float x in new[] { 10f, 15f, 20f })
        {
            Stage.Make("Cannon", x, 0, ThingLayer).AddComponent<BoxCollider2D>();
        }
        // The cannons already sit in their zones, yet nothing counts until the player enters the
        // giver's box; then all three flags and labels change in one frame.
        Engine.Run(0.1f);
        Assert.False(Quest3.DestroyCannon1);
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.True(Quest3.DestroyCannon1 && Quest3.DestroyCannon2 && Quest3.DestroyCannon3);
        Assert.All(labels, label => Assert.Equal("1/1", label.text));
        AssertRewarded(quest);
    }

    [Fact]
    public void QuestFourRemovesEachSkullAndRewardsAllThree()
    {
        Stage.Level();
        Quest4 quest = Stage.Add<Quest4>(Stage.Make("Giver", 0, 0));
        Stage.Box(quest, 5, 0);
        // These boxes watch the player layers, one at each skull.
        Stage.Box(quest, 10, 0, "2", "WhatisPlayer2");
        Stage.Box(quest, 15, 0, "3", "WhatisPlayer3");
        Stage.Box(quest, 20, 0, "4", "WhatisPlayer4");
        Parts(quest, Reward);
        Parts(quest, "InfoNumber", "InfoNumber2", "InfoNumber3");
        Stage.Add<QuestNumber8>(Stage.Make("Q8", 0, 0));
        Stage.Add<QuestNumber9>(Stage.Make("Q9", 0, 0));
        Stage.Add<QuestNumber10>(Stage.Make("Q10", 0, 0));
        GameObject[] skulls = { Stage.Make("Skull", 10, 0), Stage.Make("Skull2", 15, 0), Stage.Make("Skull3", 20, 0) };
        skulls[0].AddComponent<SpriteRenderer>().gameObject.AddComponent<Skull>();
        skulls[1].AddComponent<SpriteRenderer>().gameObject.AddComponent<Skull2>();
        skulls[2].AddComponent<SpriteRenderer>().gameObject.AddComponent<Skull3>();
        Engine.Frame();
        Assert.Equal(1f, HealthBar.health);
        // Touching the first skull before meeting the giver leaves it in place.
        Stage.Player.transform.position = new Vector3(10, 0, 0);
        Engine.Frame();
        Assert.True(skulls[0] != null);
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        // Once the quest has started, standing at x = 10, 15 and 20 removes that skull within 0.05
        // s.
        for (int i = 0; i < 3; i++)
        {
            Stage.Player.transform.position = new Vector3(10 + 5 * i, 0, 0);
            Engine.Run(0.05f);
            Assert.True(skulls[i] == null);
        }
        AssertRewarded(quest);
    }

    [Fact]
    public void QuestFiveShowsTheBossAndRewardsTheClonesDeath()
    {
        Stage.Level();
        HealthBarClone.health = 10;
        Quest5 quest = Stage.Add<Quest5>(Stage.Make("Giver", 0, 0));
        Stage.Box(quest, 5, 0);
        Parts(quest, Reward);
        Parts(quest, "InfoNumber", "Boss");
        Engine.Frame();
        // The Boss starts hidden and shows when the player meets the giver; Clone health below
        // zero then brings the reward.
        Assert.False(quest.Boss.activeSelf);
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.True(quest.Boss.activeSelf);
        Assert.False(quest.Coinvisible.activeSelf);
        HealthBarClone.health = -1;
        Engine.Frame();
        AssertRewarded(quest);
    }

    [Fact]
    public void EachHiddenCoinShowsWhenItsEnemyDies()
    {
        // CoinInvisible_2 and CoinInvisible_4 both watch the Bald's bar.
        foreach (var (watcher, bar) in new[] { (typeof(CoinInvisible), typeof(HealthBarWhal)), (typeof(CoinInvisible_2), typeof(HealBarBald)), (typeof(CoinInvisible_3), typeof(CaptanHealhBar)), (typeof(CoinInvisible_4), typeof(HealBarBald)) })
        {
            Stage.Level();
            Stage.SetStatic(bar, "health", 10f);
            MonoBehaviour script = Stage.Add(Stage.Make("Watcher", 0, 0), watcher);
            Parts(script, "coinss");
            GameObject coin = Stage.Field<GameObject>(script, "coinss");
            Engine.Run(0.1f);
            Assert.False(coin.activeSelf);
            // With health 10 the coin stays hidden; at -1 it shows within a frame, and the watcher
            // is destroyed.
            Stage.SetStatic(bar, "health", -1f);
            Engine.Frame();
            Assert.True(coin.activeSelf);
            Assert.True(script == null);
        }
    }
}
