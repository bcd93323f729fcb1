/*
 * Checks the settings menu and the audio controls. Settings builds a click_settings at (0, -3)
 * with four buttons wired to it, and its clicks move them up and back down over settings.time. The
 * sound and music buttons flip the PlaySfxAudio and PlayBgAudio prefs and swap materials, and the
 * background source follows the music pref. Creator builds a CreateGameLevelBgAudio whose prefab
 * instance must survive a level load as the only background audio object.
 */
using StandIn;
using UnityEngine;
using Xunit;

// Settings, music and sound (click_settings, click_sound, click_music, LevelBgSource, SoundToggle, ...).
public class SettingsAudioTests : GameTest
{
    static T Button<T>(string name, float x) where T : Component
    {
        // All buttons share y = -3, so the raised ones only separate once settings moves them.
        return Clickable<T>(name, new Vector3(x, -3, 0));
    }

    static click_sound Sound()
    {
        var sound = Button<click_sound>("Sound", 0);
        // Three distinct materials let the test tell by reference which one is shown.
        sound.sound_on_mat = new Material();
        sound.sound_off_mat = new Material();
        sound.sound_down_mat = new Material();
        return sound;
    }

    // The settings button at (0, -3) with the four buttons it raises, found by name and hidden at its start.
    static click_settings Settings()
    {
        MainCamera(new Vector3(0, 0, -10));
        // Set before the sound button starts, so the button begins in its on state.
        PlayerPrefs.SetInt("PlaySfxAudio", 1);
        var settings = Button<click_settings>("settings", 0);
        settings.time = 0.5f;
        settings.hp = Button<click_help>("help", 0);
        settings.rt = Button<click_rate>("rate", 0);
        // msc holds the click_sound button, and snd holds the click_music one.
        settings.msc = Sound();
        settings.snd = Button<click_music>("Music", 0);
        Engine.Frame();
        return settings;
    }

    [Fact]
    public void TheRaisedSoundButtonTurnsTheSoundOff()
    {
        var settings = Settings();
        Engine.Click(settings.transform.position);
        // The buttons rise over the 0.5 seconds of settings.time, and the sound button is clicked
        // only after it reaches its place.
        Engine.RunSeconds(0.5f);
        Engine.Click(settings.msc.transform.position);
        Assert.Equal(0, PlayerPrefs.GetInt("PlaySfxAudio"));
    }

    [Fact]
    public void SettingsRaisesItsFourButtonsAndASecondClickLowersThem()
    {
        var settings = Settings();
        Assert.False(settings.hp.gameObject.activeSelf);
        Engine.Click(settings.transform.position);
        Engine.RunSeconds(0.1f);
        // After 0.1 seconds the button is partway up: above its start of -3 but below its final
        // -2.3.
        Assert.InRange(settings.hp.transform.position.y, -2.9f, -2.31f);
        Engine.RunSeconds(0.4f);
        Assert.True(settings.snd.gameObject.activeSelf);
        // The final heights step by 0.7 from -3: -2.3, -1.6, -0.9 and -0.2.
        Assert.Equal(-2.3f, settings.hp.transform.position.y, 4);
        Assert.Equal(-1.6f, settings.rt.transform.position.y, 4);
        Assert.Equal(-0.9f, settings.msc.transform.position.y, 4);
        Assert.Equal(-0.2f, settings.snd.transform.position.y, 4);

        Engine.Click(settings.transform.position);
        Engine.RunSeconds(0.5f);
        foreach (Component b in new Component[] { settings.hp, settings.rt, settings.msc, settings.snd })
            Assert.Equal(-3, b.transform.position.y, 4);
    }

    [Fact]
    public void SoundButtonTogglesTheEffectsPrefAndItsMaterial()
    {
        MainCamera(new Vector3(0, 0, -10));
        PlayerPrefs.SetInt("PlaySfxAudio", 1);
        var sound = Sound();
        Engine.Frame();
        Assert.Same(sound.sound_on_mat, sound.renderer.material);
        Engine.Click(sound.transform.position);
        Assert.Equal(0, PlayerPrefs.GetInt("PlaySfxAudio"));
        Assert.Same(sound.sound_off_mat, sound.renderer.material);
        Engine.Click(sound.transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("PlaySfxAudio"));
        Assert.Same(sound.sound_on_mat, sound.renderer.material);
    }

