/*
 * A floor button that reacts once, when the hero enters its trigger and bd.lose is false.
 * number_of_btn selects one of five effects on the objects in Go_Mass. Every effect plays
 * 'Btn_Down' on Go_Mass[2] and the AudioSource, then sets clicked so the button cannot fire again.
 */
using UnityEngine;

public class Btn_Dop_Anim : MonoBehaviour
{
    [SerializeField] private BD bd;
    [SerializeField] private GameObject Hero;
    [SerializeField] private GameObject[] Go_Mass;
    [SerializeField] private AudioSource AS;
    [SerializeField] private GameObject Arrow;
    /// <summary>
    /// Selects the branch in OnTriggerEnter2D; a value outside 1 to 5 does nothing and leaves
    /// clicked false.
    /// </summary>
    [SerializeField] private int number_of_btn;
    void Start()
    {
        
    }
    /// <summary>
    /// Set in every handled branch and never reset here, so each button works only once.
    /// </summary>
    private bool clicked;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == Hero && !bd.lose && !clicked)
        {
            if(number_of_btn == 1)
            {
                // Type 1 animates two objects and disables their colliders so they stop blocking,
                // then destroys Arrow.
                Go_Mass[0].GetComponent<Animator>().Play("Btn_Anim");
                Go_Mass[1].GetComponent<Animator>().Play("Btn_Anim");
                Go_Mass[0].GetComponent<BoxCollider2D>().enabled = false;
                Go_Mass[1].GetComponent<BoxCollider2D>().enabled = false;
                Go_Mass[2].GetComponent<Animator>().Play("Btn_Down");
                AS.Play();
                clicked = true;
                Destroy(Arrow);
            }
            else if(number_of_btn == 2)
            {
                // Type 2 plays 'Stone' on Go_Mass[0] and shows Go_Mass[1].
                Go_Mass[0].GetComponent<Animator>().Play("Stone");
                Go_Mass[1].SetActive(true);
                Go_Mass[2].GetComponent<Animator>().Play("Btn_Down");
                AS.Play();
                clicked = true;
            }
            else if(number_of_btn == 3)
            {
                Go_Mass[1].SetActive(true);
                // Type 3 shows Go_Mass[1] and sets the shared bd.tp_ready flag.
                bd.tp_ready = true;
                Go_Mass[2].GetComponent<Animator>().Play("Btn_Down");
                AS.Play();
                clicked = true;
            }
            else if(number_of_btn == 4)
            {
                Go_Mass[2].GetComponent<Animator>().Play("Btn_Down");
                AS.Play();
                clicked = true;
                // Type 4 hides Arrow with SetActive(false) and keeps the object, where type 1
                // destroys it.
                Arrow.SetActive(false);
            }
            else if (number_of_btn == 5)
            {
                // Type 5 does the same as type 1 except that Arrow is left alone.
                Go_Mass[0].GetComponent<Animator>().Play("Btn_Anim");
                Go_Mass[1].GetComponent<Animator>().Play("Btn_Anim");
                Go_Mass[0].GetComponent<BoxCollider2D>().enabled = false;
                Go_Mass[1].GetComponent<BoxCollider2D>().enabled = false;
                Go_Mass[2].GetComponent<Animator>().Play("Btn_Down");
                AS.Play();
                clicked = true;
            }
        }
    }
    void Update()
    {

    }
}
