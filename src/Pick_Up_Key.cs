/*
 * Picks up a key on click. It sets bd.key, turns the key icon white, plays the pickup sound at
 * bd.vlm, hides and disables itself, and destroys itself three seconds later. With f_key set,
 * Start finds the icon by the Key_Img_Tag tag instead of using the serialized reference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pick_Up_Key : MonoBehaviour
{
    [SerializeField]
    private BD bd;
    [SerializeField]
    private Image Key_Img;

    AudioSource AS;
    private bool check;

    private GameObject this_go;

    [SerializeField]
    private bool f_key;
    private GameObject F_Key_Img;

    void Start()
    {
        AS = gameObject.GetComponent<AudioSource>();
        if (f_key)
        {
            F_Key_Img = GameObject.FindGameObjectWithTag("Key_Img_Tag");
            Key_Img = F_Key_Img.GetComponent<Image>();
        }
        this_go = gameObject;
    }

    
    public void OnMouseDown()
    {
        // check stops a second click from starting another coroutine before the collider is
        // disabled.
        if (!bd.pause && !check)
        {
            check = true;
            StartCoroutine(Key_Pick_Up_Cor());
        }
    }
    IEnumerator Key_Pick_Up_Cor()
    {
        bd.key = true;
        Key_Img.color = Color.white;
        AS.volume = bd.vlm;
        AS.Play();
        this_go.GetComponent<SpriteRenderer>().enabled = false;
        this_go.GetComponent<BoxCollider2D>().enabled = false;
        this_go.GetComponent<Pick_Up_Key>().enabled = false;
        yield return new WaitForSeconds(3f);
        Destroy(gameObject);
    }
    
    void Update()
    {
        
    }
}
