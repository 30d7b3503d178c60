using UnityEngine;

public class Check_Music_Scrpt : MonoBehaviour
{
    [SerializeField] private GameObject Music_Pref;
    GameObject Music;

    /// <summary>
    /// Uses Awake so the music exists before other Starts. A copy is spawned only if nothing is
    /// tagged Music_in_Game.
    /// </summary>
    private void Awake()
    {
        Music = GameObject.FindGameObjectWithTag("Music_in_Game");
        if (Music == null){
            Instantiate(Music_Pref, Music_Pref.transform.position, Music_Pref.transform.rotation);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
