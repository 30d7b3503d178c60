using UnityEngine;

/// <summary>
/// Pressing lights every lamp in Light, opens Door and plays both sounds; pressing again closes Door.
/// </summary>
public class Btn_Lamp_L : MonoBehaviour
{
    [SerializeField] private BD bd;
    [SerializeField] private GameObject Pers;
    [SerializeField] private AudioSource[] AS; // 0 - close // 1 - button

    private bool door_open;
    [SerializeField] private GameObject Door;

    [SerializeField] private GameObject[] Light;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == Pers && !bd.lose)
        {
            if (!door_open)
            {
                // An empty Light array skips the lamps; the gate still opens.
                for(int x = 0; x < Light.Length; x++)
                {
                    Light[x].SetActive(true);
                }
                    Door.GetComponent<Animator>().Play("Gate_Open");
                // Turning off the collider lets the hero through; the animation alone does not.
                Door.GetComponent<BoxCollider2D>().enabled = false;
                gameObject.GetComponent<Animator>().Play("Btn_Down");
            }
            else if (door_open)
            {
                Door.GetComponent<Animator>().Play("Gate_Closed");
                Door.GetComponent<BoxCollider2D>().enabled = true;
            }
            door_open = !door_open;
            // Volume is read from bd on each press, so a changed setting takes effect at once.
            AS[0].volume = bd.vlm;
            AS[1].volume = bd.vlm;
            AS[0].Play();
            AS[1].Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
