/*
 * A game-specific sound manager that gates music and effects on the player's two settings and
 * keeps them in step with setting changes. Awake warms a clone pool for each name in DULPLICATE.
 * PlayEffect sends those sounds through the pool, so rapid repeated shots overlap instead of
 * cutting each other off, and sends every other sound to the shared single source of the base
 * class.
 */
using jalriNor.Async;
using jalriNor.Cs;
using jalriNor.Sounds;
using jalriNor.Unity;

public class SoundManager : AbsSoundManager<SoundManager>
{
    /// <summary>
    /// A comma-separated list of names, here six, whose effects are pooled.
    /// </summary>
    public const string DULPLICATE = "assault_fire,assault_fire_npc,pistol_shoot,pistol_shoot_npc,sniper_shoot,sniper_shoot_npc";

    public bool playMusic;
    public bool playEffect;

    public override void Awake()
    {
        base.Awake();

        // Each of the six names gets a pool of up to 30 clones through the base WarmUp.
        string[] dulplicateSounds = DULPLICATE.Split(',');

        for (int i = 0; i < dulplicateSounds.Length; i++)
        {
            WarmUp(dulplicateSounds[i]);
        }

        // The flags are seeded from the stored settings first, and the listeners keep them current
        // afterwards.
        this.playMusic = Singleton<GameContext>.Instance.setting_music;
        this.playEffect = Singleton<GameContext>.Instance.setting_sound;

        Singleton<GameContext>.Instance.RegisterKvListener<bool>("setting_music", OnToggle);
        Singleton<GameContext>.Instance.RegisterKvListener<bool>("setting_sound", OnToggle);
    }

    private void OnToggle(string key, bool oldValue, bool newValue, params object[] messages)
    {
        switch (key)
        {
            case "setting_music":
                {
                    // The flag is set before PlayMusic because the override below checks it; in
                    // the other order, turning music on would play nothing.
                    this.playMusic = newValue;

                    if (this.playMusic)
                    {
                        PlayMusic("bgm_mainpage");
                    }
                    else
                    {
                        StopMusic("bgm_mainpage");
                    }

                    break;
                }

            case "setting_sound":
                {
                    this.playEffect = newValue;
                    break;
                }
        }
    }

    public override void PlayMusic(string name)
    {
        if (this.playMusic)
        {
            base.PlayMusic(name);
        }
    }

    public override void PlayEffect(string soundName, bool restart = false)
    {
        if (this.playEffect)
        {
            // String.Contains on the constant tests whether soundName occurs anywhere in the
            // joined list.
            if (DULPLICATE.Contains(soundName))
            {
                AudioSourceRecycle.AudioRecycleItem item = GetOrNewAudioSourceRecycle(soundName).Retain();

                if (item != null)
                {
                    // Stop then Play restarts a clone that is still sounding from its start.
                    item.audio.Stop();
                    item.audio.Play();

                    // The clone goes back to the pool after one clip length, and until then it
                    // stays out of circulation. The restart argument is not used on this path.
                    SingletonScript<Handler>.Instance.HandleDelay(() =>
                    {
                        item.Release();
                    }, item.audio.clip.length, true);
                }
                else
                {
                    // When Retain gives back no free clone, the sound falls back to the shared
                    // base source.
                    base.PlayEffect(soundName, restart);
                }
            }
            else
            {
                base.PlayEffect(soundName, restart);
            }
        }
    }
}
