/*
 * Handles clicks on a locked door. When bd.key is set, it opens once: it swaps the two Doors
 * objects, plays AC_c[0], hides itself and destroys itself two seconds later. Without the key it
 * plays AC_c[1] and shows a need-a-key message for three seconds. Clicks are ignored while
 * bd.pause is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Open_Door : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    private bool done;

    [SerializeField]
    private Text Info_txt;
    [SerializeField]
    private GameObject[] Doors;

    AudioSource AS;
    [SerializeField]
    private AudioClip[] AC_c;

    private GameObject this_go;

    private Coroutine text_cor;

    void Start()
    {
        AS = gameObject.GetComponent<AudioSource>();
        this_go = gameObject;
    }

    public void OnMouseDown()
    {
        if (!bd.pause)
        {
            if (bd.key && !done)
            {
                StartCoroutine(Open_Lock_Cor());
            }
            else if (!bd.key && !done)
            {
                AS.volume = bd.vlm;
                AS.clip = AC_c[1];
                AS.Play();
                // Stopping the earlier message coroutine keeps its three-second timer from
                // clearing a newer message early.
                if (text_cor != null)
                {
                    StopCoroutine(text_cor);
                }
                text_cor = StartCoroutine(Text_Cor());
            }
        }
    }
    IEnumerator Open_Lock_Cor()
    {
        done = true;
        Doors[0].SetActive(false);
        Doors[1].SetActive(true);
        AS.volume = bd.vlm;
        AS.clip = AC_c[0];
        AS.Play();
        // The sprite, collider and script are disabled instead of destroying the object at once,
        // so the unlock sound can finish before Destroy runs.
        this_go.GetComponent<SpriteRenderer>().enabled = false;
        this_go.GetComponent<BoxCollider2D>().enabled = false;
        this_go.GetComponent<Open_Door>().enabled = false;
        yield return new WaitForSeconds(2f);
        Destroy(gameObject);
    }
    IEnumerator Text_Cor()
    {
        if (bd.lang == 0)
        {
            Info_txt.text = "I am need a key!";
        }
        if (bd.lang == 1)
        {
            //Мне нужен ключ!
            Info_txt.text = "Мне нужен ключ!";
        }
        yield return new WaitForSeconds(3f);
        Info_txt.text = string.Empty;
    }
    
    void Update()
    {
        
    }
}
