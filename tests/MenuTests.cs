/*
 * Checks MainMenu by calling its handlers by name. The first frame reads lang, volume and max
 * level from PlayerPrefs into bd, sets bd.level to 0 and writes the labels in the chosen language.
 * Later clicks switch the Go panels, change and save language or volume, open level scenes or
 * quit. Number_Scrpt and the music scripts are checked for the level they load and the single
 * music object kept across scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// The labels and bd are read only after one frame, once the menu has run its start-up.
    /// </summary>
    static MainMenu Menu()
    {
        var m = new MainMenu();
        PlayerLoop.Frame();
        return m;
    }

    static float MusicVolume => GameObject.FindGameObjectWithTag("Music_in_Game").GetComponent<AudioSource>().volume;

    [Fact]
    public void Menu_start()
    {
        PlayerPrefs.SetInt("lang", 1);
        PlayerPrefs.SetFloat("v1l2m", .3f);
        PlayerPrefs.SetInt("m1a2x_level", 4);
        var m = new MainMenu();
        // Set before the first frame, to show that start-up puts level back to 0.
        m.bd.level = 5;
        PlayerLoop.Frame();
        Assert.Equal((1, .3f, 4, 0), (m.bd.lang, m.bd.vlm, m.bd.max_level, m.bd.level));
        Assert.Equal(new[] { "Играть", "Настройки", "Автор", "Выход" }, new[] { m.txt[0].text, m.txt[1].text, m.txt[2].text, m.txt[3].text });
        Assert.Equal((.3f, .3f), (m.sound.volume, MusicVolume));

        PlayerLoop.Clear();
        PlayerPrefs.DeleteAll();
        m = Menu();
        // With PlayerPrefs empty the defaults are language 0, volume 1 and max level 1.
        Assert.Equal((0, 1f, 1), (m.bd.lang, m.bd.vlm, m.bd.max_level));
        Assert.Equal("Play", m.txt[0].text);
    }

    [Fact]
    public void Level_list()
    {
        PlayerPrefs.SetInt("m1a2x_level", 3);
        var m = Menu();
        m.Click("New_Game");
        Assert.False(m.Go[0].activeSelf);
        Assert.True(m.Go[1].activeSelf);
        // A saved max level of 3 shows only the first three of the 14 level buttons.
        for (int i = 0; i < 14; i++) Assert.Equal(i < 3, m.Levels_Go[i].activeSelf);
    }

    [Fact]
    public void Options()
    {
        PlayerPrefs.SetInt("lang", 2);
        PlayerPrefs.SetFloat("v1l2m", .5f);
        var m = Menu();
        m.Click("Options_F");
        Assert.Equal(.5f, m.Sl.value);
        Assert.True(m.Go[2].activeSelf);
        Assert.Equal(("Idioma:", "Volumen:"), (m.txt[11].text, m.txt[14].text));
    }

    [Fact]
    public void Language()
    {
        var m = Menu();
        // Handler i sets both bd.lang and the saved lang to i, so this order maps the buttons to
        // indices 0 to 9.
        var handlers = new[] { "Eng_F", "Ru_F", "Esp_F", "Jap_F", "Kit_F", "Xindi_F", "Ab_F", "Ben_F", "Port_F", "Fr_F" };
        for (int i = 0; i < handlers.Length; i++)
        {
            m.Click(handlers[i]);
            Assert.Equal((i, i), (m.bd.lang, PlayerPrefs.GetInt("lang")));
        }
        Assert.Equal(("Langue:", "Pouvez-vous aider à passer?"), (m.txt[11].text, m.txt[4].text));
        PlayerLoop.Clear();
        Assert.Equal("Jouer", Menu().txt[0].text);
    }

    [Fact]
    public void Language_outside_0_to_9_leaves_the_labels()
    {
        PlayerPrefs.SetInt("lang", 10);
        var m = new MainMenu();
        // These labels survive, because with lang 10 neither start-up nor the Options and Back
        // handlers rewrite them.
        m.txt[0].text = m.txt[11].text = "as authored";
        PlayerLoop.Frame();
        m.Click("Options_F");
        m.Click("Back_Lvl");
        Assert.Equal(("as authored", "as authored"), (m.txt[0].text, m.txt[11].text));
    }

    [Fact]
    public void Volume()
    {
        var m = Menu();
        // One click sets volume 0.25 on bd, the menu sound, the music and PlayerPrefs.
        m.Click("volume 0.25");
        Assert.Equal((.25f, .25f, .25f, .25f), (m.bd.vlm, m.sound.volume, MusicVolume, PlayerPrefs.GetFloat("v1l2m")));
    }

    [Fact]
    public void Credits()
    {
        PlayerPrefs.SetInt("lang", 1);
        var m = Menu();
        m.Click("Autor_F");
        Assert.True(m.Go[3].activeSelf);
        Assert.Equal("Создатель:", m.txt[5].text);
    }

    [Fact]
    public void Back()
    {
        var m = Menu();
        m.Click("New_Game");
        m.Click("Options_F");
        m.Click("Port_F");
        m.Click("Back_Lvl");
        // Back_Lvl shows only Go[0], whatever was open, and relabels in the language just chosen.
        Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(m.Go, g => g.activeSelf));
        Assert.Equal("Jogar", m.txt[0].text);
    }

    [Fact]
    public void Quit()
    {
        var quit = false;
        // The handler is removed again so that later tests are not affected.
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Menu().Click("Exit_F");
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void Rate()
    {
        var m = Menu();
        Assert.StartsWith("OpenURL: https://play.google.com/store/apps/developer?id=", Output(() => m.Click("Rate_Game")));
    }

    [Fact]
    public void Choose_a_level()
    {
        var m = Menu();
        // A level button does nothing until New_Game has opened the list.
        m.Click("level 1");
        PlayerLoop.Frame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        m.Click("New_Game");
        m.Click("level 1");
        PlayerLoop.Frame();
        Assert.Equal((1, 1), (m.bd.level, SceneManager.GetActiveScene().buildIndex));

        var music = Sound();
        var clip = new AudioClip();
        // With new_m set, Number_Scrpt sets bd.level to its number, loads that scene and plays AC
        // on AS_Music.
        new GameObject().Add<Number_Scrpt>("bd", bd, "number", 3, "new_m", true, "AC", clip, "AS_Music", music).Play_Btn_Scene();
        PlayerLoop.Frame();
        Assert.Equal((3, 3), (bd.level, SceneManager.GetActiveScene().buildIndex));
        Assert.True(music.clip == clip && music.isPlaying);
    }

    [Fact]
    public void One_music_object()
    {
        bd.vlm = .6f;
        var prefab = new GameObject { tag = "Music_in_Game" };
        prefab.AddComponent<AudioSource>();
        prefab.Add<Music_Scrpt>("bd", bd);
        prefab.SetActive(false);
        new GameObject().Add<Check_Music_Scrpt>("Music_Pref", prefab);
        PlayerLoop.Frame();
        var music = GameObject.FindGameObjectWithTag("Music_in_Game");
        Assert.Equal(.6f, music.GetComponent<AudioSource>().volume);

        // The music object survives loading scene 2; a second Check_Music_Scrpt adds no copy, and
        // Destroy_Old_M restarts it with its clip.
        SceneManager.LoadScene(2);
        PlayerLoop.Frame();
        Assert.Same(music, GameObject.FindGameObjectWithTag("Music_in_Game"));
        var clip = new AudioClip();
        new GameObject().Add<Check_Music_Scrpt>("Music_Pref", prefab);
        new GameObject().Add<Destroy_Old_M>("AC", clip);
        PlayerLoop.Frame();
        Assert.True(music.GetComponent<AudioSource>().clip == clip && music.GetComponent<AudioSource>().isPlaying);
        Object.Destroy(music);
        Assert.Null(GameObject.FindGameObjectWithTag("Music_in_Game"));
    }
}
