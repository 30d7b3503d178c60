/*
 * A button handler that stores its scene index in bd.level, can swap in and restart the music clip
 * on AS_Music when new_m is set, and then loads that scene by build index.
 */
using UnityEngine;

public class Number_Scrpt : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    public int number;
    [SerializeField]
    private bool new_m;
    [SerializeField]
    private AudioClip AC;
    [SerializeField]
    private AudioSource AS_Music;
    void Start()
    {
        
    }
    public void Play_Btn_Scene()
    {
        bd.level = number;

        if (new_m)
        {
            AS_Music.GetComponent<AudioSource>().clip = AC;
            AS_Music.GetComponent<AudioSource>().Play();
        }

        UnityEngine.SceneManagement.SceneManager.LoadScene(number);
    }
    
    void Update()
    {
        
    }
}
