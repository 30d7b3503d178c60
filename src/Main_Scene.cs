/*
 * Runs a Unity main menu. On load it copies the saved language, volume and highest unlocked level
 * from PlayerPrefs into the shared bd object, then writes the menu labels in that language. The
 * public methods are button and slider handlers. They switch which panel in Go is active, relabel
 * the visible text for bd.lang, save a new language or volume straight back to PlayerPrefs, quit,
 * or open a store page. Awake must run before Start, because Start applies the bd.vlm that Awake
 * loads, and Slider_Choose needs the AS[1] that Start fills. bd.lang picks one of ten hard-coded
 * label sets, 0 to 9, and any other value leaves the labels as they are.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every serialized array must be filled in the Inspector up to the indices used below: txt needs
/// at least 15 entries, Go at least 4, Levels_Go at least 14 and AS at least 2. With fewer, the
/// handler that reaches the missing index throws IndexOutOfRangeException.
/// </summary>
public class Main_Scene : MonoBehaviour
{
    [SerializeField]
    private BD bd;
    [SerializeField]
    AudioSource[] AS;
    [SerializeField]
    Text[] txt;
    [SerializeField]
    GameObject[] Go;
    [SerializeField]
    GameObject[] Levels_Go;
    [SerializeField]
    Slider Sl;
    /// <summary>
    /// Set only in Start and used only there, to take the AudioSource that is then stored in AS[1].
    /// </summary>
    GameObject Music;
    // Use this for initialization
    void Awake()
    {
        // Each setting falls back to a default when its key has never been saved: language 0,
        // volume 1 and highest level 1. A first launch therefore shows the English labels, full
        // volume and only the first level button.
        if (PlayerPrefs.HasKey("lang"))  //Читает сохранения
        {
            bd.lang = PlayerPrefs.GetInt("lang");
            
        }
        else bd.lang = 0;

        // The volume is stored as a float under the same key Slider_Choose writes, so a value
        // chosen in an earlier session comes back here.
        if (PlayerPrefs.HasKey("v1l2m"))
        {
            bd.vlm = PlayerPrefs.GetFloat("v1l2m");

        }
        else bd.vlm = 1;

        // Nothing in this class writes this key, so the level count read here changes only when it
        // is saved from outside the menu.
        if (PlayerPrefs.HasKey("m1a2x_level"))  //Читает сохранения
        {
            bd.max_level = PlayerPrefs.GetInt("m1a2x_level");

        }
        else bd.max_level = 1;

        // Chooses one label set by bd.lang. The same ten-way chain appears again in Back_Lvl, so a
        // new language or label has to be added in both places. A saved value outside 0 to 9
        // matches no branch, and the five labels keep their scene text.
        if (bd.lang == 0) //Изменения текста в соответствии с языком при первом входе
        {
            txt[0].text = "Play";
            txt[1].text = "Options";
            txt[2].text = "Author";
            txt[3].text = "Exit";
            txt[4].text = "Can you help me to pass?";
        }
        else if (bd.lang == 1)
        {
            txt[0].text = "Играть";
            txt[1].text = "Настройки";
            txt[2].text = "Автор";
            txt[3].text = "Выход";
            txt[4].text = "Можешь помочь пройти?";
        }
        else if (bd.lang == 2)
        {
            txt[0].text = "Jugar";
            txt[1].text = "Ajustes";
            txt[2].text = "El autor";
            txt[3].text = "Salir";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[0].text = "遊ぶ";
            txt[1].text = "設定";
            txt[2].text = "作者";
            txt[3].text = "終了する";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[0].text = "玩";
            txt[1].text = "设置";
            txt[2].text = "创造者";
            txt[3].text = "出口";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[0].text = "खेलना";
            txt[1].text = "सेटिंग्स";
            txt[2].text = "लेखक";
            txt[3].text = "निकास";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[0].text = "لعب";
            txt[1].text = "إعدادات";
            txt[2].text = "مؤلف";
            txt[3].text = "خروج";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[0].text = "খেলা খেলুন";
            txt[1].text = "সেটিংস";
            txt[2].text = "লেখক";
            txt[3].text = "প্রস্থান";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[0].text = "Jogar";
            txt[1].text = "Configurações";
            txt[2].text = "Autor";
            txt[3].text = "Saída";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[0].text = "Jouer";
            txt[1].text = "Paramètres";
            txt[2].text = "Auteur";
            txt[3].text = "Sortie";
            txt[4].text = "Pouvez-vous aider à passer?";
        }

        // Only the first source can take the volume at this point. The second is fetched in Start,
        // which Unity calls after this Awake.
        AS[0].volume = bd.vlm;
        // Resets bd.level to 0 every time the menu loads, so any level value set before returning
        // here is cleared.
        bd.level = 0;
    }

    private void Start()
    {
        // If no active object carries this tag, the call returns null and the next line throws, so
        // the scene must contain such an object when Start runs.
        Music = GameObject.FindGameObjectWithTag("Music_in_Game");
        AS[1] = Music.GetComponent<AudioSource>();
        // Applies the restored volume to the music source too, so both sources start at the saved
        // level.
        AS[1].volume = bd.vlm;
    }



    /// <summary>
    /// Play button handler. It hides the main panel, shows the level-select panel and then enables
    /// exactly the level buttons up to bd.max_level.
    /// </summary>
    public void New_Game()
    {

        Go[0].SetActive(false);
        Go[1].SetActive(true);
        // x runs from 1 to 14 and maps to Levels_Go[x - 1]. With max_level 3, entries 0 to 2 are
        // enabled and 3 to 13 disabled. A max_level of 0 or less disables all 14, 14 or more
        // enables all 14, and entries past index 13 are not touched.
        for (int x = 1; x < 15; x++)
        {
            if (bd.max_level >= x)
            {

                // The button for level x is shown when x is at or below the saved maximum.
                Levels_Go[x - 1].SetActive(true);

            }
            else if (bd.max_level < x)
            {

                // Buttons above the maximum are switched off explicitly each time, so the panel
                // shows the current unlock state whatever was active before.
                Levels_Go[x - 1].SetActive(false);

            }
        }
    }

    /// <summary>
    /// Options button handler. It opens the options panel and labels it in the current language.
    /// </summary>
    public void Options_F()
    {
        // Moves the slider to the stored volume before the panel appears, so it reflects the value
        // loaded in Awake or set by the last Slider_Choose.
        Sl.value = bd.vlm;
        Go[0].SetActive(false);
        Go[2].SetActive(true);
        // Only the two option headings and the txt[4] line are relabelled here. The main-menu
        // buttons keep their text until Back_Lvl repaints them.
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
            txt[4].text = "Can you help me to pass?";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
            txt[4].text = "Можешь помочь пройти?";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
    }

    /// <summary>
    /// Language button handler. It sets bd.lang to 1, relabels the options headings and txt[4]
    /// through the same ten-way chain, and saves the choice. Because bd.lang is fixed just before
    /// the chain, only the branch for 1 runs.
    /// </summary>
    public void Ru_F()
    {
        bd.lang = 1;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
            txt[4].text = "Can you help me to pass?";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
            txt[4].text = "Можешь помочь пройти?";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        // Saving straight after the change writes the choice out even if the app is closed without
        // a clean quit. Awake reads this key at the next launch.
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Same pattern as Ru_F with bd.lang set to 0. The chain takes its first branch, and the
    /// main-menu buttons switch to these strings only when Back_Lvl runs.
    /// </summary>
    public void Eng_F()
    {
        bd.lang = 0;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
            txt[4].text = "Can you help me to pass?";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        // Stores 0 under the language key, which Awake later treats the same as a missing key.
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same pattern with bd.lang set to 2. Only the branch for 2 runs, writing the options headings
    /// and txt[4] before the value is saved.
    /// </summary>
    public void Esp_F()
    {
        bd.lang = 2;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        // Saves 2 under the key Awake reads, so the next launch opens in this label set.
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same pattern with bd.lang set to 3. Only the branch for 3 runs, and the new value is saved
    /// after the labels are written.
    /// </summary>
    public void Jap_F()
    {
        // The value set here selects the branch below and is the one stored in PlayerPrefs.
        bd.lang = 3;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same pattern with bd.lang set to 4. Only the branch for 4 runs, then the choice is saved.
    /// </summary>
    public void Kit_F()
    {
        bd.lang = 4;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same pattern with bd.lang set to 5. Only the branch for 5 runs, then the choice is saved.
    /// </summary>
    public void Xindi_F()
    {
        bd.lang = 5;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        // Persists 5, which Awake maps back to the same branch of its own chain on the next
        // launch.
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();

    }
    /// <summary>
    /// Same pattern with bd.lang set to 6. Only the branch for 6 runs, then the choice is saved.
    /// </summary>
    public void Ab_F()
    {
        bd.lang = 6;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same pattern with bd.lang set to 7. Only the branch for 7 runs, then the choice is saved.
    /// </summary>
    public void Ben_F()
    {
        bd.lang = 7;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same pattern with bd.lang set to 8. Only the branch for 8 runs, then the choice is saved.
    /// </summary>
    public void Port_F()
    {
        bd.lang = 8;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same pattern with bd.lang set to 9, the last index any chain in this class handles. Only the
    /// branch for 9 runs, then the choice is saved.
    /// </summary>
    public void Fr_F()
    {
        bd.lang = 9;
        if (bd.lang == 0)
        {
            txt[11].text = "Language:";
            txt[14].text = "Volume:";
        }
        else if (bd.lang == 1)
        {
            txt[11].text = "Язык:";
            txt[14].text = "Громкость:";
        }
        else if (bd.lang == 2)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volumen:";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[11].text = "言語:";
            txt[14].text = "ボリューム:";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[11].text = "语言:";
            txt[14].text = "音量:";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[11].text = "भाषा:";
            txt[14].text = "आयतन:";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[11].text = "لغة";
            txt[14].text = "حجم";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[11].text = "ভাষা:";
            txt[14].text = "আয়তন:";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[11].text = "Idioma:";
            txt[14].text = "Volume:";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[11].text = "Langue:";
            txt[14].text = "Volume:";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
        // After this save, every language from 0 to 9 can be restored by Awake.
        PlayerPrefs.SetInt("lang", bd.lang);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Author button handler. It hides the main panel, shows Go[3] and fills txt[5] to txt[10]. The
    /// name, contact and source lines are identical in every branch, and only the headings change
    /// with bd.lang.
    /// </summary>
    public void Autor_F()
    {
        Go[0].SetActive(false);
        Go[3].SetActive(true);
        // A bd.lang outside 0 to 9 leaves all six texts as they were set in the scene.
        if (bd.lang == 0)
        {
            txt[5].text = "Creator:";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "Art / Graphics / Music / Sounds:";
            txt[8].text = "opengameart.org";
            txt[9].text = "Programming:";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 1)
        {
            txt[5].text = "Создатель:";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "Арт / Графика / Музыка / Звуки:";
            txt[8].text = "opengameart.org";
            txt[9].text = "Программирование:";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 2)
        {
            txt[5].text = "Creador:";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "Arte / Gráficos / Música / Sonidos:";
            txt[8].text = "opengameart.org";
            txt[9].text = "Programación:";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 3)
        {
            txt[5].text = "クリエイター";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "アート/グラフィック/音楽/サウンド";
            txt[8].text = "opengameart.org";
            txt[9].text = "プログラミング";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 4)
        {
            txt[5].text = "创造者";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "艺术/图形/音乐/声音";
            txt[8].text = "opengameart.org";
            txt[9].text = "程序设计";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 5)
        {
            txt[5].text = "निर्माता";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "कला / ग्राफिक्स / संगीत / ध्वनि";
            txt[8].text = "opengameart.org";
            txt[9].text = "प्रोग्रामिंग";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 6)
        {
            txt[5].text = "الخالق";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "الفن / الرسومات / الموسيقى / الأصوات";
            txt[8].text = "opengameart.org";
            txt[9].text = "برمجة";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 7)
        {
            txt[5].text = "স্রষ্টা";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "শিল্প / গ্রাফিক্স / সঙ্গীত / শব্দ";
            txt[8].text = "opengameart.org";
            txt[9].text = "প্রোগ্রামিং";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 8)
        {
            txt[5].text = "Criador";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "Arte / Gráficos / Música / Sons";
            txt[8].text = "opengameart.org";
            txt[9].text = "Programação";
            txt[10].text = "Alex Marlow";
        }
        else if (bd.lang == 9)
        {
            txt[5].text = "Créateur";
            txt[6].text = "Alex Marlow (alex.marlow@mail.example)";
            txt[7].text = "Art / Graphisme / Musique / Sons";
            txt[8].text = "opengameart.org";
            txt[9].text = "Programmation";
            txt[10].text = "Alex Marlow";
        }
    }
    /// <summary>
    /// Back button handler shared by the three sub-panels. It turns all three off rather than
    /// tracking which one is open, then shows the main panel.
    /// </summary>
    public void Back_Lvl()
    {
        Go[1].SetActive(false);
        Go[2].SetActive(false);
        Go[3].SetActive(false);
        Go[0].SetActive(true);

        // Repainting here is where a language picked in options first reaches the main-menu
        // buttons, because the language handlers only relabel the options panel.
        if (bd.lang == 0)
        {
            txt[0].text = "Play";
            txt[1].text = "Options";
            txt[2].text = "Author";
            txt[3].text = "Exit";
            txt[4].text = "Can you help me to pass?";
        }
        else if (bd.lang == 1)
        {
            txt[0].text = "Играть";
            txt[1].text = "Настройки";
            txt[2].text = "Автор";
            txt[3].text = "Выход";
            txt[4].text = "Можешь помочь пройти?";
        }
        else if (bd.lang == 2)
        {
            txt[0].text = "Jugar";
            txt[1].text = "Ajustes";
            txt[2].text = "El autor";
            txt[3].text = "Salir";
            txt[4].text = "¿Puedes ayudar a pasar?";
        }
        else if (bd.lang == 3)
        {
            txt[0].text = "遊ぶ";
            txt[1].text = "設定";
            txt[2].text = "作者";
            txt[3].text = "終了する";
            txt[4].text = "あなたは合格を手助けできますか？";
        }
        else if (bd.lang == 4)
        {
            txt[0].text = "玩";
            txt[1].text = "设置";
            txt[2].text = "创造者";
            txt[3].text = "出口";
            txt[4].text = "你能帮忙通过吗？";
        }
        else if (bd.lang == 5)
        {
            txt[0].text = "खेलना";
            txt[1].text = "सेटिंग्स";
            txt[2].text = "लेखक";
            txt[3].text = "निकास";
            txt[4].text = "क्या आप पास होने में मदद कर सकते हैं?";
        }
        else if (bd.lang == 6)
        {
            txt[0].text = "لعب";
            txt[1].text = "إعدادات";
            txt[2].text = "مؤلف";
            txt[3].text = "خروج";
            txt[4].text = "هل يمكنك المساعدة في المرور؟";
        }
        else if (bd.lang == 7)
        {
            txt[0].text = "খেলা খেলুন";
            txt[1].text = "সেটিংস";
            txt[2].text = "লেখক";
            txt[3].text = "প্রস্থান";
            txt[4].text = "আপনি আমাকে মাধ্যমে পেতে সাহায্য করতে পারেন?";
        }
        else if (bd.lang == 8)
        {
            txt[0].text = "Jogar";
            txt[1].text = "Configurações";
            txt[2].text = "Autor";
            txt[3].text = "Saída";
            txt[4].text = "Você pode ajudar a passar?";
        }
        else if (bd.lang == 9)
        {
            txt[0].text = "Jouer";
            txt[1].text = "Paramètres";
            txt[2].text = "Auteur";
            txt[3].text = "Sortie";
            txt[4].text = "Pouvez-vous aider à passer?";
        }
    }

    /// <summary>
    /// Slider handler. It copies Sl.value into bd.vlm, applies it to both sources and saves it at
    /// once. It needs Start to have filled AS[1] first.
    /// </summary>
    public void Slider_Choose()
    {
        bd.vlm = Sl.value;
        // Both sources receive the same value, so menu sound and music always share a single
        // volume setting.
        AS[0].volume = bd.vlm;
        AS[1].volume = bd.vlm;
        // Written under the same key Awake reads, so the value is restored at the next launch.
        // With a fresh install, Awake uses 1 until this line first runs.
        PlayerPrefs.SetFloat("v1l2m", bd.vlm);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Application.Quit has no effect in the Unity Editor. In a built player it closes the
    /// application.
    /// </summary>
    public void Exit_F()
    {
        Application.Quit();
    }

    /// <summary>
    /// Opens a fixed store page through the platform's URL handler. Nothing is returned to the game
    /// and no state in bd changes.
    /// </summary>
    public void Rate_Game()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Alex+Marlow");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
