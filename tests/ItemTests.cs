/*
 * Checks the pickups and the loupe search. Clicking a key or loupe sets its bd flag, turns its
 * icon white, plays a sound at bd.vlm, disables the pickup and destroys it within three seconds. A
 * Finding_Zone reveals its key only once bd.loupe is set, and the two level starters are checked
 * for the hint text they show and then clear.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemTests : GameTest
{
    static Image Icon(string tag = "Untagged")
    {
        var icon = new GameObject { tag = tag }.AddComponent<Image>();
        // The icon starts clear, so turning white shows up as a change.
        icon.color = default;
        return icon;
    }

    [Fact]
    public void Key()
    {
        bd.vlm = .6f;
        var icon = Icon();
        var key = Thing<Pick_Up_Key>("bd", bd, "Key_Img", icon);
        PlayerLoop.Frame();
        Click(key);
        var sound = key.GetComponent<AudioSource>();
        Assert.True(bd.key && icon.color == Color.white && sound.isPlaying && sound.volume == .6f);
        Assert.False(key.GetComponent<SpriteRenderer>().enabled || key.GetComponent<BoxCollider2D>().enabled || key.enabled);
        PlayerLoop.Run(3);
        Assert.True(key == null);

        var tagged = Icon("Key_Img_Tag");
        // With no Key_Img given, f_key makes the key find its icon by the Key_Img_Tag tag.
        var made = Thing<Pick_Up_Key>("bd", bd, "f_key", true);
        PlayerLoop.Frame();
        Click(made);
        Assert.Equal(Color.white, tagged.color);
    }

    [Fact]
    public void Loupe()
    {
        bd.vlm = .6f;
        var (icon, sound) = (Icon(), Sound());
        var loupe = Thing<Pick_Up_Loupe>("bd", bd, "Loupe_Img", icon, "AS", sound);
        PlayerLoop.Frame();
        Click(loupe);
        Assert.True(bd.loupe && icon.color == Color.white && sound.isPlaying && sound.volume == .6f);
        Assert.False(loupe.GetComponent<SpriteRenderer>().enabled || loupe.GetComponent<BoxCollider2D>().enabled || loupe.enabled);
        PlayerLoop.Run(3);
        Assert.True(loupe == null);
    }

    [Fact]
    public void Search()
    {
        var zone = Thing<Finding_Zone>("bd", bd);
        var key = Thing(active: false);
        key.transform.SetParent(zone.transform);
        zone.Set("Key", key);
        var sound = zone.GetComponent<AudioSource>();
        PlayerLoop.Frame();
        Click(zone);
        // Without the loupe the click is ignored: the key stays hidden, the zone survives and no
        // sound plays.
        Assert.True(!key.activeSelf && zone != null && !sound.isPlaying);
        bd.loupe = true;
        Click(zone);
        Assert.True(key.activeSelf && sound.isPlaying);
        PlayerLoop.Run(3);
        Assert.True(key != null && zone == null);
    }

    Start_Lvl_With_Loupe Start_loupe_level(int zones, Text txt, params object[] fields)
    {
        var level = new GameObject().Add<Start_Lvl_With_Loupe>(fields);
        level.Set("bd", bd);
        level.Set("Info_txt", txt);
        level.Set("Finding_zone", Array.ConvertAll(new int[zones], _ => Thing("Zone", active: false)));
        // Output keeps the console text written on the level's first frame out of the test log.
        Output(PlayerLoop.Frame);
        return level;
    }

    [Fact]
    public void Loupe_level()
    {
        bd.lang = 9;
        var txt = Label();
        Start_loupe_level(14, txt);
        Assert.Equal("Utilisez la loupe pour trouver la clé!", txt.text);
        // All 14 zones start inactive, so the one found by tag is the one the level turned on;
        // destroying it leaves none.
        UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Zone"));
        Assert.Null(GameObject.FindGameObjectWithTag("Zone"));
        PlayerLoop.Run(3);
        Assert.Equal("", txt.text);
    }

    [Fact]
    public void Loupe_level_picks_a_zone_inside_its_array_and_may_skip_the_hint()
    {
        // Runs 100 times so that any varying pick gets tried many times.
        for (int i = 0; i < 100; i++)
        {
            var txt = Label();
            // menshe with 11 zones, together with need_podsk_false, leaves the hint empty.
            Start_loupe_level(11, txt, "menshe", true, "need_podsk_false", true);
            Assert.Equal("", txt.text);
            Start_loupe_level(14, txt);
            Assert.NotNull(GameObject.FindGameObjectWithTag("Zone"));
            PlayerLoop.Clear();
        }
    }

    [Fact]
    public void Jump_hint()
    {
        bd.lang = 2;
        var txt = Label();
        new GameObject().Add<Start_with_jump>("bd", bd, "Info_txt", txt);
        PlayerLoop.Frame();
        Assert.Equal("Puedo saltar!", txt.text);
        PlayerLoop.Run(3);
        Assert.Equal("", txt.text);
    }
}
