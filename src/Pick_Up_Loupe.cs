/*
 * Picks up the magnifier on click. It sets bd.loupe, turns Loupe_Img white and plays AS at bd.vlm.
 * It then hides and disables itself so the sound can finish before the object is destroyed three
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pick_Up_Loupe : MonoBehaviour
{
    [SerializeField]
    private BD bd;
    [SerializeField]
    private Image Loupe_Img;

    [SerializeField]
    private AudioSource AS;
    private bool check;

    private GameObject this_go;

    void Start()
    {
        this_go = gameObject;
    }

    
    public void OnMouseDown()
    {
        // check makes the pickup run once per object, even if it is clicked again before the
        // collider is off.
        if (!bd.pause && !check)
        {
            check = true;
            StartCoroutine(Loupe_Pick_Up_Cor());
        }
    }
    IEnumerator Loupe_Pick_Up_Cor()
    {
        bd.loupe = true;
        Loupe_Img.color = Color.white;
        AS.volume = bd.vlm;
        AS.Play();
        this_go.GetComponent<SpriteRenderer>().enabled = false;
        this_go.GetComponent<BoxCollider2D>().enabled = false;
        this_go.GetComponent<Pick_Up_Loupe>().enabled = false;
        yield return new WaitForSeconds(3f);
        Destroy(gameObject);
    }
    
    void Update()
    {
        
    }
}
