using UnityEngine;
using UnityEngine.SceneManagement;
public class Back_Escape_Btn : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void Update()
    {
        // GetKey is true every frame the key is held, so scene 0 reloads each frame.
        if (Input.GetKey(KeyCode.Escape))
        {
            // Build index 0, the first scene in the build list.
            SceneManager.LoadScene(0);
        }
    }
}
