/*
 * Plays the game's sound effects from anywhere through one static entry point. Start loads each
 * clip once from Resources into a static field and stores this object's AudioSource in the static
 * audioSrc. PlaySound then maps a string key to one of those clips and plays it as a one-shot on
 * that shared source. A SoundManager's Start must run before the first PlaySound call, because
 * until then audioSrc and the clips are still null.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{

    /// <summary>
    /// Static, so scripts reach the clips through PlaySound without a reference; if a second
    /// SoundManager starts, it reloads the same clips and repoints audioSrc to its own source.
    /// </summary>
    public static AudioClip coinsound, jumpplayer, Explosion, OpenDoor, LockedDoor , spawnBoomb, hitPlayer, hitPlayer2, CaptanSound,baldSound
        ,PirateHit , Transitions , Cucumbers , whal , boombplus , cannon , questDone , Clone;
    /// <summary>
    /// Shared by every PlaySound call; the last SoundManager whose Start ran owns it.
    /// </summary>
    static AudioSource audioSrc;

    // Start is called before the first frame update
    void Start()
    {
        // Each name is an asset path under a Resources folder; Resources.Load returns null when no
        // AudioClip of that name exists.
        coinsound = Resources.Load<AudioClip>("PickUpCoin");
        jumpplayer = Resources.Load<AudioClip>("JumpPlayer");
        Explosion = Resources.Load<AudioClip>("Explosion");
        OpenDoor = Resources.Load<AudioClip>("OpenDoor");
        LockedDoor = Resources.Load<AudioClip>("LockedDoor");
        spawnBoomb = Resources.Load<AudioClip>("SpawnBoomb");
        hitPlayer = Resources.Load<AudioClip>("HitPlayer");
        hitPlayer2 = Resources.Load<AudioClip>("HitPlayer2");
        CaptanSound = Resources.Load<AudioClip>("CaptanSound");
        baldSound = Resources.Load<AudioClip>("BiGuySound");
        PirateHit = Resources.Load<AudioClip>("PirateHit");
        Cucumbers = Resources.Load<AudioClip>("Cucumber");
        whal = Resources.Load<AudioClip>("Whal");
        boombplus = Resources.Load<AudioClip>("BoombPlus");
        cannon = Resources.Load<AudioClip>("Cannon");
        questDone = Resources.Load<AudioClip>("Quest");
        Clone = Resources.Load<AudioClip>("Clone");

        // Taken from this same GameObject, so it needs an AudioSource component.
        audioSrc = GetComponent<AudioSource>();
    }

    

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Keys match the Resources file names; "BiGuySound" plays baldSound. Unknown names fall
    /// through and play nothing.
    /// </summary>
    public static void PlaySound (string clip)
    {
        // Transitions is never loaded or played here: no case exists for it.
        switch (clip)
        {
            // PlayOneShot layers the clip over whatever audioSrc is already playing instead of
            // replacing it, so rapid repeat calls overlap.
            case "PickUpCoin":
                audioSrc.PlayOneShot(coinsound);
                break;
            case "JumpPlayer":
                audioSrc.PlayOneShot(jumpplayer);
                break;
            case "Explosion":
                audioSrc.PlayOneShot(Explosion);
                break;
            case "OpenDoor":
                audioSrc.PlayOneShot(OpenDoor);
                break;
            case "LockedDoor":
                audioSrc.PlayOneShot(LockedDoor);
                break;
            case "SpawnBoomb":
                audioSrc.PlayOneShot(spawnBoomb);
                break;
            case "HitPlayer":
                audioSrc.PlayOneShot(hitPlayer);
                break;
            case "HitPlayer2":
                audioSrc.PlayOneShot(hitPlayer2);
                break;
            case "CaptanSound":
                audioSrc.PlayOneShot(CaptanSound);
                break;
            case "BiGuySound":
                audioSrc.PlayOneShot(baldSound);
                break;
            case "PirateHit":
                audioSrc.PlayOneShot(PirateHit);
                break;
            case "Cucumber":
                audioSrc.PlayOneShot(Cucumbers);
                break;
            case "Whal":
                audioSrc.PlayOneShot(whal);
                break;
            case "BoombPlus":
                audioSrc.PlayOneShot(boombplus);
                break;
            case "Cannon":
                audioSrc.PlayOneShot(cannon);
                break;
            case "Quest":
                audioSrc.PlayOneShot(questDone);
                break;
            case "Clone":
                audioSrc.PlayOneShot(Clone);
                break;
        }
    }
}
