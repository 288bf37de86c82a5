/*
 * Controls the daily popup on the main scene. For Korean devices, Start swaps in the first image
 * and button sprites, and the link button opens the community page only for them. Closing plays an
 * exit animation, then stores "Close" under Daily_Popup, clears Main_Popup_Bool, gives home key
 * control back and hides the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Main_Popup : MonoBehaviour
{
    public Image Popup_Image;
    public Sprite[] Popup_Sprite = new Sprite[2];
    public Image Button_Image;
    public Sprite[] Button_Sprite = new Sprite[2];

    public static bool Main_Popup_Bool;
    // Start is called before the first frame update
    void Start()
    {
        if(Json_Translation_Script.Device_Language == "Korean")
        {
            Popup_Image.sprite = Popup_Sprite[0];
            Button_Image.sprite = Button_Sprite[0];
        }
    }

    public void Main_Popup_Url()
    {
        if (Json_Translation_Script.Device_Language == "Korean")
        {
            Application.OpenURL("http://cafe.example/KillTheBoss");
        }
    }
    
    public void Main_Popup_off()
    {
        StartCoroutine(Ienum_Main_Popup());
    }
    private IEnumerator Ienum_Main_Popup()
    {
        gameObject.GetComponent<Animator>().Play("Main_Popup_off");

        // The wait lets the close animation play before the object is disabled.
        yield return new WaitForSeconds(0.25f);

        PlayerPrefs.SetString("Daily_Popup", "Close");
        Main_Popup_Bool = false;
        Profile_Panel.HomeKey_Controll = true;
        gameObject.SetActive(false);
    }
}
