/*
 * Resets the shared BD object to starting values and deletes three saved PlayerPrefs entries.
 */
using UnityEngine;

public class Bd_Nulled_Scrpt : MonoBehaviour
{
    public BD bd;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// ContextMenu lets BD_Nulled be run from this component's menu in the Unity editor, and it is
    /// public so it can also be called from other code.
    /// </summary>
    [ContextMenu("Nulled")]
    public void BD_Nulled()
    {
        // Deleting these saved entries keeps a later load from restoring the old values; the rest
        // of the method changes only the in-memory BD.
        PlayerPrefs.DeleteKey("v1l2m");
        PlayerPrefs.DeleteKey("m1a2x_level");
        PlayerPrefs.DeleteKey("l1e2v3e4l");
        bd.level = 1;
        bd.max_level = 1;
        bd.podsk = 0;
        bd.key = false;
        bd.kirka = false;
        bd.pistol = false;
        bd.light_svet = false;
        bd.pause = false;
        bd.lose = false;
        bd.loupe = false;
        bd.Door_State_01 = false;
        bd.Door_State_02 = false;
        bd.Door_State_03 = false;
        bd.DS_01 = 0;
        bd.DS_02 = 0;
        bd.DS_03 = 0;
        bd.correctly = 0;
        bd.click_v = 0;
        bd.click_v_01 = 0;
        bd.sum_v = 0;
        bd.sum_v_01 = 0;
        bd.doneg = false;
        bd.jump = false;
        bd.tp_ready = false;
        bd.arrow_touch = false;
        bd.lang = 0;
        // Volume returns to full (1), and the language returns to index 0, the English branch in
        // the text scripts.
        bd.vlm = 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
