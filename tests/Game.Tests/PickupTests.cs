/*
 * Checks three pickups, a coin, a five-bomb pack and the treasure box, each touched by the player.
 * The tests then read the static counters, whether the pickup object was destroyed, and the sounds
 * and camera triggers played.
 */
using UnityEngine;
using Xunit;

public class PickupTests
{
    [Fact]
    public void ThePlayerPicksUpACoin()
    {
        Stage.Level();
        Couns.coin = 0;
        GameObject coin = Stage.Trigger("Coin", 0, 0);
        coin.AddComponent<Couns>();
        Engine.Run(0.1f);
        Assert.Equal(1, Couns.coin);
        Assert.True(coin == null);
        Assert.Equal(new[] { "PickUpCoin" }, Stage.Played);
    }

    [Fact]
    public void ThePlayerPicksUpFiveBombs()
    {
        Stage.Level();
        // Starting from 1, one pack adds five, giving 6.
        Player.bomscount = 1;
        GameObject pickup = Stage.Trigger("Bombs", 0, 0);
        pickup.AddComponent<AddBoobms>();
        Engine.Run(0.1f);
        Assert.Equal(6, Player.bomscount);
        Assert.True(pickup == null);
        Assert.Equal(new[] { "BoombPlus" }, Stage.Played);
        Assert.Equal(new[] { "Shake" }, Stage.Camera.triggers);
    }

    [Fact]
    public void TheTreasureBoxOpensWhenThePlayerReachesIt()
    {
        Stage.Level();
        Box box = Stage.Add<Box>(Stage.Make("Box", 0, 0));
        // The box's player area is at x = 5, away from the player at the start, so the box stays
        // closed until the player moves there.
        Stage.Box(box, 5, 0);
        GameObject[] parts = { Stage.Make("true", 0, 0), Stage.Make("false", 0, 0), Stage.Make("c1", 0, 0), Stage.Make("c2", 0, 0), Stage.Make("c3", 0, 0) };
        Stage.Set(box, ("box_true", parts[0]), ("box_falxe", parts[1]), ("Coinvisible", parts[2]), ("Coinvisible2", parts[3]), ("Coinvisible3", parts[4]));
        Engine.Frame();
        Assert.False(parts[2].activeSelf);
        Assert.False(Box.DesBorrel);
        Stage.Player.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.True(parts[0].activeSelf && parts[2].activeSelf && parts[3].activeSelf && parts[4].activeSelf);
        Assert.False(parts[1].activeSelf);
        Assert.True(Box.DesBorrel);
        Assert.Contains("Quest", Stage.Played);
        // Half a second more inside the area plays Quest no second time, so the box opens once.
        Engine.Run(0.5f);
        Assert.Single(Stage.Played, "Quest");
    }
}
