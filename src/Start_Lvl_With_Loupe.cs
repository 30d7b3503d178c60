/*
 * At level start, can show a localized magnifier hint for three seconds. It then instantiates one
 * randomly chosen Finding_zone prefab at that prefab's own position and rotation. menshe limits
 * the choice to the first 11 zones instead of the first 14.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Start_Lvl_With_Loupe : MonoBehaviour
{
    [SerializeField]
    private BD bd;

    [SerializeField]
    private GameObject[] Finding_zone;
    [SerializeField]
    private Text Info_txt;

    private int rnd_f;

    [SerializeField]
    private bool need_podsk_false;

    [SerializeField]
    private bool menshe;
    void Start()
    {
        // Setting need_podsk_false skips the hint coroutine, but a zone is still spawned.
        if (!need_podsk_false)
        {
            StartCoroutine(Podsk_Loupe());
        }
        if (!menshe)
        {
            // The int RandomRange excludes its maximum, so rnd_f is 1 to 14 and the index rnd_f -
            // 1 is 0 to 13. Finding_zone needs at least 14 entries, or 11 when menshe is set.
            rnd_f = UnityEngine.Random.RandomRange(1, 15);
            Instantiate(Finding_zone[rnd_f - 1], Finding_zone[rnd_f - 1].transform.position, Finding_zone[rnd_f - 1].transform.rotation);
        }
        else if (menshe)
        {
            // Here rnd_f is 1 to 11, so only indices 0 to 10 are used.
            rnd_f = UnityEngine.Random.RandomRange(1, 12);
            Instantiate(Finding_zone[rnd_f - 1], Finding_zone[rnd_f - 1].transform.position, Finding_zone[rnd_f - 1].transform.rotation);
        }
        Debug.Log(rnd_f);
    }

    IEnumerator Podsk_Loupe()
    {
        // Only lang values 0 to 9 set the hint; any other value leaves Info_txt as it was. Either
        // way, the text is cleared after three seconds.
        if (bd.lang == 0)
        {
            Info_txt.text = "You can used magnifier, to find the key!(press with your finger on the screen, somewhere there is a key hidden!)";
        }
        if (bd.lang == 1)
        {
            //Используй лупу, чтобы найти ключ! (нажимай пальцем по экрану, где-то тут спрятан ключ!)
            Info_txt.text = "Используй лупу, чтобы найти ключ! (нажимай пальцем по экрану, где-то тут спрятан ключ!)";
        }
        if (bd.lang == 2)
        {
            Info_txt.text = "Usa la lupa para encontrar la llave! (presiona con el dedo en la pantalla, en algún lugar hay una tecla oculta!)";
        }
        if (bd.lang == 3)
        {
            //虫眼鏡を使って鍵を見つけてください！
            Info_txt.text = "虫眼鏡を使って鍵を見つけてください！";
        }
        if (bd.lang == 4)
        {
            //用放大镜找到钥匙！
            Info_txt.text = "用放大镜找到钥匙！";
        }
        if (bd.lang == 5)
        {
            //कुंजी खोजने के लिए आवर्धक कांच का उपयोग करें!
            Info_txt.text = "कुंजी खोजने के लिए आवर्धक कांच का उपयोग करें!";
        }
        if (bd.lang == 6)
        {
            //استخدم العدسة المكبرة للعثور على المفتاح!
            Info_txt.text = "استخدم العدسة المكبرة للعثور على المفتاح!";
        }
        if (bd.lang == 7)
        {
            //কী খুঁজতে ম্যাগনিফাইং কাচের ব্যবহার করুন!
            Info_txt.text = "কী খুঁজতে ম্যাগনিফাইং কাচের ব্যবহার করুন!";
        }
        if (bd.lang == 8)
        {
            Info_txt.text = "Use a lupa para encontrar a chave!";
        }
        if (bd.lang == 9)
        {
            Info_txt.text = "Utilisez la loupe pour trouver la clé!";
        }
        yield return new WaitForSeconds(3f);
        Info_txt.text = string.Empty;
    }

    void Update()
    {
        
    }
}
