/*
 * Start fills five text labels once from saved PlayerPrefs values: the potion count, and a
 * filled-over-total slot count for each of swords, shields, armor and materials.
 */
using UnityEngine;
using UnityEngine.UI;


public class Main_Center_UIBox : MonoBehaviour {

    public Text Potion_Text;
    public Text Sword_Text;
    public Text Shield_Text;
    public Text Armor_Text;
    public Text Materials_Text;

    /// <summary>
    /// Start runs once, so the labels show the values saved when the object starts and do not
    /// change if the saved values change later.
    /// </summary>
    void Start() {
        // potions
        var potions = PlayerPrefs.GetInt("KillTheBoss_Potion_Number");
        Potion_Text.text = potions.ToString();
        // items
        var totalSwords = PlayerPrefs.GetInt("slots_Sword") - PlayerPrefs.GetInt("emptySlots_Sword");
        var maxNumSwords = PlayerPrefs.GetInt("slots_Sword");
        Sword_Text.text = totalSwords.ToString() + "/" + maxNumSwords.ToString();
        // Shields, armor and materials use the same filled/total calculation, each with its own
        // key suffix.
        var totalShields = PlayerPrefs.GetInt("slots_Shield") - PlayerPrefs.GetInt("emptySlots_Shield");
        var maxNumShields = PlayerPrefs.GetInt("slots_Shield");
        Shield_Text.text = totalShields.ToString() + "/" + maxNumShields.ToString();
        var totalArmors = PlayerPrefs.GetInt("slots_Armor") - PlayerPrefs.GetInt("emptySlots_Armor");
        var maxNumArmors = PlayerPrefs.GetInt("slots_Armor");
        Armor_Text.text = totalArmors.ToString() + "/" + maxNumArmors.ToString();
        var totalMaterials = (PlayerPrefs.GetInt("slots_Materials") - PlayerPrefs.GetInt("emptySlots_Materials"));
        var maxNumMaterials = PlayerPrefs.GetInt("slots_Materials");
        Materials_Text.text = totalMaterials.ToString() + "/" + maxNumMaterials.ToString();
    }
}
