/*
 * Holds the shared game state as public fields that other components read and write through a
 * serialized BD reference: progress counters, item and door flags, the language index, the volume,
 * and the lose, win, jump and pause flags that gate input and hazards.
 */
using UnityEngine;

public class BD : MonoBehaviour
{
    public int level;
    public int max_level;
    public int podsk;
    public bool key;
    public bool loupe;
    public bool kirka;
    public bool pistol;
    public bool light_svet;
    public bool pause;
    /// <summary>
    /// Selects the text branch, 0 to 9, in Lose_Scrpt and Last_Scenario1; any other value leaves
    /// those texts unchanged.
    /// </summary>
    public int lang;
    public float vlm;
    public bool lose;

    public bool Door_State_01;
    public bool Door_State_02;
    public bool Door_State_03;
    public int DS_01;
    public int DS_02;
    public int DS_03;

    public int correctly;

    public int sum_v;
    public int sum_v_01;

    public int click_v;
    public int click_v_01;

    public bool doneg;
    public bool jump;

    public GameObject Arrow;
    public bool tp_ready;
    public bool arrow_touch;

    public bool win;
    public int phase;
    public bool orb_used;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