    [Fact]
    public void MusicButtonsStopAndPlayTheBackgroundMusic()
    {
        var cam = MainCamera(new Vector3(0, 0, -10));
        PlayerPrefs.SetInt("PlayBgAudio", 1);
        // Named as an instance of the Game_Level_Audio prefab would be.
        var bg = new GameObject("Game_Level_Audio(Clone)").AddComponent<AudioSource>();
        bg.gameObject.AddComponent<LevelBgSource>();
        var music = Button<click_music>("Music", 0);
        music.music_on_mat = new Material();
        music.music_off_mat = new Material();
        music.music_down_mat = new Material();
        Engine.Frame();
        Assert.True(bg.isPlaying);
        Engine.Click(music.transform.position);
        // One frame after each click, the source's playing state matches the pref.
        Engine.Frame();
        Assert.False(bg.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("PlayBgAudio"));
        Assert.Same(music.music_off_mat, music.renderer.material);
        Engine.Click(music.transform.position);
        Engine.Frame();
        Assert.True(bg.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("PlayBgAudio"));

        // SoundToggle acts on the camera's AudioSource, stopping it on one click and playing it on
        // the next.
        var camMusic = cam.gameObject.AddComponent<AudioSource>();
        camMusic.Play();
        var toggle = Clickable<SoundToggle>("toggle", new Vector3(3, 0, 0));
        Engine.Click(toggle.transform.position);
        Assert.False(camMusic.isPlaying);
        Engine.Click(toggle.transform.position);
        Assert.True(camMusic.isPlaying);
    }

    // A scene's creator of the background audio, with its prefab (held under an inactive "assets" object).
    static CreateGameLevelBgAudio Creator(AudioClip clip)
    {
        var assets = new GameObject("assets");
        // The inactive parent keeps the prefab's own PlayLevelAudio from running; only instances
        // run.
        assets.SetActive(false);
        var prefab = new GameObject("Game_Level_Audio");
        prefab.transform.parent = assets.transform;
        prefab.AddComponent<AudioSource>().clip = clip;
        prefab.AddComponent<PlayLevelAudio>();
        var creator = new GameObject("bg").AddComponent<CreateGameLevelBgAudio>();
        creator.gameLvelAudioPrefab = prefab.transform;
        return creator;
    }

    [Fact]
    public void OneBackgroundAudioObjectLastsAcrossLevelsAndTakesTheLevelsClip()
    {
        var menuClip = new AudioClip { name = "menu" };
        Creator(menuClip);
        Engine.Frame();
        var bg = GameObject.Find("Game_Level_Audio(Clone)");
        Assert.Same(menuClip, bg.audio.clip);
        Application.LoadLevel("level 2");
        Engine.Frame();
        // A second creator in the next level is expected to take the existing object instead of
        // making another.
        var creator = Creator(menuClip);
        var copy = new GameObject("vr audio").AddComponent<PlayLevelAudio>();
        Engine.Frame();
        Assert.Same(bg, creator.bgMusic);
        // The extra PlayLevelAudio is destroyed, which Unity's bool conversion shows as false.
        Assert.False(copy);
        bg.SetActive(false);
        // GameObject.Find skips inactive objects, so a null here shows no second clone has that
        // name.
        Assert.Null(GameObject.Find("Game_Level_Audio(Clone)"));
        bg.SetActive(true);

        var levelClip = new AudioClip { name = "level" };
        new GameObject("clip").AddComponent<ChangeBGAudio>().clip = levelClip;
        Engine.Frame();
        // ChangeBGAudio puts its clip on the surviving source and keeps it playing.
        Assert.Same(levelClip, bg.audio.clip);
        Assert.True(bg.audio.isPlaying);
    }

    [Fact]
    public void RateAndMoreGamesOpenTheirAddresses()
    {
        MainCamera(new Vector3(0, 0, -10));
        var rate = Button<click_rate>("rate", 0);
        var more = Clickable<MoreGames>("more", new Vector3(3, 0, 0));
        Engine.Click(rate.transform.position);
        Engine.Click(more.transform.position);
        // Each click opens one address, in click order.
        Assert.Equal(new[] { "market://details?id=com.DallaVel.GoldMiner",
            "https://play.google.com/store/apps/developer?id=Sample+Studio" }, Engine.UrlsOpened);
    }
}
