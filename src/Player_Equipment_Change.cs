/*
 * At scene start, reads the saved item names from PlayerPrefs, loads the matching sprites from
 * Resources and puts them on the body, sword, shield and armor renderers. The armor sprite also
 * goes on Player_Post's UI Image, and Profile_Panel.ItemSet_Bool picks the profile circle sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Equipment_Change : MonoBehaviour {

	public GameObject Player_Post;
	public GameObject Player_Body;
	public GameObject Player_Sword;
	public GameObject Player_Shield;
	public GameObject Player_Armor;

	public Image Profile_Circle_Image;

	/// <summary>
	/// Index 0 is used when ItemSet_Bool is false and index 1 when it is true, so this needs at
	/// least two entries.
	/// </summary>
	public Sprite[] Profile_Circle_Sprite= new Sprite[2];

	void Start(){
		Player_Body.GetComponent<SpriteRenderer>( ).sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/0_Body_Item/Body-"+PlayerPrefs.GetString("KillTheBoss_Armor_ItemName"));
		Player_Sword.GetComponent<SpriteRenderer>( ).sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/1_Sword_Item/Sword-"+PlayerPrefs.GetString("KillTheBoss_Sword_ItemName"));
		Player_Shield.GetComponent<SpriteRenderer>( ).sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/2_Shield_Item/Shield-"+PlayerPrefs.GetString("KillTheBoss_Shield_ItemName"));
		SpriteRenderer spriteRenderer_Armor = Player_Armor.GetComponent<SpriteRenderer>( );
		// Loaded once, then shared by the UI Image and the world SpriteRenderer.
		Sprite sprite_Armor = Resources.Load<Sprite>("Play_Resources/Item_Sprite/3_Armor_Item/Armor-"+PlayerPrefs.GetString("KillTheBoss_Armor_ItemName"));
		Player_Post.GetComponent<Image>( ).sprite = sprite_Armor;
		spriteRenderer_Armor.sprite = sprite_Armor;

		if (!Profile_Panel.ItemSet_Bool) {
			Profile_Circle_Image.sprite = Profile_Circle_Sprite [0];
		} else if (Profile_Panel.ItemSet_Bool) {
			Profile_Circle_Image.sprite = Profile_Circle_Sprite [1];

		}
	}
	
}
