/*
 * Runs a three-step cage sequence driven by bd.phase. When the player enters this orb's trigger,
 * the orb plays a spell sound and its animation, spawns a temporary sprite, advances the cage one
 * phase and then destroys itself. Phases 0 and 1 swap the cage sprite and enable an arrow
 * animator. Phase 2 removes the cage, enables the END collider and shows a localized message.
 * Scene objects are found by tag in Start, so they must exist by then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Orb_Scrpt : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    [SerializeField]
    private GameObject New_Sp;
    private GameObject Pref_Sp;

    private bool check;

    private GameObject AS;

    private GameObject Cage;
    [SerializeField]
    private Sprite[] Sp;

    private GameObject Arr;
    private GameObject Arr_02;

    private GameObject End;

    private GameObject Info_txt;

    void Start()
    {
        End = GameObject.FindGameObjectWithTag("END");
        Arr = GameObject.FindGameObjectWithTag("Arr_01");
        Arr_02 = GameObject.FindGameObjectWithTag("Arr_02");
        Cage = GameObject.FindGameObjectWithTag("Cage");
        AS = GameObject.FindGameObjectWithTag("M_Spell");
        Info_txt = GameObject.FindGameObjectWithTag("Txt_Info");
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // bd.lose blocks the orb after a loss. check makes each orb fire at most once, even if
            // the trigger is entered again while the coroutine runs.
            if (!check && !bd.lose)
            {
                // bd.orb_used stays true from here until the end of O_Func.
                bd.orb_used = true;
                check = true;
                StartCoroutine(O_Func());
            }
        }
    }
    IEnumerator O_Func()
    {
        AS.GetComponent<AudioSource>().Play();
        gameObject.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1.1f);
        gameObject.GetComponent<SpriteRenderer>().sprite = Sp[0];
        // The spawned copy appears at the fixed world position (0, 13, -2), not at the orb, and is
        // destroyed half a second later.
        Pref_Sp = Instantiate(New_Sp, new Vector3(0, 13f, -2f), transform.rotation);
        yield return new WaitForSeconds(0.5f);
        Pref_Sp.GetComponent<SpriteRenderer>().sprite = Sp[0];
        Destroy(Pref_Sp);
        // Each orb advances exactly one phase, so three orbs taken in any order move the cage from
        // 0 to 1 to 2 to 3. At phase 3 or above no branch runs, and only the cleanup below
        // happens.
        if (bd.phase == 0)
        {
            Cage.GetComponent<SpriteRenderer>().sprite = Sp[1];
            bd.phase = 1;
            Arr.GetComponent<Animator>().enabled = true;
        }
        else if (bd.phase == 1)
        {
            Cage.GetComponent<SpriteRenderer>().sprite = Sp[2];
            bd.phase = 2;
            Arr_02.GetComponent<Animator>().enabled = true;
        }
        else if (bd.phase == 2)
        {
            Destroy(Cage);
            bd.phase = 3;
            End.GetComponent<BoxCollider2D>().enabled = true;
            // Only lang values 0 to 9 set the message; any other value leaves Info_txt unchanged.
            if(bd.lang == 0)
            {
                Info_txt.GetComponent<Text>().text = "Jump to me, friend!";
            }
            if (bd.lang == 1)
            {
                //Прыгай ко мне, друг!
                Info_txt.GetComponent<Text>().text = "Прыгай ко мне, друг!";
            }
            if (bd.lang == 2)
            {
                Info_txt.GetComponent<Text>().text = "¡Salta a mí, amigo!";
            }
            if (bd.lang == 3)
            {
                //私にジャンプ、友達！
                Info_txt.GetComponent<Text>().text = "私にジャンプ、友達！";
            }
            if (bd.lang == 4)
            {
                //跳到我身边，朋友！
                Info_txt.GetComponent<Text>().text = "跳到我身边，朋友！";
            }
            if (bd.lang == 5)
            {
                //मेरे लिए कूदो, दोस्त!
                Info_txt.GetComponent<Text>().text = "मेरे लिए कूदो, दोस्त!";
            }
            if (bd.lang == 6)
            {
                //اقفز الي يا صديقي
                Info_txt.GetComponent<Text>().text = "اقفز الي يا صديقي";
            }
            if (bd.lang == 7)
            {
                //আমার কাছে যাও, বন্ধু!
                Info_txt.GetComponent<Text>().text = "আমার কাছে যাও, বন্ধু!";
            }
            if (bd.lang == 8)
            {
                Info_txt.GetComponent<Text>().text = "Pule para mim, amigo!";
            }
            if (bd.lang == 9)
            {
                Info_txt.GetComponent<Text>().text = "Saute à moi, ami!";
            }
        }
        bd.orb_used = false;
        Destroy(gameObject);
    }
    
    void Update()
    {
        
    }
}
