/*
 * A six-button order puzzle. The button marked main_bf shuffles mass_of_int in Start and gives one
 * value to each Mass_Btn entry as its number_of_btn. Each click compares the button's number with
 * bd.correctly, the next expected value. A match advances it and lights the button; a mismatch
 * resets it; the match at 5 opens Door.
 */
using System.Linq;
using UnityEngine;

public class Rnd_Btn_Logica : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    [SerializeField]
    private GameObject Door;

    [SerializeField]
    private Rnd_Btn_Logica[] Mass_Btn;
    [SerializeField]
    private bool main_bf;
    public int number_of_btn;
    private int rnd_b;

    [SerializeField]
    private Sprite[] sp;

    [SerializeField]
    private GameObject[] Spq;

    private bool done;

    [SerializeField]
    private AudioSource AS;
    [SerializeField]
    private AudioSource ASN;
    [SerializeField]
    private AudioSource AS_Door_Open;

    [SerializeField]
    private int[] mass_of_int = new int[6];
    void Start()
    {
        if (main_bf)
        {
            System.Random random = new System.Random();
            // OrderBy with a random key per element shuffles the configured values. Mass_Btn needs
            // at least as many entries as mass_of_int.
            mass_of_int = mass_of_int.OrderBy(x => random.Next()).ToArray();

            for (int i = 0; i < mass_of_int.Length; i++)
            {
                Mass_Btn[i].number_of_btn = mass_of_int[i];

            }
        }
    }

    
    public void OnMouseDown()
    {
        if (!bd.pause && !done)
        {
            if (number_of_btn == bd.correctly)
            {
                // If the dealt values are 0 to 5, five correct clicks raise bd.correctly from 0 to
                // 5, and the sixth click, on the button numbered 5, opens the door.
                if (bd.correctly == 5)
                {
                    done = true;
                    AS_Door_Open.volume = bd.vlm;
                    AS_Door_Open.Play();
                    AS.volume = bd.vlm;
                    AS.Play();
                    Door.GetComponent<BoxCollider2D>().enabled = false;
                    Door.GetComponent<Animator>().Play("Gate_Open");
                    for (int i = 0; i < Spq.Length; i++)
                    {
                        Spq[i].GetComponent<SpriteRenderer>().sprite = sp[2];
                    }
                }
                else if (bd.correctly <= 4)
                {
                    AS.volume = bd.vlm;
                    AS.Play();
                    bd.correctly = bd.correctly + 1;
                    gameObject.GetComponent<SpriteRenderer>().sprite = sp[1];
                }
            }
            else if (number_of_btn != bd.correctly)
            {
                ASN.volume = bd.vlm;
                ASN.Play();
                // A wrong click restarts the sequence from 0 and sets every Spq sprite back to
                // sp[0], including buttons lit earlier.
                bd.correctly = 0;
                for (int i = 0; i < Spq.Length; i++)
                {
                    Spq[i].GetComponent<SpriteRenderer>().sprite = sp[0];
                }
            }
        }
    }
    
    void Update()
    {
        
    }
}
