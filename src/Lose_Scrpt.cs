/*
 * A hazard trigger that ends the run when the hero Pers enters it. It sets bd.lose, plays the
 * hero's 'Lose' animation, shows the Lose_P panel, writes a retry message chosen by bd.lang and
 * plays a sound at bd.vlm volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lose_Scrpt : MonoBehaviour
{
    [SerializeField] private BD bd;
    [SerializeField] private GameObject Pers;
    [SerializeField] private GameObject Lose_P;
    [SerializeField] private Text txt;
    [SerializeField] private AudioSource AS;
    [SerializeField] private bool need_arrow;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The !bd.lose check lets only the first hazard hit count; later hits while the loss is
        // shown do nothing, so the message and the sound play once.
        if (collision.gameObject == Pers && !bd.lose)
        {
            bd.lose = true;
            Pers.GetComponent<Animator>().Play("Lose");
            Lose_P.SetActive(true);
            // Hazards with need_arrow record themselves in bd.Arrow and set bd.arrow_touch.
            // Jumping_Platform then puts the hero at this object's position when a jump ends in a
            // loss.
            if (need_arrow)
            {
                bd.arrow_touch = true;
                bd.Arrow = gameObject;
            }
            // Languages 0 to 9 each have one message; for any other value txt keeps its current
            // text.
            if(bd.lang == 0)
            {
                txt.text = "Ouch! Let's try again!";
            }
            else if(bd.lang == 1)
            {
                txt.text = "Ой! Давай попробуем ещё раз!";
            }
            else if (bd.lang == 2)
            {
                txt.text = "Ups! ¡Vamos a intentarlo de nuevo!";
            }
            else if (bd.lang == 3)
            {
                txt.text = "おっと！ もう一度やりましょう！";
            }
            else if (bd.lang == 4)
            {
                txt.text = "哎哟！ 我们再来一次！";
            }
            else if (bd.lang == 5)
            {
                txt.text = "आउच! चलो फिर से कोशिश करो!";
            }
            else if (bd.lang == 6)
            {
                txt.text = "أوتش! دعونا نحاول مرة أخرى!";
            }
            else if (bd.lang == 7)
            {
                txt.text = "সেকি! চল আবার চেষ্টা করি!";
            }
            else if (bd.lang == 8)
            {
                txt.text = "Opa! Vamos tentar de novo!";
            }
            else if (bd.lang == 9)
            {
                txt.text = "Oups! Essayons encore!";
            }

            // The volume is set just before the sound plays, so the current bd.vlm applies.
            AS.volume = bd.vlm;
            AS.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
