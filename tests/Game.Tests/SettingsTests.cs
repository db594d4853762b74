/*
 * Tests cover the settings menu's language switch, its volume sliders and the sound manager, each
 * starting from a reset engine. Menu registers scene 3, which builds a language script and one
 * text label per row of Labels, then loads it and runs briefly. AssertTexts then reads the labels
 * back in Labels order. The language and volume tests also check the saved preferences and that a
 * freshly loaded scene starts from them.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Each row pairs a label script with its expected English and Russian text. Row order fixes
    /// the order of texts, so AssertTexts compares them position by position.
    /// </summary>
    static readonly (Type label, string english, string russian)[] Labels =
    {
        (typeof(CannonButtonText), "Button - [Z] -1", "Кнопка - [Z] -1"),
        (typeof(CannontControlText), "Distance", "Дистанция"),
        (typeof(MusicText), "Music", "Музыка"),
        (typeof(SoundText), "Sound", "Звук"),
        (typeof(SoundtextSetting), "Sounds", "Звуки"),
        (typeof(TimerText), "Timer", "Таймер"),
    };

    /// <summary>
    /// Static because the scene 3 builder assigns it; each Menu call replaces it with the new
    /// scene's object.
    /// </summary>
    static Text1Language language;
    static Text[] texts;

    /// <summary>
    /// Registers the settings menu as scene 3 and loads it.
    /// </summary>
    static void Menu()
    {
        Engine.AddScene(3, () =>
        {
            language = Stage.Add<Text1Language>(Stage.Make("Language", 0, 0));
            // Stage.Add puts a Text beside the script, so GetComponent finds the text that label
            // writes.
            texts = Labels.Select(row => Stage.Add(Stage.Make(row.label.Name, 0, 0), row.label).GetComponent<Text>()).ToArray();
        });
        SceneManager.LoadScene(3);
        // Lets the new scene's scripts start and update before any label is read.
        Engine.Run(0.05f);
    }

    static void AssertTexts(Func<(Type label, string english, string russian), string> text)
    {
        Assert.Equal(Labels.Select(text), texts.Select(label => label.text));
    }

    [Fact]
    public void TheLanguageSwitchesEveryLabelAndIsReadBackAtTheNextStart()
    {
        Engine.Reset();
        Menu();
        AssertTexts(row => row.english);
        language.RussiaLanguage();
        Engine.Frame();
        AssertTexts(row => row.russian);
        Assert.Equal(2, PlayerPrefs.GetInt("language1"));
        // Menu runs again without a reset, so Russian labels here show the saved value is read at
        // start.
        Menu();
        AssertTexts(row => row.russian);
        language.EnglishLanguage();
        Engine.Frame();
        AssertTexts(row => row.english);
        Assert.Equal(1, PlayerPrefs.GetInt("language1"));
    }

    [Fact]
    public void ALanguageOtherThanOneOrTwoChangesNothing()
    {
        Engine.Reset();
        Menu();
        language.RussiaLanguage();
        Engine.Frame();
        // Only values 1 and 2 act. With 3, labels and the saved value stay Russian.
        Text1Language.Nextlanguage = 3;
        Engine.Frame();
        AssertTexts(row => row.russian);
        Assert.Equal(2, PlayerPrefs.GetInt("language1"));
    }

    [Fact]
    public void TheSlidersSetTheVolumesAndTheNextSceneStartsFromTheSavedOnes()
    {
        Engine.Reset();
        GameObject settings = Stage.Make("Settings", 0, 0);
        MusicSetting setting = settings.AddComponent<MusicSetting>();
        setting.music = settings.AddComponent<AudioSource>();
        setting.sound = Stage.Make("Sound", 0, 0).AddComponent<AudioSource>();
        setting.volume = Stage.Make("Slider", 0, 0).AddComponent<Slider>();
        setting.volume2 = Stage.Make("Slider2", 0, 0).AddComponent<Slider>();
        Engine.Frame();
        // Moving no slider leaves music at 0.25.
        Assert.Equal(0.25f, setting.music.volume);
        setting.volume.value = 0.5f;
        setting.volume2.value = 0.75f;
        Engine.Frame();
        Assert.Equal(0.5f, setting.music.volume);
        Assert.Equal(0.75f, setting.sound.volume);
        // Saves both volumes for scene 4's MusicManager to read.
        setting.VolumePrefs();

        MusicManager manager = null;
        Engine.AddScene(4, () =>
        {
            manager = Stage.Make("Music", 0, 0).AddComponent<MusicManager>();
            manager.music = manager.gameObject.AddComponent<AudioSource>();
            manager.sound = Stage.Make("Sound", 0, 0).AddComponent<AudioSource>();
        });
        // Zeroed so the final check shows loading scene 4 restores a time scale of 1.
        Time.timeScale = 0;
        SceneManager.LoadScene(4);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(0.5f, manager.music.volume);
        Assert.Equal(0.75f, manager.sound.volume);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void EachSoundPlaysTheClipOfItsNameAndAnUnknownNamePlaysNothing()
    {
        Stage.Level();
        Engine.Frame();
        string[] names = { "PickUpCoin", "JumpPlayer", "Explosion", "OpenDoor", "LockedDoor", "SpawnBoomb", "HitPlayer", "HitPlayer2", "CaptanSound", "BiGuySound", "PirateHit", "Cucumber", "Whal", "BoombPlus", "Cannon", "Quest", "Clone" };
        foreach (string name in names)
        {
            SoundManager.PlaySound(name);
        }
        // No clip is played for this name, so Played equals names exactly, in order.
        SoundManager.PlaySound("Transitions");
        Assert.Equal(names, Stage.Played);
        Assert.Equal("BiGuySound", SoundManager.baldSound.name);
    }
}
