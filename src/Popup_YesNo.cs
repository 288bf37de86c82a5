/*
 * Sets a popup button's font and, based on its Comment value, its translated label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Popup_YesNo : MonoBehaviour
{
	public string Comment;
	public Text PopupButton_Text;

	void Start()
	{
		PopupButton_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
		// Any Comment other than Yes, No or Ok leaves the label text as set in the scene; only the
		// font changes.
		if (Comment == "Yes")
			PopupButton_Text.text = Json_Translation_Script.Translation_Main_Etc (7);
		else if (Comment == "No")
			PopupButton_Text.text = Json_Translation_Script.Translation_Main_Etc (8);
		else if (Comment == "Ok")
			PopupButton_Text.text = Json_Translation_Script.Translation_Main_Etc (9);	
	}

}
