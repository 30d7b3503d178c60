using UnityEngine;

/// <summary>
/// Holds an Animator set in the Inspector; has no behaviour of its own.
/// </summary>
public class Anim_On_Btn : MonoBehaviour
{
  [SerializeField] private Animator Anim;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
