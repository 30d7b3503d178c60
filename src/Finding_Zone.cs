using UnityEngine;


public class Finding_Zone : MonoBehaviour
{
    [SerializeField] private BD bd;
    [SerializeField] private GameObject Key;
    private bool check;
    private AudioSource AS;
    // Start is called before the first frame update
    void Start()
    {
        AS = gameObject.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Reveals the key only if the loupe is owned and the game is not paused.
    /// </summary>
    public void OnMouseDown()
    {
        if(!bd.pause)
        {
            if(bd.loupe)
            {
                if(!check)
                {
                    check = true;
                    AS.volume = bd.vlm;
                    AS.Play();
                    Key.SetActive(true);
                    // Unparenting first keeps the key alive when this zone is destroyed.
                    Key.transform.SetParent(null);
                    // Destroyed after 3 s so the sound on AS can finish.
                    Destroy(this.gameObject, 3f);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
