/*
 * Plays the ending sequence. Last_Logic writes a localized thank-you chosen by bd.lang into two
 * texts and clears them after 3 s. It then starts the main music, shows GO[0], GO[1] and GO[2] one
 * second apart, and starts the battle music with the farewell and rating lines. After 2 s more it
 * shows GO[3]. More_Games_Btn and Back_To_Menu are public methods that open a store page and load
 * the menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Last_Scenario1 : MonoBehaviour
{
    [SerializeField] private BD bd;
    /// <summary>
    /// Needs three entries: the first two carry the opening lines, and all three are written in the
    /// closing block.
    /// </summary>
    [SerializeField] private Text[] txt;
    /// <summary>
    /// Needs four objects. GO[0] to GO[2] each replace the one before, and GO[3] stays on at the
    /// end.
    /// </summary>
    [SerializeField] private GameObject[] GO;
    [SerializeField] private AudioSource[] AS; // 0 - main music, 1 - battle music

    // Start is called before the first frame update
    void Start()
    {
        // The whole ending runs as one coroutine; Unity stops it if this object is disabled or
        // destroyed, and the remaining steps then never run.
        StartCoroutine(Last_Logic());
    }
    IEnumerator Last_Logic()
    {
        // Volume is applied once at the start, so changes to bd.vlm during the sequence do not
        // reach these sources.
        AS[0].volume = bd.vlm;
        AS[1].volume = bd.vlm;
        // Each of the ten language indices has its own pair of lines; any other value writes
        // nothing, and the texts keep whatever the scene gave them.
        if (bd.lang == 0)
        {
            txt[0].GetComponent<Text>().text = "You saved me, friend!";
            txt[1].GetComponent<Text>().text = "We did it together with...!";
        }
        else if (bd.lang == 1)
        {
            txt[0].GetComponent<Text>().text = "Ты спас меня, друг!";
            txt[1].GetComponent<Text>().text = "Мы сделали это вместе с...";
        }
        else if (bd.lang == 2)
        {
            txt[0].GetComponent<Text>().text = "¡Me has salvado, amigo!";
            txt[1].GetComponent<Text>().text = "Lo hicimos con...";
        }
        else if (bd.lang == 3)
        {
            txt[0].GetComponent<Text>().text = "あなたは私を救った、友達！";
            txt[1].GetComponent<Text>().text = "我々はこれをしました...";
        }
        else if (bd.lang == 4)
        {
            txt[0].GetComponent<Text>().text = "你救了我，朋友！";
            txt[1].GetComponent<Text>().text = "我们这样做了......";
        }
        else if (bd.lang == 5)
        {
            txt[0].GetComponent<Text>().text = "आपने मुझे बचा लिया, मित्र!";
            txt[1].GetComponent<Text>().text = "हमने इसके साथ किया ...";
        }
        else if (bd.lang == 6)
        {
            txt[0].GetComponent<Text>().text = "لقد أنقذتني يا صديقي!";
            txt[1].GetComponent<Text>().text = "لقد فعلنا هذا مع ...";
        }
        else if (bd.lang == 7)
        {
            txt[0].GetComponent<Text>().text = "তুমি আমাকে বাঁচিয়েছ, বন্ধু!";
            txt[1].GetComponent<Text>().text = "আমরা এটা দিয়েছিলাম ...";
        }
        else if (bd.lang == 8)
        {
            txt[0].GetComponent<Text>().text = "Você me salvou, amigo!";
            txt[1].GetComponent<Text>().text = "Nós fizemos isso com...";
        }
        else if (bd.lang == 9)
        {
            txt[0].GetComponent<Text>().text = "Tu m'as sauvé, mon ami!";
            txt[1].GetComponent<Text>().text = "Nous avons fait ça avec...";
        }
        // The greeting stays on screen for 3 s before both texts are cleared.
        yield return new WaitForSeconds(3f);
        txt[0].GetComponent<Text>().text = string.Empty;
        txt[1].GetComponent<Text>().text = string.Empty;
        // AS[0], the main music, starts together with GO[0].
        AS[0].Play();
        GO[0].SetActive(true);
        // GO[0] and GO[1] each stay visible for 1 s before the next object replaces them.
        yield return new WaitForSeconds(1f);
        GO[0].SetActive(false);
        GO[1].SetActive(true);
        yield return new WaitForSeconds(1f);
        GO[1].SetActive(false);
        GO[2].SetActive(true);
        // AS[1], the battle music, starts as GO[2] appears.
        AS[1].Play();
        // The closing lines use the same language index: txt[0] is cleared again, txt[1] gets the
        // farewell and txt[2] the request to rate the game.
        if (bd.lang == 0)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text = "Looks like we're in for a new adventure, friend!";
            txt[2].GetComponent<Text>().text = "Rate the game and look at other games from Fenletor Brivevio!";
        }
        else if (bd.lang == 1)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text = "Похоже нас ждет новое приключение, друг!";
            txt[2].GetComponent<Text>().text = "Оцени игру и посмотри на другие игры от Fenletor Brivevio!";
        }
        else if (bd.lang == 2)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text = "Parece que nos espera una nueva aventura, amigo!";
            txt[2].GetComponent<Text>().text = "Califica el juego y mira otros juegos de Fenletor Brivevio!";
        }
        else if (bd.lang == 3)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text =
                "新しい冒険が私たちを待っているようですね、友人！";
            txt[2].GetComponent<Text>().text =
                "ゲームを評価して他のゲームを見てください。 Fenletor Brivevio!";
        }
        else if (bd.lang == 4)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text = "看起来像是一个新的冒险等着我们，朋友！";
            txt[2].GetComponent<Text>().text = "评价游戏并查看其他游戏 Fenletor Brivevio!";
        }
        else if (bd.lang == 5)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text =
                "लगता है एक नया रोमांच हमें इंतजार कर रहा है, दोस्त!";
            txt[2].GetComponent<Text>().text =
                "खेल को रेट करें और अन्य खेलों को देखें";
        }
        else if (bd.lang == 6)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text =
                "يبدو أن مغامرة جديدة تنتظرنا ، يا صديق!";
            txt[2].GetComponent<Text>().text = "قيّم اللعبة وانظر إلى ألعاب أخرى من Fenletor Brivevio!";
        }
        else if (bd.lang == 7)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text = "একটি নতুন দু: সাহসিক কাজ আমাদের অপেক্ষা, মনে হচ্ছে বন্ধু!";
            txt[2].GetComponent<Text>().text = "খেলা রেট এবং অন্যান্য গেম তাকান Fenletor Brivevio!";
        }
        else if (bd.lang == 8)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text =
                "Parece que uma nova aventura nos espera, amigo!";
            txt[2].GetComponent<Text>().text = "Avalie o jogo e veja outros jogos de Fenletor Brivevio!";
        }
        else if (bd.lang == 9)
        {
            txt[0].GetComponent<Text>().text = string.Empty;
            txt[1].GetComponent<Text>().text =
                "On dirait qu'une nouvelle aventure nous attend, mon ami!";
            txt[2].GetComponent<Text>().text = "Évaluez le jeu et regardez d’autres jeux de Fenletor Brivevio!";
        }
        // GO[3] appears 2 s after the closing lines, about 7 s after the start (3 + 1 + 1 + 2).
        yield return new WaitForSeconds(2f);
        GO[3].SetActive(true);
    }

    public void More_Games_Btn()
    {
        // Application.OpenURL passes the address to the operating system to open outside the game.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Fenletor+Brivevio");
    }
    public void Back_To_Menu()
    {
        // Loads the scene by name, so a scene with exactly this name must be in the build.
        SceneManager.LoadScene("Main_Scene");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
