/*
 * Checks the two door puzzles, which share door, spq and sp. Six Rnd_Btn_Logica buttons must be
 * clicked in number_of_btn order, with bd.correctly counting correct clicks. Two Rnd_Eleven
 * counters must reach the bd.sum_v and bd.sum_v_01 totals. Solving either puzzle disables the
 * door's collider, shows Gate_Open and sets every spq sprite to sp[2].
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : GameTest
{
    readonly GameObject door;
    readonly GameObject[] spq;
    readonly Sprite[] sp = { new Sprite(), new Sprite(), new Sprite() };

    public PuzzleTests() => (door, spq) = (Thing(), new[] { Thing(), Thing() });

    bool All(Sprite s) => spq.All(q => q.GetComponent<SpriteRenderer>().sprite == s);

    Rnd_Btn_Logica[] Ordered_buttons_in_order()
    {
        var buttons = new Rnd_Btn_Logica[6];
        for (int i = 0; i < 6; i++)
            buttons[i] = Thing<Rnd_Btn_Logica>("bd", bd, "Door", door, "sp", sp, "Spq", spq, "AS", Sound(), "ASN", Sound(), "AS_Door_Open", Sound());
        // Only buttons[0] is main, and it gets the array and the numbers 0 to 5; after the first
        // frame each button has a number_of_btn, so sorting by it gives the click order.
        buttons[0].Set("main_bf", true);
        buttons[0].Set("Mass_Btn", buttons);
        buttons[0].Set("mass_of_int", new[] { 0, 1, 2, 3, 4, 5 });
        PlayerLoop.Frame();
        return buttons.OrderBy(b => b.number_of_btn).ToArray();
    }

    [Fact]
    public void Ordered_buttons()
    {
        var inOrder = Ordered_buttons_in_order();
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, inOrder.Select(b => b.number_of_btn));
        foreach (var b in inOrder) Click(b);
        Assert.True(!Solid(door) && State(door) == "Gate_Open" && All(sp[2]));
    }

    [Fact]
    public void Ordered_buttons_reset_on_a_wrong_click()
    {
        var inOrder = Ordered_buttons_in_order();
        Click(inOrder[0]);
        Click(inOrder[1]);
        Assert.True(bd.correctly == 2 && inOrder[1].GetComponent<SpriteRenderer>().sprite == sp[1]);
        // Jumping from button 1 to button 3 sets the count back to 0, every spq sprite to sp[0]
        // and leaves the door solid.
        Click(inOrder[3]);
        Assert.True(bd.correctly == 0 && All(sp[0]) && Solid(door));
    }

    Rnd_Eleven[] Counters(UnityEngine.UI.Text[] marks)
    {
        var counters = new Rnd_Eleven[2];
        for (int i = 0; i < 2; i++)
            counters[i] = Thing<Rnd_Eleven>("bd", bd, "txt_txt", marks, "Door", door, "AS", new[] { Sound(), Sound() }, "Spq", spq, "Sp", sp,
                "click_01_or_02", i == 1, "main", i == 0);
        PlayerLoop.Frame();
        return counters;
    }

    [Fact]
    public void Counting()
    {
        var marks = Labels(6);
        var counters = Counters(marks);
        // Each total lies between 3 and 9 and equals the summed text length of its three marks.
        Assert.InRange(bd.sum_v, 3, 9);
        Assert.Equal((bd.sum_v, bd.sum_v_01), (marks.Take(3).Sum(m => m.text.Length), marks.Skip(3).Sum(m => m.text.Length)));
        for (int i = 0; i < bd.sum_v; i++) Click(counters[0]);
        for (int i = 1; i < bd.sum_v_01; i++) Click(counters[1]);
        Assert.False(bd.doneg);
        // The second counter's last click, with the first already at sum_v, solves the puzzle and
        // destroys every mark.
        Click(counters[1]);
        Assert.True(bd.doneg && !Solid(door) && State(door) == "Gate_Open" && All(sp[2]) && marks.All(m => m == null));
    }

    [Fact]
    public void Counters_wrap_at_10()
    {
        var counters = Counters(Labels(6));
        // Nine clicks give 9; the tenth wraps click_v to 0 and the sprite back to sp[0] without
        // solving.
        for (int i = 0; i < 9; i++) Click(counters[0]);
        Assert.True(bd.click_v == 9 && spq[0].GetComponent<SpriteRenderer>().sprite == sp[1]);
        Click(counters[0]);
        Assert.True(bd.click_v == 0 && spq[0].GetComponent<SpriteRenderer>().sprite == sp[0] && !bd.doneg);
    }
}
