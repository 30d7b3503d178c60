/*
 * Prepares each level in Awake. It pauses, loads the saved volume and highest level from
 * PlayerPrefs (each defaulting to 1) and syncs the slider. It can swap the clip on the tagged
 * music object, then clears the per-level fields on bd and applies the volume to AS_for_Opt before
 * unpausing. Its public methods serve UI events for the volume slider, pausing and scene changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Start_Level : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    private GameObject AS_Music;
    [SerializeField]
    private GameObject ASS_Music;
    AudioSource AS_Real_M;
    [SerializeField]
    private AudioClip AC_Music;

    [SerializeField]
    private Slider Sl;
    [SerializeField]
    private AudioSource[] AS_for_Opt;

    private bool ld;

    [SerializeField]
    private Text Info_txt;
    [SerializeField]
    private GameObject[] Finding_zone;
    private int rnd_f;

    private GameObject AS_Music_New;
    [SerializeField]
    private bool new_m;
    [SerializeField]
    private AudioClip AC;
    void Awake()
    {
        // ld stays false until setup finishes, so a slider callback fired by assigning Sl.value
        // below does not overwrite bd.vlm or save it.
        ld = false;
        bd.pause = true;
        if (!PlayerPrefs.HasKey("v1l2m"))
        {
            bd.vlm = 1f;
        }
        else
        {
            bd.vlm = PlayerPrefs.GetFloat("v1l2m");
        }
        if (!PlayerPrefs.HasKey("m1a2x_level"))
        {
            bd.max_level = 1;
        }
        else
        {
            bd.max_level = PlayerPrefs.GetInt("m1a2x_level");
        }
        Sl.value = bd.vlm;

        // The music object is looked up by tag. When none is found, both the clip swap here and
        // the volume update in On_Slider_Volume are skipped.
        AS_Music = GameObject.FindGameObjectWithTag("Music_in_Game");
        if (new_m && AS_Music != null)
        {
            AS_Music.GetComponent<AudioSource>().clip = AC;
            AS_Music.GetComponent<AudioSource>().Play();
        }

        // BD outlives scenes, so every flag is cleared here to keep a new level from inheriting
        // the last one's keys, doors and puzzles.
        bd.key = false;
        bd.loupe = false;
        bd.kirka = false;
        bd.pistol = false;
        bd.light_svet = false;
        bd.lose = false;
        bd.Door_State_01 = false;
        bd.Door_State_02 = false;
        bd.Door_State_03 = false;
        bd.correctly = 0;
        bd.click_v = 0;
        bd.click_v_01 = 0;
        bd.sum_v = 0;
        bd.sum_v_01 = 0;
        bd.DS_01 = 0;
        bd.DS_02 = 0;
        bd.DS_03 = 0;
        bd.podsk = 0;
        bd.doneg = false;
        bd.jump = false;
        bd.tp_ready = false;
        bd.arrow_touch = false;
        bd.phase = 0;
        bd.orb_used = false;

        for (int i = 0; i < AS_for_Opt.Length; i++)
        {
            AS_for_Opt[i].volume = bd.vlm;
        }

        bd.pause = false;
        ld = true;
    }
    public void On_Slider_Volume()
    {
        if (ld)
        {
            // Each slider change is saved at once under the same key Awake reads, then applied to
            // every assigned source.
            bd.vlm = Sl.value;
            PlayerPrefs.SetFloat("v1l2m", bd.vlm);
            PlayerPrefs.Save();
            for (int i = 0; i < AS_for_Opt.Length; i++)
            {
                if (AS_for_Opt[i] != null)
                {
                    AS_for_Opt[i].volume = bd.vlm;
                }
            }
            if (AS_Music != null)
            {
                AS_Music.GetComponent<AudioSource>().volume = bd.vlm;
            }
            if (AS_Music_New != null)
            {
                AS_Music_New.GetComponent<AudioSource>().volume = bd.vlm;
            }
        }
    }

    public void Pause_F()
    {
        bd.pause = true;
    }
    public void Un_Pause_F()
    {
        bd.pause = false;
    }

    public void Exit_Btn()
    {
        SceneManager.LoadScene("Main_Menu");
    }
    public void Next_Level_Btn()
    {
        // Loads by build index from bd.level, which Number_Scrpt sets when a level button is
        // pressed.
        SceneManager.LoadScene(bd.level);
    }

    public void Start_Game()
    {
        // Starting a new game sets both the current and highest level to 1 before loading build
        // index 1.
        bd.level = 1;
        bd.max_level = 1;
        SceneManager.LoadScene(1);
    }

    void Start()
    {

    }
    
    void Update()
    {

    }
}
