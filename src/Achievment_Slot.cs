/*
 * Holds one achievement slot's UI references and drains its gauge image from full;
 * Gauge_Init_Action starts the drain and Gauge_Exit_Action stops it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Numerics;

public class Achievment_Slot : MonoBehaviour {

	public Image Achiev_Mark;
	public Text Achiev_Title;
	public GameObject Achiev_Daily;
	public Text Daily_Text;
	public Button Receive_Btn;
	public Text Gauge_Title;
	public Image Gauge_Image;
	public Text Gauge_Text;
	public Image Reward_Image;
	public Text Reward_Text;
	public Image[] Achiev_Trophy = new Image[5];

	float Gauge_Controll_Value;

	public void Gauge_Init_Action () {
		Gauge_Controll_Value = 1;
		// Runs every 0.01 s, so about 100 calls take the fill from 1 down to 0.
		InvokeRepeating ("Gauge_Init_Invoke", 0f, 0.01f);
	}

	void Gauge_Init_Invoke () {
		Gauge_Image.fillAmount = Gauge_Controll_Value;
		// Decremented after the assignment, so the first call shows a full gauge.
		Gauge_Controll_Value -= 0.01f;
	}

	public void Gauge_Exit_Action () {
		CancelInvoke ("Gauge_Init_Invoke");
	}
}
