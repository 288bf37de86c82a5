/*
 * Hides the popup panel and both the purchase and notice popups in one call.
 */
using UnityEngine;

public class Popup_Script : MonoBehaviour
{
	public GameObject Popup_Panel;
	public GameObject Purchase_Popup;
	public GameObject Notice_Popup;
	
	public void Popup_panel_off()
	{
		Popup_Panel.SetActive(false);
		Purchase_Popup.SetActive(false);
		Notice_Popup.SetActive(false);
	}
}
