/*
 * Clicking this object starts the character Pers_Old running toward it. When the character enters
 * this trigger and bd.lose is not set, the Objs_Mass objects are activated, the character is
 * hidden, the camera jumps to x = fff and the teleport sound plays at bd.vlm volume.
 */
using UnityEngine;

public class Teleport : MonoBehaviour {

	[SerializeField] private BD bd;
	[SerializeField] private GameObject Pers_Old;
	[SerializeField] private GameObject Cam;
	[SerializeField] private GameObject[] Objs_Mass;
	[SerializeField] private AudioSource AS_tp;
	private bool run_pers;
	private bool tp_01;
	[SerializeField] float fff = 0f; // Контроль позиции камеры по иксу для телепорта

	void Start () {
		run_pers = false;
	}
	
	public void OnMouseDown() {
		if(!bd.pause && !run_pers ) {
			Pers_Old.GetComponent<Animator>().Play("Run");
			run_pers = true;
		}
	}

	void OnTriggerEnter2D(Collider2D collision) {
		if(collision.gameObject == Pers_Old && !bd.lose) {
			
			for(int x = 0; x < Objs_Mass.Length; x++) {
				Objs_Mass[x].SetActive(true);
			}

			tp_01 = true;
			Pers_Old.SetActive(false);

			Cam.transform.position = new Vector3(fff, Cam.transform.position.y, Cam.transform.position.z);


			AS_tp.volume = bd.vlm;
			AS_tp.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame the character covers deltaTime*2 of the remaining gap to x of this object and
		// y 25, which is about 3% at 60 fps, so the move slows as it gets close. tp_01 stops the
		// move once the teleport has fired.
		if(run_pers && !bd.lose && !tp_01) {
			Pers_Old.transform.position = Vector2.Lerp(Pers_Old.transform.position, new Vector2(gameObject.transform.position.x, 25f), Time.deltaTime*2f);
		}
	}
}
