/*
 * Sets this object's AudioSource volume from bd.vlm once on Start, and keeps the object alive
 * across scene loads.
 */
using UnityEngine;

public class Music_Scrpt : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    private bool check;

    void Start()
    {
        if (!check)
        {
            check = true;
            gameObject.GetComponent<AudioSource>().volume = bd.vlm;
            
            DontDestroyOnLoad(gameObject);
        }
    }
    
    void Update()
    {
        
    }
}
