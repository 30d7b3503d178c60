using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FinalTests : GameTest
{
    static bool Animated(GameObject go) => go.GetComponent<Animator>().enabled;
    static GameObject Orb => GameObject.FindGameObjectWithTag("Orb");

    GameObject[] Boss()
    {
        var circles = Array.ConvertAll(new int[8], _ => Thing());
        foreach (var c in circles)
        {
            c.GetComponent<Animator>().enabled = c.GetComponent<BoxCollider2D>().enabled = false;
            c.Add<Cir_Scrpt>("Sp_N", new Sprite());
        }
        var orbs = Array.ConvertAll(new int[4], _ => Thing("Orb", active: false));
        new GameObject().Add<Last_Scenario>("bd", bd, "Pers", hero, "Snariuad", circles, "O_Orb", orbs);
        bd.win = true;
        PlayerLoop.Frame();
        return circles;
    }

    [Fact]
    public void Boss_attacks()
    {
        var self = Thing();
        self.Add<Cir_Scrpt>("f_o", true);
        var circles = Boss();
        Assert.True(!bd.win && State(self) == "Magic_Circle");
        PlayerLoop.Run(3);
        var warned = circles.Where(Animated).ToArray();
        Assert.InRange(warned.Length, 1, 5);
        Assert.True(warned.All(c => State(c) == "Magic_Circle") && !circles.Any(Solid));
        PlayerLoop.Run(2);
        Assert.True(warned.All(Solid));
        PlayerLoop.Run(.5f);
        Assert.False(circles.Any(Solid) || circles.Any(Animated) || Orb != null);
        PlayerLoop.Run(10);
        Assert.NotNull(Orb);
        bd.win = true;
        PlayerLoop.Run(3);
        Assert.DoesNotContain(circles, Animated);
    }

    [Fact]
    public void Boss_removes_an_unused_orb_and_picks_inside_its_arrays()
    {
        Boss();
        PlayerLoop.Run(15.5f);
        var used = Orb;
        bd.orb_used = true;
        PlayerLoop.Run(6);
        Assert.True(used != null);
        bd.orb_used = false;
        UnityEngine.Object.Destroy(used);
        PlayerLoop.Run(9);
        Assert.NotNull(Orb);
        PlayerLoop.Run(6);
        Assert.Null(Orb);
        PlayerLoop.Run(300);
    }

    [Fact]
    public void Orbs()
    {
        bd.lang = 1;
        var (end, arr, arr2, cage) = (Thing("END"), Thing("Arr_01"), Thing("Arr_02"), Thing("Cage"));
        Thing("M_Spell");
        arr.GetComponent<Animator>().enabled = arr2.GetComponent<Animator>().enabled = end.GetComponent<BoxCollider2D>().enabled = false;
        var info = new GameObject { tag = "Txt_Info" }.AddComponent<Text>();
        var sp = new[] { new Sprite(), new Sprite(), new Sprite() };
        var effect = Thing(active: false);
        var orbs = Array.ConvertAll(new int[3], _ => Thing<Orb_Scrpt>("bd", bd, "New_Sp", effect, "Sp", sp));
        PlayerLoop.Frame();
        for (int i = 0; i < 3; i++)
        {
            Touch(orbs[i], hero);
            Assert.True(bd.orb_used);
            PlayerLoop.Run(1.6f);
            Assert.True(bd.phase == i + 1 && orbs[i] == null && !bd.orb_used);
            if (i < 2) Assert.True(cage.GetComponent<SpriteRenderer>().sprite == sp[i + 1] && Animated(i == 0 ? arr : arr2));
        }
        Assert.True(cage == null && Solid(end));
        Assert.Equal("Прыгай ко мне, друг!", info.text);
    }

    [Fact]
    public void Reach_the_friend()
    {
        var friend = Thing<Last_Scene>("bd", bd);
        bd.lose = true;
        Touch(friend, hero);
        bd.lose = false;
        Touch(friend, Thing());
        PlayerLoop.Frame();
        Assert.False(bd.win);
        Touch(friend, hero);
        PlayerLoop.Frame();
        Assert.True(bd.win && SceneManager.GetActiveScene().name == "Last_Scene");
    }

    [Fact]
    public void Ending()
    {
        bd.vlm = .3f;
        var (txt, go, music) = (Labels(3), Array.ConvertAll(new int[4], _ => Thing(active: false)), new[] { Sound(), Sound() });
        var ending = new GameObject().Add<Last_Scenario1>("bd", bd, "txt", txt, "GO", go, "AS", music);
        PlayerLoop.Frame();
        Assert.Equal(("You saved me, friend!", .3f, .3f, false), (txt[0].text, music[0].volume, music[1].volume, music[0].isPlaying));
        PlayerLoop.Run(3);
        Assert.True(txt[0].text == "" && music[0].isPlaying && go[0].activeSelf);
        PlayerLoop.Run(1);
        Assert.True(!go[0].activeSelf && go[1].activeSelf);
        PlayerLoop.Run(1);
        Assert.True(!go[1].activeSelf && go[2].activeSelf && music[1].isPlaying && txt[2].text != "" && !go[3].activeSelf);
        Assert.Equal("Looks like we're in for a new adventure, friend!", txt[1].text);
        PlayerLoop.Run(2);
        Assert.True(go[3].activeSelf);
        Assert.StartsWith("OpenURL: https://play.google.com/store/apps/developer?id=", Output(ending.More_Games_Btn));
        ending.Back_To_Menu();
        PlayerLoop.Frame();
        Assert.Equal("Main_Scene", SceneManager.GetActiveScene().name);
    }
}
