/*
 * Checks the level doors on the stub engine, looping over the thirteen rows of Doors. With enough
 * coins, F opens a door, takes three coins and pulls the player in. Between 1.14 s and 2.14 s
 * later it loads menu scene 1, where the door's star label shows the level as done and the saved
 * unlock never falls. With two coins the door stays locked and shows NoCoins for a while. Levels
 * registers scene builders with Engine.AddScene, so the tests follow real loads between build
 * indexes.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DoorTests
{
    /// <summary>
    /// One row per door: its type, the type of the star label it feeds on the menu, and the
    /// Animator bool it sets when it opens.
    /// </summary>
    static readonly (Type door, Type star, string open)[] Doors =
    {
        (typeof(Door), typeof(Lvl1StarsNumber), "dooropen"),
        (typeof(Door_3), typeof(Lvl3StarsNumber3), "dooropen3"),
        (typeof(Door_4), typeof(Lvl4StarsNumber4), "dooropen4"),
        (typeof(Door_5), typeof(Lvl5StarsNumber5), "dooropen5"),
        (typeof(Door_6), typeof(Lvl6StarsNumber6), "dooropen6"),
        (typeof(Door_7), typeof(Lvl7StarsNumber7), "dooropen7"),
        (typeof(Door_8), typeof(Lvl8StarsNumber8), "dooropen8"),
        (typeof(Door_9), typeof(Lvl9StarsNumber), "dooropen9"),
        (typeof(Door_10), typeof(Lvl10StarsNumber), "dooropen10"),
        (typeof(Door_11), typeof(Lvl11StarsNumber), "dooropen11"),
        (typeof(Door_12), typeof(Lvl12StarsNumber), "dooropen12"),
        (typeof(Door_13), typeof(Lvl13StarsNumber), "dooropen13"),
        (typeof(Door_14), typeof(Lvl14StarsNumber), "dooropen14"),
    };

    /// <summary>
    /// Fills the door's Hint, opendoor and NoCoins fields by name with fresh objects, all at the
    /// origin.
    /// </summary>
    static MonoBehaviour BuildDoor(Type type)
    {
        MonoBehaviour door = Stage.Add(Stage.Make("Door", 0, 0), type);
        Stage.Box(door, 0, 0);
        Stage.Set(door, ("Hint", Stage.Make("Hint", 0, 0)), ("opendoor", Stage.Make("opendoor", 0, 0)), ("NoCoins", Stage.Make("NoCoins", 0, 0)));
        return door;
    }

    /// <summary>
    /// Registers the menu with the star label and the level with the door, and loads the level.
    /// </summary>
    static (MonoBehaviour door, Func<Text> label) Levels(Type type, Type star, int level)
    {
        Engine.Reset();
        MonoBehaviour door = null;
        Text label = null;
        // The menu's builder reassigns label on every load, so the caller gets a Func that reads
        // the latest Text, not the one from the first build.
        Engine.AddScene(1, () => label = Stage.Add(Stage.Make("Stars", 0, 0), star).GetComponent<Text>());
        Engine.AddScene(level, () =>
        {
            Stage.Common();
            door = BuildDoor(type);
        });
        // The load takes effect at the end of the next frame, when the level's builder adds the
        // common objects and the door.
        SceneManager.LoadScene(level);
        Engine.Frame();
        return (door, () => label);
    }

    [Fact]
    public void EveryDoorWithThreeCoinsOpensAwardsItsStarAndLeavesForTheMenu()
    {
        foreach (var (type, star, open) in Doors)
        {
            // Every door runs as build index 5, so each is expected to save 5 under levelunlock5.
            var (door, label) = Levels(type, star, 5);
            // Four coins with one left afterwards: opening costs 3.
            Couns.coin = 4;
            Engine.Frame();
            Assert.True(Stage.Field<GameObject>(door, "Hint").activeSelf);
            Stage.Tap(KeyCode.F);
            Assert.Contains("OpenDoor", Stage.Played);
            Assert.True(door.GetComponent<Animator>().GetBool(open));
            // At 1.14 s the door is open and the player walks in, but scene 5 is still active; one
            // more second brings the menu.
            Engine.Run(1.14f);
            Assert.True(Stage.Field<GameObject>(door, "opendoor").activeSelf);
            Assert.Contains("playerDoorIn", Stage.Player.GetComponent<Animator>().triggers);
            Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
            Engine.Run(1f);
            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
            Assert.Equal(1, Couns.coin);
            Assert.Equal(5, PlayerPrefs.GetInt("levelunlock5"));
            Assert.Equal("1/1", label().text);
        }
    }

    [Fact]
    public void EveryDoorWithFewerThanThreeCoinsStaysLockedAndHidesItsHintOutside()
    {
        foreach (var (type, star, open) in Doors)
        {
            Stage.Level();
            MonoBehaviour door = BuildDoor(type);
            // Two coins, one short of the price.
            Couns.coin = 2;
            Engine.Frame();
            Stage.Tap(KeyCode.F);
            GameObject noCoins = Stage.Field<GameObject>(door, "NoCoins");
            Assert.True(noCoins.activeSelf);
            Assert.Contains("LockedDoor", Stage.Played);
            Assert.False(door.GetComponent<Animator>().GetBool(open));
            // By 2.5 s the NoCoins message is hidden again, and no coins or star have changed.
            Engine.Run(2.5f);
            Assert.False(noCoins.activeSelf);
            Assert.Equal(2, Couns.coin);
            Assert.False((bool)Stage.Static(star, "PlusStar"));
            Stage.Player.transform.position = new Vector3(5, 0, 0);
            Engine.Frame();
            Assert.False(Stage.Field<GameObject>(door, "Hint").activeSelf);
        }
        Stage.Level();
        // The NooCoins sign alone: its NoCoins bool, set by F, still holds at 1.9 s and is clear
        // by 2.1 s.
        Animator sign = Stage.Add<NooCoins>(Stage.Make("NooCoins", 0, 0)).GetComponent<Animator>();
        Engine.Run(3f);
        Stage.Tap(KeyCode.F);
        Assert.True(sign.GetBool("NoCoins"));
        Engine.Run(1.9f);
        Assert.True(sign.GetBool("NoCoins"));
        Engine.Run(0.2f);
        Assert.False(sign.GetBool("NoCoins"));
    }

    [Fact]
    public void TheStarLabelShowsTheFinishedLevelAndKeepsItAcrossLoads()
    {
        var (door, label) = Levels(typeof(Door), typeof(Lvl1StarsNumber), 2);
        // Before the level is finished, the menu shows 0/1; Run gives the load and the new menu at
        // least one frame.
        SceneManager.LoadScene(1);
        Engine.Run(0.1f);
        Assert.Equal("0/1", label().text);
        SceneManager.LoadScene(2);
        Engine.Frame();
        // Coins are set after the level loads, and one frame passes before F.
        Couns.coin = 3;
        Engine.Frame();
        Stage.Tap(KeyCode.F);
        // 2.2 s is past the 2.14 s that the first test shows the menu needs to load.
        Engine.Run(2.2f);
        Assert.Equal("1/1", label().text);
        // A fresh build of the menu still reads 1/1, so the finished state outlives the scene's
        // objects.
        SceneManager.LoadScene(1);
        Engine.Run(0.1f);
        Assert.Equal("1/1", label().text);
    }

    [Fact]
    public void TheUnlockedLevelNeverFalls()
    {
        var (door, label) = Levels(typeof(Door_7), typeof(Lvl7StarsNumber7), 7);
        // A higher unlock is saved first, and finishing level 7 must not lower it.
        PlayerPrefs.SetInt("levelunlock5", 9);
        Couns.coin = 3;
        Engine.Frame();
        Stage.Tap(KeyCode.F);
        Engine.Run(2.2f);
        // The return to the menu shows the level was finished, yet levelunlock5 keeps 9.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(9, PlayerPrefs.GetInt("levelunlock5"));
    }
}
