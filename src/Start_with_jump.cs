/*
 * Shows a one-line message in Info_txt when the object starts, picked by the language index
 * bd.lang. A coroutine started from Start clears the message after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Start_with_jump : MonoBehaviour {

	
	[SerializeField] private BD bd;
	[SerializeField] private Text Info_txt;

	void Start () {
		StartCoroutine(Podsk_Jump());
	}

	/// <summary>
	/// If bd.lang is outside 0–9, no branch runs, so the text keeps its earlier value and is still
	/// cleared after the wait.
	/// </summary>
	IEnumerator Podsk_Jump() {
		if(bd.lang == 0) {
			Info_txt.text = "I can jump!";
		}
		else if(bd.lang == 1) {
			Info_txt.text = "Я могу прыгать!";
		}
		else if(bd.lang == 2) {
			Info_txt.text = "Puedo saltar!";
		}
		else if(bd.lang == 3) {
			Info_txt.text = "ジャンプできます！";
		}
		else if(bd.lang == 4) {
			Info_txt.text = "我可以跳！";
		}
		else if(bd.lang == 5) {
			Info_txt.text = "मैं कूद सकता हूं!";
		}
		else if(bd.lang == 6) {
			Info_txt.text = "يمكنني القفز!";
		}
		else if(bd.lang == 7) {
			Info_txt.text = "আমি লাফাতে পারি!";
		}
		else if(bd.lang == 8) {
			Info_txt.text = "Eu posso pular!";
		}
		else if(bd.lang == 9) {
			Info_txt.text = "Je peux sauter!";
		}

		yield return new WaitForSeconds(3f);

		Info_txt.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
