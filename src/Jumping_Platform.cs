/*
 * A clickable platform that moves the hero Pers to itself. OnMouseDown sets the shared bd.jump
 * flag and starts MoveToIsland, which steps Pers toward the platform every frame until it arrives
 * or bd.lose, stop_me or a cleared bd.jump stops it. The hero then either snaps onto the platform
 * and plays 'Run', or plays 'Lose'.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jumping_Platform : MonoBehaviour
{
    [SerializeField] private BD bd;
    [SerializeField] private GameObject Pers;
    [SerializeField] private bool stop_me;
    [SerializeField] private GameObject this_go;
    [SerializeField] private bool need_anim;
    [SerializeField] private Animator Anim;
    [SerializeField] private bool last_check;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnMouseDown()
    {
        // bd.jump works as a shared lock: while one platform's move is running, clicks on every
        // platform are ignored.
        if(!bd.pause && !bd.lose && !bd.jump && !stop_me)
        {
            Pers.GetComponent<Animator>().Play("Run");
            // Overwrites any value set in the Inspector; the loop below stops if this_go becomes
            // null.
            this_go = gameObject;
            bd.jump = true;

            StartCoroutine(MoveToIsland(this_go.transform.position, 15));
        }
    }

    IEnumerator MoveToIsland(Vector3 position, float speed)
    {
        // The hero arrives when the distance falls below 0.01 units. Each frame moves at most
        // Time.deltaTime * speed, for example 15 / 60 = 0.25 units at 60 fps.
        while(bd.jump && !bd.lose && !stop_me && this_go != null && Vector3.Distance(Pers.transform.position, position) >= 0.01f)
        {
            Pers.GetComponent<Animator>().Play("Jump");
            Pers.transform.position = Vector3.MoveTowards(Pers.transform.position, position, Time.deltaTime * speed);
            yield return null;
        }
        // The lock is released on every exit from the loop, so platforms can be clicked again.
        bd.jump = false;
        this_go = null;
        if(bd.lose) 
        {
            // Lose_Scrpt sets bd.arrow_touch and bd.Arrow when the hero touches a hazard with
            // need_arrow.
            if(bd.arrow_touch && !last_check)
            {
                // When an arrow hit the hero and last_check is not set, the hero is put on bd.Arrow.
                Pers.transform.position = bd.Arrow.transform.position;
            }
            Pers.GetComponent<Animator>().Play("Lose");
        }
        else if (!bd.lose)
        {
            Pers.transform.position = position;
            Pers.GetComponent<Animator>().Play("Run");
        }
        // Anim plays 'Btn_Anim' after every move, whether the move ended in a loss or not.
        if (need_anim)
        {
            Anim.Play("Btn_Anim");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
