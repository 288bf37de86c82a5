/*
 * Button handlers that leave the main scene through Door_Script's close transition, each naming
 * its target scene. Five of them first save the scroll x under Main_Coordinate_X so
 * Main_Manager.Start can restore it. The first four also advance the shared tutorial counter, but
 * only when it is at their own step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_Scene_Button : MonoBehaviour
{
    public GameObject Main_Scroll_Coordinate;
    public Door_Script Door_Script;

    public AudioClip Entire_Button_Sound;

    public void Move_Inventory()
    {
        // The counter steps run 1 to 4 across Inventory, Characteristic, ItemStore and CashStore.
        // Each handler moves it only from its own value, so visiting out of order leaves it
        // unchanged.
        if (PlayerPrefs.GetInt("KillTheBoss_Etc_1") == 1)
        {
            PlayerPrefs.SetInt("KillTheBoss_Etc_1", PlayerPrefs.GetInt("KillTheBoss_Etc_1") + 1);
        }

        PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
        Door_Script.Door_Close_Method("KillTheBoss_Inventory");
    }

    public void Move_Characteristic()
    {
        if (PlayerPrefs.GetInt("KillTheBoss_Etc_1") == 2)
        {
            PlayerPrefs.SetInt("KillTheBoss_Etc_1", PlayerPrefs.GetInt("KillTheBoss_Etc_1") + 1);
        }

        PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
        Door_Script.Door_Close_Method("KillTheBoss_Characteristic");
    }

    public void Move_ItemStore()
    {
        if (PlayerPrefs.GetInt("KillTheBoss_Etc_1") == 3)
        {
            PlayerPrefs.SetInt("KillTheBoss_Etc_1", PlayerPrefs.GetInt("KillTheBoss_Etc_1") + 1);
        }

        PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
        Door_Script.Door_Close_Method("KillTheBoss_ItemStore");
    }
    public void Move_CashStore()
    {
        if (PlayerPrefs.GetInt("KillTheBoss_Etc_1") == 4)
        {
            PlayerPrefs.SetInt("KillTheBoss_Etc_1", PlayerPrefs.GetInt("KillTheBoss_Etc_1") + 1);
        }

        PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
        Door_Script.Door_Close_Method("KillTheBoss_CashStore");
    }
    public void Move_Achievment()
    {
        PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
        Door_Script.Door_Close_Method("KillTheBoss_Achievment");
    }
    /// <summary>
    /// Encyclopedia and Main leave without saving the scroll x, so the next main visit uses the
    /// last value stored.
    /// </summary>
    public void Move_Encyclopedia()
    {
        Door_Script.Door_Close_Method("KillTheBoss_Encyclopedia");
    }
    public void Move_Main()
    {
        Door_Script.Door_Close_Method("KillTheBoss_Main");
    }
}
