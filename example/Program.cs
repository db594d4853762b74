/*
 * Runs the level without an editor: each input line names a key that is held for one frame, then
 * three seconds of frames run and a status line is printed. The builders store the menu's Text and
 * the level's AudioSource in static fields that the loop reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for a level: builds scene 1 (the level menu) and scene 2 (a level) as the
/// editor would, loads scene 2, then presses the keys read from standard input, one a line.
/// </summary>
public static class Program
{
    const int PlayerLayer = 8;
    static Text stars;
    static AudioSource sound;

    public static void Main()
    {
        Engine.AddScene(1, BuildMenu);
        Engine.AddScene(2, BuildLevel);
        // Engine.Frame builds a pending scene only at its end, so this frame builds scene 2 and
        // its scripts get Start on the next frame.
        SceneManager.LoadScene(2);
        Engine.Frame();
        // Count of clips in sound.played already printed, so each line lists only the sounds that
        // are new since the last line.
        int heard = 0;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length > 0)
            {
                // Parsing ignores case; IsDefined rejects a number such as 999, which TryParse
                // accepts even when no member has that value.
                if (!Enum.TryParse(line, true, out KeyCode key) || !Enum.IsDefined(key))
                {
                    Console.WriteLine($"none: {line} is no key");
                    continue;
                }
                // Input.down takes the pressed keys at the start of a frame, so the key is down
                // for this one frame; releasing it keeps it from being held through Run.
                Engine.Press(key);
                Engine.Frame();
                Engine.Release(key);
            }
            // With 1/60 steps this makes Math.Round(3 / (1/60)) = 180 frames; a blank line skips
            // the press and only lets time pass.
            Engine.Run(3f);
            List<string> names = new List<string>();
            for (; heard < sound.played.Count; heard++)
            {
                names.Add(sound.played[heard].name);
            }
            int scene = SceneManager.GetActiveScene().buildIndex;
            string label = scene == 1 ? $", stars {stars.text}" : "";
            Console.WriteLine($"scene {scene}, coins {Couns.coin}, health {HealthBar.health}{label}, sounds {string.Join(" ", names)}");
        }
    }

    static GameObject Make(string name, float x, float y)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    static void BuildMenu()
    {
        GameObject label = Make("Lvl1Stars", 0, 0);
        stars = label.AddComponent<Text>();
        label.AddComponent<Lvl1StarsNumber>();
    }

    static void BuildLevel()
    {
        GameObject camera = Make("Main Camera", 0, 0);
        camera.tag = "MainCamera";
        camera.AddComponent<Animator>();
        GameObject manager = Make("SoundManager", 0, 0);
        sound = manager.AddComponent<AudioSource>();
        manager.AddComponent<SoundManager>();
        GameObject player = Make("Player", 0, 0);
        player.tag = "Player";
        player.layer = PlayerLayer;
        player.AddComponent<Player>();
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        GameObject bar = Make("HealthBar", 0, 0);
        bar.AddComponent<Image>();
        bar.AddComponent<HealthBar>();
        for (int i = 0; i < 3; i++)
        {
            GameObject coin = Make("Coin", 0, 0);
            coin.AddComponent<BoxCollider2D>().isTrigger = true;
            coin.AddComponent<Couns>();
        }
        GameObject doorObject = Make("Door", 0, 0);
        doorObject.AddComponent<Animator>();
        Door door = doorObject.AddComponent<Door>();
        door.Pos = Make("Pos", 0, 0).transform;
        door.width = 2;
        door.height = 2;
        // 1 << 8 = 256, the mask whose bit matches the Player's layer.
        door.WhatisPlayer = 1 << PlayerLayer;
        door.Hint = Make("Hint", 0, 0);
        door.opendoor = Make("opendoor", 0, 0);
        door.NoCoins = Make("NoCoins", 0, 0);
    }
}
