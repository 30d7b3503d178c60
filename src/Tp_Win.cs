/*
 * Ends the level when the character Pers reaches this trigger, bd.tp_ready is set and bd.lose is
 * not. It stops the coroutines on JP, destroys the character, advances bd.level, and shows
 * Win_Panel with a message picked by bd.lang. run_pers keeps this from firing a second time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tp_Win : MonoBehaviour {

	[SerializeField] private BD bd; 
	[SerializeField] private GameObject Pers;
	private bool run_pers;
	[SerializeField] private Text[] Win_Txt_and_Btn_Txt;
	[SerializeField] private GameObject Win_Panel;
	private bool win_state;
	[SerializeField] private Jumping_Platform JP;

	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter2D(Collider2D collision) {
		if(collision.gameObject == Pers && !bd.lose && !run_pers && bd.tp_ready) {
			JP.StopAllCoroutines();
			run_pers = true;
			Destroy(Pers);
			win_state = true;
			// max_level is raised and saved to PlayerPrefs only when the current level equals it.
			// For example, level 3 of max 3 becomes 4 of 4, while replaying level 1 of max 3 only
			// moves on to level 2.
			if(bd.level == bd.max_level) {
				bd.level += 1; //  Для того, чтобы можно было зайти из меню на следующий уровень
				bd.max_level += 1;
				PlayerPrefs.SetInt("m1a2x_level", bd.max_level);
				PlayerPrefs.Save();
			}
			else if(bd.level != bd.max_level) {
				bd.level += 1; // Уровень нельзя пройти дважды
			}
			Win_Panel.SetActive(true);
			if(bd.lang == 0) {
				Win_Txt_and_Btn_Txt[0].text = "Yeah! We are do it!";
			}
			else if(bd.lang == 1) {
				Win_Txt_and_Btn_Txt[0].text = "Йеха! Мы сделали это!";
			}
			else if(bd.lang == 2) {
				Win_Txt_and_Btn_Txt[0].text = "Yeha! ¡Lo hicimos!";
			}
			else if(bd.lang == 3) {
				Win_Txt_and_Btn_Txt[0].text = "うん！ やりました！";
			}
			else if(bd.lang == 4) {
				Win_Txt_and_Btn_Txt[0].text = "耶哈！ 我们做到了！";
			}
			else if(bd.lang == 5) {
				Win_Txt_and_Btn_Txt[0].text = "Yeha! हमने कर दिखाया!";
			}
			else if(bd.lang == 6) {
				Win_Txt_and_Btn_Txt[0].text = "يحى! لقد فعلنا ذلك!";
			}
			else if(bd.lang == 7) {
				Win_Txt_and_Btn_Txt[0].text = "আমরা এটা করেছি!";
			}
			else if(bd.lang == 8) {
				Win_Txt_and_Btn_Txt[0].text = "Nós fizemos isso!";
			}
			else if(bd.lang == 9) {
				Win_Txt_and_Btn_Txt[0].text = "Yeha! Nous l'avons fait!";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
