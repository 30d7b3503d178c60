using UnityEngine;
using UnityEngine.SceneManagement;

public class Last_Scene : MonoBehaviour
{
    [SerializeField] private BD bd;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private bool check;
    /// <summary>
    /// Matches the Player tag. win is set before loading, and Last_Scenario clears it in Awake.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            if (!check && !bd.lose)
            {
                bd.win = true;
                SceneManager.LoadScene("Last_Scene");
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
