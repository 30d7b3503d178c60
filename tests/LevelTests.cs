/*
 * Exercises Start_Level, the per-scene controller. Its first frame loads volume and max level from
 * PlayerPrefs, clears the bd flags and counters, and starts the music with its clip. Its handlers
 * then set volume, pause input to the scene scripts and load scenes. Back_Escape_Btn and
 * Bd_Nulled_Scrpt are checked for the scene they return to and the progress they wipe.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    readonly AudioSource music, s0, s1;
    readonly Slider slider;
    readonly AudioClip clip = new AudioClip();

    public LevelTests()
    {
        (music, s0, s1, slider) = (Sound(), Sound(), Sound(), new GameObject().AddComponent<Slider>());
        // Only this source carries the Music_in_Game tag, and the tests expect the level's clip
        // and volume on it.
        music.gameObject.tag = "Music_in_Game";
    }

    Start_Level Level() => new GameObject().Add<Start_Level>("bd", bd, "Sl", slider, "AS_for_Opt", new[] { s0, s1 }, "new_m", true, "AC", clip);

    [Fact]
    public void Level_start()
    {
        PlayerPrefs.SetFloat("v1l2m", .4f);
        PlayerPrefs.SetInt("m1a2x_level", 5);
        bd.key = bd.loupe = bd.lose = bd.Door_State_01 = bd.doneg = bd.jump = bd.tp_ready = bd.arrow_touch = bd.orb_used = bd.pause = true;
        bd.correctly = bd.click_v = bd.sum_v = bd.DS_01 = bd.phase = 2;
        Level();
        PlayerLoop.Frame();
        Assert.Equal((.4f, 5, .4f, .4f), (bd.vlm, bd.max_level, slider.value, s1.volume));
        Assert.True(music.clip == clip && music.isPlaying);
        Assert.False(bd.key || bd.loupe || bd.lose || bd.Door_State_01 || bd.doneg || bd.jump || bd.tp_ready || bd.arrow_touch || bd.orb_used || bd.pause);
        Assert.Equal((0, 0, 0, 0, 0), (bd.correctly, bd.click_v, bd.sum_v, bd.DS_01, bd.phase));

        PlayerPrefs.DeleteAll();
        // With PlayerPrefs empty, volume defaults to 1 and max level to 1.
        Level();
        PlayerLoop.Frame();
        Assert.Equal((1f, 1), (bd.vlm, bd.max_level));
    }

    [Fact]
    public void Volume_in_a_level()
    {
        var level = Level();
        PlayerLoop.Frame();
        slider.value = .7f;
        level.On_Slider_Volume();
        Assert.Equal((.7f, .7f, .7f, .7f, .7f), (bd.vlm, PlayerPrefs.GetFloat("v1l2m"), s0.volume, s1.volume, music.volume));
    }

    [Fact]
    public void Volume_in_a_level_waits_for_setup_and_skips_destroyed_sounds()
    {
        var level = Level();
        slider.value = .2f;
        // Before the first frame the handler does nothing, so no volume is saved.
        level.On_Slider_Volume();
        Assert.False(PlayerPrefs.HasKey("v1l2m"));
        PlayerLoop.Frame();
        // A destroyed option sound is skipped without stopping the rest, so s1 still gets 0.3.
        Object.Destroy(s0);
        slider.value = .3f;
        level.On_Slider_Volume();
        Assert.Equal(.3f, s1.volume);
    }

    [Fact]
    public void Pause()
    {
        var level = Level();
        PlayerLoop.Frame();
        var door = Thing();
        var platform = Thing<Jumping_Platform>("bd", bd, "Pers", hero);
        var lever = Thing<Lever_Use>("bd", bd, "Door", door);
        var key = Thing<Pick_Up_Key>("bd", bd, "Key_Img", new GameObject().AddComponent<Image>());
        platform.transform.position = new Vector3(3, 0, 0);
        PlayerLoop.Frame();
        // While paused, clicks on the platform, lever and key leave the hero with no state, bd.key
        // false and the door solid.
        level.Pause_F();
        Click(platform);
        Click(lever);
        Click(key);
        Assert.False(State(hero) != null || bd.key || !door.GetComponent<BoxCollider2D>().enabled);
        level.Un_Pause_F();
        Click(platform);
        Assert.Equal("Jump", State(hero));
    }

    [Fact]
    public void Level_buttons()
    {
        var level = Level();
        PlayerLoop.Frame();
        level.Exit_Btn();
        PlayerLoop.Frame();
        Assert.Equal("Main_Menu", SceneManager.GetActiveScene().name);

        level = Level();
        PlayerLoop.Frame();
        bd.level = 4;
        // Next_Level_Btn loads the scene whose build index equals bd.level, here 4.
        level.Next_Level_Btn();
        PlayerLoop.Frame();
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);

        level = Level();
        PlayerLoop.Frame();
        // Start_Game sets level and max level back to 1 and loads scene 1.
        level.Start_Game();
        PlayerLoop.Frame();
        Assert.Equal((1, 1, 1), (bd.level, bd.max_level, SceneManager.GetActiveScene().buildIndex));
    }

    [Fact]
    public void Escape()
    {
        SceneManager.LoadScene(5);
        PlayerLoop.Frame();
        new GameObject().AddComponent<Back_Escape_Btn>();
        PlayerLoop.Frame();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        // Holding Escape takes scene 5 back to scene 0.
        Input.held.Add(KeyCode.Escape);
        PlayerLoop.Frame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Reset_progress()
    {
        PlayerPrefs.SetFloat("v1l2m", .2f);
        PlayerPrefs.SetInt("m1a2x_level", 6);
        PlayerPrefs.SetInt("l1e2v3e4l", 3);
        bd.key = bd.loupe = true;
        bd.level = bd.max_level = 6;
        bd.lang = 3;
        // Deletes all three saved keys and resets level, max level, language, volume and both
        // pickups; a new MainMenu then reads those same defaults.
        new GameObject().Add<Bd_Nulled_Scrpt>("bd", bd).BD_Nulled();
        Assert.False(PlayerPrefs.HasKey("v1l2m") || PlayerPrefs.HasKey("m1a2x_level") || PlayerPrefs.HasKey("l1e2v3e4l"));
        Assert.Equal((1, 1, 0, 1f, false, false), (bd.level, bd.max_level, bd.lang, bd.vlm, bd.key, bd.loupe));
        var m = new MainMenu();
        PlayerLoop.Frame();
        Assert.Equal((1f, 1), (m.bd.vlm, m.bd.max_level));
    }
}
