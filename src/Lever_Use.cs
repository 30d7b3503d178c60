/*
 * A lever that toggles a door on each mouse click while the game is not paused. A click on the
 * resting lever plays 'Lever' and disables the door collider; the next click plays 'Lever_Back'
 * and enables it again.
 */
using UnityEngine;

public class Lever_Use : MonoBehaviour
{
    [SerializeField] private BD bd;
    private AudioSource AS;
    private bool check;
    private GameObject this_go;
    [SerializeField] private GameObject Door;
    /// <summary>
    /// Only a type 1 door is animated; for type 0 this script changes only the door's collider.
    /// </summary>
    [SerializeField] private int type_of_door; // 0 - Обычный, 1 - Странный
    // Start is called before the first frame update
    void Start()
    {
        AS = gameObject.GetComponent<AudioSource>();
        // Caches the lever's own object, whose Animator plays the lever animations.
        this_go = gameObject;
    }

    public void OnMouseDown()
    {
        if (!bd.pause)
        {
            // check is the lever state: true means pulled and the door passable. Only bd.pause
            // blocks clicks, and a loss does not.
            if (!check)
            {
                check = true;
                this_go.GetComponent<Animator>().Play("Lever");
                if (type_of_door == 1)
                {
                    Door.GetComponent<Animator>().Play("Gate_Open");
                }
                Door.GetComponent<BoxCollider2D>().enabled = false;
            }
            else if (check)
            {
                check = false;
                this_go.GetComponent<Animator>().Play("Lever_Back");
                if (type_of_door == 1)
                {
                    Door.GetComponent<Animator>().Play("Gate_Close");
                }
                Door.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
