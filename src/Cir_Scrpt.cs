/*
 * A magic circle that shows its sprite and animation when started, turns its collider on for a
 * short window, then goes inert again. It starts itself in Start when f_o is set, and
 * Last_Scenario starts it through Start_Cor_F.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cir_Scrpt : MonoBehaviour
{
    [SerializeField] private bool f_o;
    [SerializeField] private Sprite Sp_N, Sp_NQ;
    // Start is called before the first frame update
    void Start()
    {
        if (f_o)
        {
            StartCoroutine(O_Func());
        }
    }

    /// <summary>
    /// A call made while an earlier run is still going starts a second, overlapping coroutine.
    /// </summary>
    public void Start_Cor_F()
    {
        StartCoroutine(O_Func());
    }

    IEnumerator O_Func()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = Sp_N;
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().Play("Magic_Circle");
        // The collider stays off for the first 2 s and is on only for the next 0.5 s, so contact
        // counts only at the end of the animation.
        yield return new WaitForSeconds(2f);
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
        yield return new WaitForSeconds(.5f);
        gameObject.GetComponent<Animator>().enabled = false;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().sprite = Sp_N;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
