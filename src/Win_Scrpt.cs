/*
 * Clicking this object starts the character Pers moving toward a point 15 units above Door. Once
 * the character rises to y 22, Update calls Win_Func. Win_Func destroys the character, advances
 * bd.level, swaps the two Doors objects and shows Win_Panel with a message picked by bd.lang.
 * win_state makes the win run only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Win_Scrpt : MonoBehaviour {

	[SerializeField] private BD bd; 
	[SerializeField] private GameObject Pers;
	private bool run_pers;
	[SerializeField] private GameObject Door;
	[SerializeField] private Text[] Win_Txt_and_Btn_Txt;
	[SerializeField] private GameObject Win_Panel;
	private bool win_state;
	[SerializeField] private GameObject[] Doors;

	// Use this for initialization
	void Start () {
		run_pers = false;
	}
	
	public void OnMouseDown() {
		if(!bd.pause && !run_pers) {
			Pers.GetComponent<Animator>().Play("Run");
			run_pers = true;
		}
	}

	public void Win_Func() {
		Destroy(Pers);
		win_state = true;
		// The test uses >=, so a level at or above max_level raises both values and saves
		// max_level. For example, level 5 of max 5 gives 6 and 6.
		if(bd.level >= bd.max_level) {
			bd.level += 1; //  Для того, чтобы можно было зайти из меню на следующий уровень
			bd.max_level += 1;
			PlayerPrefs.SetInt("m1a2x_level", bd.max_level);
			PlayerPrefs.Save();
		}
		else if(bd.level < bd.max_level) {
			bd.level += 1; // Уровень нельзя пройти дважды
		}
		Win_Panel.SetActive(true);
		// Doors needs at least two entries: the first is hidden and the second is shown.
		Doors[0].SetActive(false);
		Doors[1].SetActive(true);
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
	
	// Update is called once per frame
	void Update () {
		// Both checks test win_state before they touch Pers, so once Win_Func destroys the
		// character, its transform is no longer read.
		if(run_pers && !win_state && !bd.lose) {
			Pers.transform.position = Vector2.Lerp(Pers.transform.position, new Vector2(Door.transform.position.x, Door.transform.position.y + 15f), Time.deltaTime*1f);
		}
		if(!win_state && !bd.lose && Pers.transform.position.y >= 22f) {
			win_state = true;
			Win_Func();
		}
	}
}
