/*
 * A two-counter puzzle. The instance marked main draws six random tallies of one to three bars and
 * writes them into txt_txt as |, || or |||. It stores the sum of the first three in bd.sum_v and
 * the sum of the last three in bd.sum_v_01. Each click bumps one of the two counters on bd, chosen
 * by click_01_or_02, and wraps it to 0 at 10. When both counters equal their sums, bd.doneg locks
 * the puzzle, both Spq sprites change, the door opens and the tally texts are removed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rnd_Eleven : MonoBehaviour
{
    [SerializeField]
    private BD bd;
    [SerializeField]
    private Text[] txt_txt;

    [SerializeField]
    private GameObject Door;

    [SerializeField]
    private AudioSource[] AS;

    private int rnd_r;

    private int chislo;

    private int click;
    private int click_b_02;

    [SerializeField]
    private bool main;
    private bool done;

    [SerializeField]
    private bool click_01_or_02;
    [SerializeField]
    private GameObject[] Spq;

    [SerializeField]
    private Sprite[] Sp;

    void Start()
    {
        if (main)
        {
            chislo = 0;
            for (int i = 0; i < 3; i++)
            {
                // The int overload excludes its upper bound, so each draw is 1, 2 or 3 and each
                // sum is between 3 and 9.
                rnd_r = UnityEngine.Random.RandomRange(1, 4);
                chislo = chislo + rnd_r;
                if (rnd_r == 1)
                {
                    txt_txt[i].text = "|";
                }
                if (rnd_r == 2)
                {
                    txt_txt[i].text = "||";
                }
                if (rnd_r == 3)
                {
                    txt_txt[i].text = "|||";
                }
            }
            bd.sum_v = chislo;
            chislo = 0;
            for (int i = 3; i < 6; i++)
            {
                rnd_r = UnityEngine.Random.RandomRange(1, 4);
                chislo = chislo + rnd_r;
                if (rnd_r == 1)
                {
                    txt_txt[i].text = "|";
                }
                if (rnd_r == 2)
                {
                    txt_txt[i].text = "||";
                }
                if (rnd_r == 3)
                {
                    txt_txt[i].text = "|||";
                }
            }
            bd.sum_v_01 = chislo;
        }
    }
    public void OnMouseDown()
    {
        if (!bd.pause && !bd.doneg)
        {
            if (!click_01_or_02)
            {
                bd.click_v = bd.click_v + 1;
                Spq[0].GetComponent<SpriteRenderer>().sprite = Sp[1];
                AS[0].volume = bd.vlm;
                AS[0].Play();
                // The counter cycles through 1 to 9 and back to 0. For example, from 6 with a
                // target of 5 it takes nine clicks (7, 8, 9, 0, then 1 to 5) to come round.
                if (bd.click_v >= 10)
                {
                    Spq[0].GetComponent<SpriteRenderer>().sprite = Sp[0];
                    bd.click_v = 0;
                }
                // Both counters are checked, so the door opens on whichever click completes the
                // second match. Since each sum is at least 3 after Start, the starting counts of 0
                // and 0 do not match.
                if (bd.click_v == bd.sum_v && bd.click_v_01 == bd.sum_v_01)
                {
                    bd.doneg = true;
                    Spq[0].GetComponent<SpriteRenderer>().sprite = Sp[2];
                    Spq[1].GetComponent<SpriteRenderer>().sprite = Sp[2];
                    AS[1].volume = bd.vlm;
                    AS[1].Play();
                    Door.GetComponent<Animator>().Play("Gate_Open");
                    Door.GetComponent<BoxCollider2D>().enabled = false;
                    for (int i = 0; i < txt_txt.Length; i++)
                    {
                        // Destroy on a Text removes only that component and leaves its GameObject
                        // in place.
                        Destroy(txt_txt[i]);
                    }
                }
            }
            else if(click_01_or_02)
            {
                bd.click_v_01 = bd.click_v_01 + 1;
                Spq[1].GetComponent<SpriteRenderer>().sprite = Sp[1];
                AS[0].volume = bd.vlm;
                AS[0].Play();
                if (bd.click_v_01 >= 10)
                {
                    Spq[1].GetComponent<SpriteRenderer>().sprite = Sp[0];
                    bd.click_v_01 = 0;
                }
                if (bd.click_v == bd.sum_v && bd.click_v_01 == bd.sum_v_01)
                {
                    bd.doneg = true;
                    Spq[0].GetComponent<SpriteRenderer>().sprite = Sp[2];
                    Spq[1].GetComponent<SpriteRenderer>().sprite = Sp[2];
                    AS[1].volume = bd.vlm;
                    AS[1].Play();
                    Door.GetComponent<Animator>().Play("Gate_Open");
                    Door.GetComponent<BoxCollider2D>().enabled = false;
                    for (int i = 0; i < txt_txt.Length; i++)
                    {
                        Destroy(txt_txt[i]);
                    }
                }
            }
        }
    }
    
    void Update()
    {
        
    }
}
