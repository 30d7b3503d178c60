using UnityEngine;

public class Destroy_Old_M : MonoBehaviour
{
    [SerializeField] private AudioClip AC;
    private GameObject OLD;
    // Start is called before the first frame update
    void Start()
    {
        // Swaps the clip on the existing music object. If there is none, nothing plays.
        OLD = GameObject.FindGameObjectWithTag("Music_in_Game");
        if(OLD != null)
        {
            OLD.GetComponent<AudioSource>().clip = AC;
            OLD.GetComponent<AudioSource>().Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
