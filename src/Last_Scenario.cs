/*
 * Runs the final fight. Every 3 s it fires five random magic circles from Snariuad, and on a 15 s
 * cycle it spawns one of four orb prefabs, until bd.win or bd.lose is set. Attack_T starts a new
 * copy of itself for each round.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Last_Scenario : MonoBehaviour
{
    [SerializeField] private BD bd;
    private int rnd_ch_attk;
    private int rnd_ch_orbs;
    [SerializeField] private GameObject Pers;
    [SerializeField] private GameObject[] Snariuad;
    [SerializeField] private GameObject[] O_Orb;
    [SerializeField] private GameObject N_Orb;
    private int time_t;

    private void Awake()
    {
        // Cleared in Awake so that a true value left over does not stop the first round.
        bd.win = false;
    }
    void Start()
    {
        time_t = 0;
        StartCoroutine(Attack_T());
    }

    IEnumerator Attack_T()
    {
        yield return new WaitForSeconds(3f);
        if(!bd.win && !bd.lose)
        {
            ATT();
            // time_t counts seconds in steps of 3. At 15 an orb appears and the count restarts,
            // and at 6 an unused orb is removed, so an orb stays for about 6 s.
            time_t = time_t + 3;
            if(time_t == 6 && N_Orb != null && !bd.orb_used)
            {
                Destroy(N_Orb);
            }
            if(time_t == 15)
            {
                // The integer overload excludes the upper bound and gives 1 to 4, so O_Orb must
                // hold at least four prefabs.
                rnd_ch_orbs = Random.RandomRange(1, 5);
                N_Orb = Instantiate(O_Orb[rnd_ch_orbs - 1], O_Orb[rnd_ch_orbs - 1].transform.position, O_Orb[rnd_ch_orbs - 1].transform.rotation);
                time_t = 0;
            }
            if (!bd.lose)
            {
                StartCoroutine(Attack_T());
            }
        }
    }

    private void ATT()
    {
        for (int x = 0; x < 5; x++)
        {
            // Maps to indices 0 to 7; the five picks can repeat, so fewer than five different
            // circles may fire in one round.
            rnd_ch_attk = Random.RandomRange(1, 9); // 1, 8
            Snariuad[rnd_ch_attk - 1].GetComponent<Cir_Scrpt>().Start_Cor_F();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
