/*
 * Drives the hero's movement and the level's end states. Clicks on a Jumping_Platform move the
 * hero over frames, Lose_Scrpt triggers mark a loss, and Win_Scrpt and Tp_Win end the level,
 * advance bd.level and store progress in PlayerPrefs. The private builders wire each script to the
 * shared bd and hero, so the scripts change the same state the assertions read.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeroTests : GameTest
{
    /// <summary>
    /// Builds a platform at (x, 0, 0); extra field pairs go to Thing&lt;T&gt; first, and then bd
    /// and Pers are set.
    /// </summary>
    Jumping_Platform Platform(float x, params object[] fields)
    {
        var p = Thing<Jumping_Platform>(fields);
        p.Set("bd", bd);
        p.Set("Pers", hero);
        p.transform.position = new Vector3(x, 0, 0);
        return p;
    }

    /// <summary>
    /// Lose_P starts inactive so a test can see the loss turn it on.
    /// </summary>
    Lose_Scrpt Hazard_of(Text txt, bool need_arrow = false) =>
        Thing<Lose_Scrpt>("bd", bd, "Pers", hero, "Lose_P", Thing(active: false), "txt", txt, "AS", Sound(), "need_arrow", need_arrow);

    /// <summary>
    /// A panel, text or door array left null is replaced by a fresh object, so a test passes only
    /// what it checks.
    /// </summary>
    Win_Scrpt ExitDoor(GameObject pers, GameObject panel = null, Text txt = null, GameObject[] doors = null) =>
        Thing<Win_Scrpt>("bd", bd, "Pers", pers, "Win_Txt_and_Btn_Txt", new[] { txt ?? Label() }, "Win_Panel", panel ?? Thing(),
            "Doors", doors ?? new[] { Thing(), Thing() });

    Tp_Win Finish(GameObject pers, GameObject panel = null, Text txt = null) =>
        Thing<Tp_Win>("bd", bd, "Pers", pers, "Win_Txt_and_Btn_Txt", new[] { txt ?? Label() }, "Win_Panel", panel ?? Thing(), "JP", Platform(0));

    [Fact]
    public void Jump()
    {
        var button = Thing();
        var platform = Platform(3, "need_anim", true, "Anim", button.GetComponent<Animator>());
        platform.transform.position = new Vector3(3, 4, 0);
        PlayerLoop.Frame();
        Click(platform);
        Assert.Equal(("Jump", true), (State(hero), bd.jump));
        // One click puts the hero in Jump with bd.jump set and moves it 0.25 units toward (3, 4,
        // 0), which is 5 units from the origin.
        Assert.Equal(.25f, Vector3.Distance(default, hero.transform.position), 4);
        // One second of frames ends the jump: the hero lands exactly on the platform, goes back to
        // Run, clears bd.jump and plays Btn_Anim on the button.
        PlayerLoop.Run(1);
        Assert.Equal((new Vector3(3, 4, 0), "Run", false, "Btn_Anim"), (hero.transform.position, State(hero), bd.jump, State(button)));
    }

    [Fact]
    public void Jump_one_at_a_time_and_not_when_lost_or_stop_me()
    {
        var there = Platform(3);
        var back = Platform(-3);
        var stuck = Platform(9, "stop_me", true);
        PlayerLoop.Frame();
        Click(there);
        // This click comes during the first jump and must be ignored; later, stop_me and bd.lose
        // each block a jump, so the hero ends at (3, 0, 0).
        Click(back);
        PlayerLoop.Run(1);
        Click(stuck);
        bd.lose = true;
        Click(back);
        PlayerLoop.Run(1);
        Assert.Equal(new Vector3(3, 0, 0), hero.transform.position);
    }

    [Fact]
    public void Loss_mid_jump_puts_the_hero_on_the_arrow_only()
    {
        var platform = Platform(6);
        PlayerLoop.Frame();
        Click(platform);
        // The loss lands partway through the jump: with no arrow the hero stays where it was hit,
        // and with need_arrow it moves onto the hazard.
        PlayerLoop.Run(.2f);
        var hit = hero.transform.position;
        Touch(Hazard_of(Label()), hero);
        PlayerLoop.Frame();
        Assert.Equal((hit, "Lose"), (hero.transform.position, State(hero)));

        bd.lose = false;
        hero.transform.position = default;
        Click(platform);
        PlayerLoop.Run(.2f);
        var arrow = Hazard_of(Label(), need_arrow: true);
        arrow.transform.position = new Vector3(2, 5, 0);
        Touch(arrow, hero);
        PlayerLoop.Frame();
        Assert.Equal((arrow.transform.position, "Lose"), (hero.transform.position, State(hero)));
    }

    [Fact]
    public void Hazard()
    {
        bd.lang = 1;
        bd.vlm = .5f;
        var panel = Thing(active: false);
        var (txt, later) = (Label(), Label());
        var sound = Sound();
        var hazard = Thing<Lose_Scrpt>("bd", bd, "Pers", hero, "Lose_P", panel, "txt", txt, "AS", sound, "need_arrow", true);
        Touch(hazard, Thing());
        Assert.False(bd.lose);
        Touch(hazard, hero);
        // Touching a second hazard after the loss leaves that hazard's text empty, so only the
        // first touch reports.
        Touch(Hazard_of(later), hero);
        Assert.True(bd.lose && bd.arrow_touch && panel.activeSelf && sound.isPlaying && bd.Arrow == hazard.gameObject);
        // The hazard's sound takes bd.vlm as its volume, and bd.lang 1 selects this message.
        Assert.Equal(("Lose", "Ой! Давай попробуем ещё раз!", .5f, ""), (State(hero), txt.text, sound.volume, later.text));
    }

    [Fact]
    public void Exit_door()
    {
        // With level and max_level both at 2, a win raises both to 3 and saves 3 under
        // m1a2x_level.
        bd.level = bd.max_level = 2;
        var (panel, txt, doors) = (Thing(active: false), Label(), new[] { Thing(), Thing(active: false) });
        var door = ExitDoor(hero, panel, txt, doors);
        door.Set("Door", door.gameObject);
        door.transform.position = new Vector3(4, 10, 0);
        PlayerLoop.Frame();
        Click(door);
        PlayerLoop.Run(1);
        // After one second the hero is alive, above the door and rising, with the panel still off;
        // two seconds later it is destroyed, the panel is on and the two doors have swapped active
        // states.
        Assert.True(hero != null && hero.transform.position.y is > 10 and < 22 && !panel.activeSelf);
        PlayerLoop.Run(2);
        Assert.True(hero == null && panel.activeSelf && !doors[0].activeSelf && doors[1].activeSelf);
        Assert.Equal((3, 3, 3, "Yeah! We are do it!"), (bd.level, bd.max_level, PlayerPrefs.GetInt("m1a2x_level"), txt.text));
    }

    [Fact]
    public void Win_raises_max_level_only_from_the_furthest_level()
    {
        (bd.level, bd.max_level) = (1, 3);
        // From level 1 under max 3 only level moves on. Tp_Win from level 4 under max 3 also
        // leaves max_level alone, while Win_Scrpt from that level raises it by one to 4 and saves
        // it.
        ExitDoor(Thing()).Win_Func();
        Assert.Equal((2, 3, false), (bd.level, bd.max_level, PlayerPrefs.HasKey("m1a2x_level")));
        (bd.level, bd.tp_ready) = (4, true);
        var pers = Thing();
        Touch(Finish(pers), pers);
        Assert.Equal((5, 3, false), (bd.level, bd.max_level, PlayerPrefs.HasKey("m1a2x_level")));
        bd.level = 4;
        ExitDoor(Thing()).Win_Func();
        Assert.Equal((5, 4, 4), (bd.level, bd.max_level, PlayerPrefs.GetInt("m1a2x_level")));
    }

    [Fact]
    public void Teleport()
    {
        bd.vlm = .8f;
        var cam = Thing();
        cam.transform.position = new Vector3(0, 1, -10);
        var shown = new[] { Thing(active: false), Thing(active: false) };
        var sound = Sound();
        // fff 40 is the x the camera jumps to; its y of 1 and z of -10 stay.
        var tp = Thing<Teleport>("bd", bd, "Pers_Old", hero, "Cam", cam, "Objs_Mass", shown, "AS_tp", sound, "fff", 40f);
        tp.transform.position = new Vector3(5, 0, 0);
        PlayerLoop.Frame();
        Click(tp);
        PlayerLoop.Run(.5f);
        Assert.True(State(hero) == "Run" && hero.transform.position.x > 2 && hero.transform.position.y > 10);
        Touch(tp, hero);
        Assert.True(shown[0].activeSelf && shown[1].activeSelf && !hero.activeSelf && sound.isPlaying);
        Assert.Equal((new Vector3(40, 1, -10), .8f), (cam.transform.position, sound.volume));
    }

    [Fact]
    public void Teleport_finish()
    {
        bd.level = bd.max_level = 2;
        var (panel, txt) = (Thing(active: false), Label());
        var finish = Finish(hero, panel, txt);
        Touch(finish, hero);
        Assert.False(panel.activeSelf);
        // The finish acts only once bd.tp_ready is set; before that the touch changes nothing.
        bd.tp_ready = true;
        Touch(finish, hero);
        Assert.True(hero == null && panel.activeSelf);
        Assert.Equal((3, 3, 3, "Yeah! We are do it!"), (bd.level, bd.max_level, PlayerPrefs.GetInt("m1a2x_level"), txt.text));
    }
}
