/*
 * Turns a clickable lever into a toggle for up to three gate states kept on bd. type_of_mass picks
 * which states one click flips, and each Door_State flag is mirrored as 0 or 1 in the matching DS
 * field. When type_of_door is 1, the matching Door entries also play Gate_Open or Gate_Close, and
 * their collider is turned off while open. The lever's own animation switches between Lever and
 * Lever_Back using a flag on this instance. The door sound plays on every unpaused click.
 */
using UnityEngine;

public class Open_Doors_Mass : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    AudioSource AS;
    private bool check;

    private GameObject this_go;

    [SerializeField]
    private GameObject[] Door;
    /// <summary>
    /// Only the value 1 drives the Door objects; any other value changes the bd flags and the lever
    /// animation without touching the gates.
    /// </summary>
    [SerializeField]
    private int type_of_door;
    /// <summary>
    /// 0, 1 or 2 selects a branch in OnMouseDown; any other value only plays the door sound.
    /// </summary>
    [SerializeField]
    private int type_of_mass;

    /// <summary>
    /// These animation flags live on this component, so each lever instance tracks its own pose,
    /// apart from the door state shared on bd.
    /// </summary>
    private bool lever_a_01;
    private bool lever_a_02;
    private bool lever_a_03;
    [SerializeField]
    private AudioSource AS_Door;

    void Start()
    {
        AS = gameObject.GetComponent<AudioSource>();
        this_go = gameObject;
    }

    
    public void OnMouseDown()
    {
        if (!bd.pause)
        {
            if (type_of_mass == 0)
            {
                // The state lives on bd, so two levers with the same type_of_mass share one door
                // state, and a click on either flips it.
                if (!bd.Door_State_01)
                {
                    bd.Door_State_01 = true;
                    bd.DS_01 = 1;
                    if (type_of_door == 1)
                    {
                        // A type 0 lever reads only Door[0], type 1 reads Door[0] and Door[1], and
                        // type 2 reads only Door[2].
                        Door[0].GetComponent<Animator>().Play("Gate_Open");
                        Door[0].GetComponent<BoxCollider2D>().enabled = false;
                    }
                }
                else if (bd.Door_State_01)
                {
                    bd.Door_State_01 = false;
                    bd.DS_01 = 0;
                    this_go.GetComponent<Animator>().Play("Lever_Back");
                    if (type_of_door == 1)
                    {
                        Door[0].GetComponent<Animator>().Play("Gate_Close");
                        Door[0].GetComponent<BoxCollider2D>().enabled = true;
                    }
                }
                if (!lever_a_01)
                {
                    lever_a_01 = true;
                    this_go.GetComponent<Animator>().Play("Lever");
                }
                else if (lever_a_01)
                {
                    lever_a_01 = false;
                    this_go.GetComponent<Animator>().Play("Lever_Back");
                }
            }
            else if (type_of_mass == 1)
            {
                if (!bd.Door_State_02)
                {
                    bd.Door_State_02 = true;
                    bd.DS_02 = 1;
                    if (type_of_door == 1)
                    {
                        Door[1].GetComponent<Animator>().Play("Gate_Open");
                        Door[1].GetComponent<BoxCollider2D>().enabled = false;
                    }
                }
                else if (bd.Door_State_02)
                {
                    bd.Door_State_02 = false;
                    bd.DS_02 = 0;
                    if (type_of_door == 1)
                    {
                        Door[1].GetComponent<Animator>().Play("Gate_Close");
                        Door[1].GetComponent<BoxCollider2D>().enabled = true;
                    }
                }

                // A type 1 lever also flips the first door after the second. For example, with 01
                // already open from a type 0 lever and 02 closed, one click opens 02 and closes
                // 01. With both closed, one click opens both and the next closes both.
                if (!bd.Door_State_01)
                {
                    bd.Door_State_01 = true;
                    bd.DS_01 = 1;
                    if (type_of_door == 1)
                    {
                        Door[0].GetComponent<Animator>().Play("Gate_Open");
                        Door[0].GetComponent<BoxCollider2D>().enabled = false;
                    }
                }
                else if (bd.Door_State_01)
                {
                    bd.Door_State_01 = false;
                    bd.DS_01 = 0;
                    if (type_of_door == 1)
                    {
                        Door[0].GetComponent<Animator>().Play("Gate_Close");
                        Door[0].GetComponent<BoxCollider2D>().enabled = true;
                    }
                }
                if (!lever_a_02)
                {
                    lever_a_02 = true;
                    this_go.GetComponent<Animator>().Play("Lever");
                }
                else if (lever_a_02)
                {
                    lever_a_02 = false;
                    this_go.GetComponent<Animator>().Play("Lever_Back");
                }
            }
            else if (type_of_mass == 2)
            {
                if (!bd.Door_State_03)
                {
                    bd.Door_State_03 = true;
                    bd.DS_03 = 1;
                    if (type_of_door == 1)
                    {
                        Door[2].GetComponent<Animator>().Play("Gate_Open");
                        Door[2].GetComponent<BoxCollider2D>().enabled = false;
                    }
                }
                else if (bd.Door_State_03)
                {
                    bd.Door_State_03 = false;
                    bd.DS_03 = 0;
                    if (type_of_door == 1)
                    {
                        Door[2].GetComponent<Animator>().Play("Gate_Close");
                        Door[2].GetComponent<BoxCollider2D>().enabled = true;
                    }
                }
                if (!lever_a_03)
                {
                    lever_a_03 = true;
                    this_go.GetComponent<Animator>().Play("Lever");
                }
                else if (lever_a_03)
                {
                    lever_a_03 = false;
                    this_go.GetComponent<Animator>().Play("Lever_Back");
                }
            }
            // The volume is set from bd.vlm before each play, so a slider change takes effect on
            // the next click.
            AS_Door.volume = bd.vlm;
            AS_Door.Play();
        }
    }
    
    void Update()
    {
        
    }
}
