/*
 * A pressure button that toggles Door each time the player object enters its trigger while bd.lose
 * is false. Opening plays 'Gate_Open' and disables the door collider; closing plays 'Gate_Closed'
 * and enables it again.
 */
using UnityEngine;

public class Btn_Logica : MonoBehaviour
{
    [SerializeField] private BD bd;
    [SerializeField] private GameObject Pers;
    [SerializeField] private AudioSource[] AS; // 0 - close // 1 - button

    /// <summary>
    /// Flipped after each press, so the next entry does the opposite.
    /// </summary>
    private bool door_open;
    [SerializeField] private GameObject Door;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == Pers && !bd.lose)
        {
            if (!door_open)
            {
                Door.GetComponent<Animator>().Play("Gate_Open");
                Door.GetComponent<BoxCollider2D>().enabled = false;
                // The button's own 'Btn_Down' animation plays only when the door opens.
                gameObject.GetComponent<Animator>().Play("Btn_Down");
            }
            else if (door_open)
            {
                Door.GetComponent<Animator>().Play("Gate_Closed");
                Door.GetComponent<BoxCollider2D>().enabled = true;
            }
            door_open = !door_open;
            // bd.vlm is read on every press, so a changed volume applies to the next sound; AS
            // must hold at least two sources.
            AS[0].volume = bd.vlm;
            AS[1].volume = bd.vlm;
            AS[0].Play();
            AS[1].Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
