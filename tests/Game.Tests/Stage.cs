using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds what every level scene holds, as the editor would: the main camera, the sound manager,
/// the player and the player's health bar.
/// </summary>
static class Stage
{
    public const int PlayerLayer = 8;
    public const int GroundLayer = 9;
    public const int BodyLayer = 10;
    public static Animator Camera;
    public static AudioSource Sound;
    public static GameObject Player;

    public static void Level()
    {
        Engine.Reset();
        Common();
    }

    public static void Common()
    {
        GameObject cam = Make("Main Camera", 0, 0);
        cam.tag = "MainCamera";
        Camera = cam.AddComponent<Animator>();
        GameObject manager = Make("SoundManager", 0, 0);
        Sound = manager.AddComponent<AudioSource>();
        manager.AddComponent<SoundManager>();
        Player = Make("Player", 0, 0, PlayerLayer);
        Player.tag = "Player";
        Player.AddComponent<Player>();
        Player.AddComponent<Animator>();
        Player.AddComponent<Rigidbody2D>();
        Player.AddComponent<BoxCollider2D>();
        Add<HealthBar>(Make("HealthBar", 0, 0));
    }

    public static GameObject Make(string name, float x, float y, int layer = 0)
    {
        GameObject obj = new GameObject(name);
        obj.layer = layer;
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    /// <summary>
    /// A trigger box of the given size.
    /// </summary>
    public static GameObject Trigger(string name, float x, float y, string tag = "Untagged", int layer = 0, float size = 1)
    {
        GameObject obj = Make(name, x, y, layer);
        obj.tag = tag;
        BoxCollider2D box = obj.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(size, size);
        return obj;
    }

    /// <summary>
    /// Adds the script with the UI or engine parts its Start takes from its own object.
    /// </summary>
    public static T Add<T>(GameObject obj) where T : MonoBehaviour, new()
    {
        obj.AddComponent<Text>();
        obj.AddComponent<Image>();
        obj.AddComponent<Animator>();
        return obj.AddComponent<T>();
    }

    public static MonoBehaviour Add(GameObject obj, System.Type type)
    {
        return (MonoBehaviour)typeof(Stage).GetMethod("Add", new[] { typeof(GameObject) }).MakeGenericMethod(type).Invoke(null, new object[] { obj });
    }

    public static GameObject Child(GameObject parent, string name, float x, float y)
    {
        GameObject child = Make(name, x, y);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// Sets the fields of a script by name, as the inspector does.
    /// </summary>
    public static void Set(Object target, params (string field, object value)[] fields)
    {
        foreach (var (field, value) in fields)
        {
            Engine.Set(target, field, value is int layer && target.GetType().GetField(field).FieldType == typeof(LayerMask) ? (LayerMask)(1 << layer) : value);
        }
    }

    /// <summary>
    /// The detection box of the scripts that watch for the player: Pos, width, height, WhatisPlayer.
    /// </summary>
    public static void Box(Object target, float x, float y, string suffix = "", string mask = "WhatisPlayer", int layer = PlayerLayer)
    {
        Set(target, ("Pos" + suffix, Make("Pos" + suffix, x, y).transform), ("width" + suffix, 2f), ("height" + suffix, 2f), (mask, layer));
    }

    public static void Tap(KeyCode key)
    {
        Engine.Press(key);
        Engine.Frame();
        Engine.Release(key);
    }

    public static List<string> Played
    {
        get { return Sound.played.Select(clip => clip.name).ToList(); }
    }

    public static object Static(System.Type type, string field)
    {
        return type.GetField(field).GetValue(null);
    }

    public static T Field<T>(Object target, string field)
    {
        return (T)target.GetType().GetField(field).GetValue(target);
    }

    public static void SetStatic(System.Type type, string field, object value)
    {
        type.GetField(field).SetValue(null, value);
    }
}
