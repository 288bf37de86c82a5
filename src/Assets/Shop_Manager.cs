/*
 * Runs a card-style shop screen with eight shop slots stocked with randomly rolled equipment,
 * materials or potions, two paid packs that deal three cards of which the player keeps one, and a
 * thirty-minute restock timer. DisplayedGoods rolls the stock, CreatLayOut_Shop lays it out,
 * SaveInventory serializes it into the content_Shop preference, and LoadLayOut_Shop rebuilds it on
 * the next visit. The restock time lives in the ResetItem_Time preference as whole seconds since a
 * fixed epoch. ResetTime_Check and ResetTime_Keyin compare that value with the UnbiasedTime clock
 * and drive a once-per-second countdown that calls Reset_Item when it runs out. Purchases check
 * inventory room in preferences, spend gold or diamonds through Profile_Panel and hand items to
 * Item_Create.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Shop_Manager : MonoBehaviour {

	/// <summary>
	/// The eight live shop slot objects, indexed by slot number 0 to 7. CreatLayOut_Shop destroys
	/// and replaces the whole list, and Current_Slot, SaveInventory and the purchase methods all
	/// index into it.
	/// </summary>
	public List<GameObject> allSlots_Base;//전체 슬롯
	/// <summary>
	/// The three card slots of the pack panel; Shuffle_Card, Enum_Package and Package_Card_Select
	/// index exactly 0, 1 and 2.
	/// </summary>
	public List<GameObject> PackSlots_Base;//패키지 슬롯

	public GameObject ShopSlot_Prefab;
    public GameObject Shop_Parent;

	/// <summary>
	/// Only element 0 is read, as the prefab for every Etc item both when rolling and when loading.
	/// </summary>
	public GameObject[] Etc_Item;

	public GameObject Select_Icon;
	public GameObject Buy_Button;

	public GameObject Item_Create_Prefab;
	/// <summary>
	/// Index into allSlots_Base of the slot the player picked; it is assigned outside this class
	/// and must be set before Select_Point or a purchase runs.
	/// </summary>
	public int Current_Slot;

	public GameObject Profile_Obj;

	public Text ToReset_Text;
	public Text ShopTime_Text;

	public GameObject Pack_Panel;
	public Text Low_Class_Pack;
	public Text High_Class_Pack;
	public Text Reset_Class_Pack;

	public GameObject Pack_Panel_Button;

	public Door_Script Door_Script;

	/// <summary>
	/// Indexed by Rep_Grade in DisplayedGoods, so grade codes 0 to 4 map to Common, Rare, Unique,
	/// Legendary and Etc in that order.
	/// </summary>
	private string[] Random_Grade = { "Common", "Rare", "Unique", "Legendary", "Etc" };
	/// <summary>
	/// Indexed by Type_Index in DisplayedGoods: 0 to 2 are equipment, 3 is Materials and 4 is Etc.
	/// </summary>
	private string[] Random_Type = { "Sword", "Shield", "Armor", "Materials", "Etc" };

	/// <summary>
	/// Snapshot of the unbiased clock, taken in Start and refreshed only by Reset_Pack and when the
	/// countdown ends; all reset-time arithmetic reads this snapshot rather than the live time.
	/// </summary>
	private System.DateTime Shop_unbiasedTimer;

	public GameObject Popup_Obj;
	public GameObject YesNo_Popup;
	public GameObject Notice_Popup;

	public Text YesNo_Text;
	public Text Notice_Text;
    
	//UI시간 관련
	private int Item_CoolTime_30;
	/// <summary>
	/// Minutes and seconds parts of the countdown, written into ShopTime_Text each tick.
	/// </summary>
	private int KTCTime_MM_Post;
	private int KTCTime_SS_Post;

	//사운드 부분
	private AudioSource AudioSound;
	public AudioClip Entire_Button_Sound;
	public AudioClip Reward_Card_Shuffle_Sound;
	public AudioClip Card_Get_Sound;
	public AudioClip Cardreset_Sound;

	void Awake(){
		// Applies the volume held in Intro_Script to the global AudioListener before any sound on
		// this screen plays.
		AudioListener.volume = Intro_Script.Static_Volume_Int;
	}

	void Start(){
		// Every handler plays its clip through this AudioSource, so it is fetched before any
		// button can be pressed.
		AudioSound = GetComponent<AudioSource>();

		// Taken before Init_Check at the end of Start, because ResetTime_Check and ResetTime_Keyin
		// compute elapsed time from this snapshot.
		Shop_unbiasedTimer = UnbiasedTime.Instance.Now();

		Door_Script.Door_Open_Method();

		// Localized fonts and texts for the static labels; the number passed to
		// Translation_Main_Etc selects which string is shown.
		ToReset_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Low_Class_Pack.font = Json_Translation_Script.Return_Font("Dimbo");
		High_Class_Pack.font = Json_Translation_Script.Return_Font("Dimbo");
		Reset_Class_Pack.font = Json_Translation_Script.Return_Font("Dimbo");

		ToReset_Text.text = Json_Translation_Script.Translation_Main_Etc(33);
		Low_Class_Pack.text = Json_Translation_Script.Translation_Main_Etc(24);
		High_Class_Pack.text = Json_Translation_Script.Translation_Main_Etc(25);
		Reset_Class_Pack.text = Json_Translation_Script.Translation_Main_Etc(26);

		Pack_Panel_Button.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");
		Pack_Panel_Button.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(30);

		Init_Check();
	}

	void Update(){
		// Escape, which Unity also reports for the Android back key, runs the closing door
		// transition toward the main scene.
		if (Input.GetKeyDown(KeyCode.Escape)){
			Door_Script.Door_Close_Method("KillTheBoss_Main");
		}
	}

	private void Init_Check(){
		string Init_ItemDB = string.Empty;

		// An empty saved string means no stock has been saved yet, or the last save had every slot
		// empty, so a fresh roll is made instead of a load.
		Init_ItemDB = PlayerPrefs.GetString("content_Shop");

		//인벤토리에 아무것도 없을때는 리로우...
		if (Init_ItemDB == string.Empty){
			// Reset_Item also starts the countdown itself, so ResetTime_Check is not needed on
			// this path.
			Reset_Item();
		}
		else if (Init_ItemDB != string.Empty){
			// Loading comes first so that, if ResetTime_Check finds the period expired, Reset_Item
			// replaces the loaded slots with a fresh roll.
			Load_Item(); //인벤토리 로드
            ResetTime_Check(); //리셋 시간 체크
        }
	}

	private void Reset_Item(){
        Select_Icon.SetActive(false);

        Buy_Button.SetActive(false);
        // Select_Point may have parented the buy button to a slot; moving it back to Shop_Parent
        // keeps it from being destroyed along with the old slots in CreatLayOut_Shop.
        Buy_Button.transform.SetParent(Shop_Parent.transform);

		// Passing true makes each new slot receive rolled Base_Pack goods and play the staggered
		// reveal animation.
		allSlots_Base = CreatLayOut_Shop(allSlots_Base, true); //호출
		// Saving at once means reopening the screen loads this roll rather than rolling again.
		SaveInventory();

		// Stops any running countdown before ResetTime_Keyin starts a new InvokeRepeating, so two
		// countdowns never tick at once.
		CancelInvoke("ShopTime_OnLine");

		ResetTime_Keyin();
	}

	private void Load_Item() {
		// Rebuilds the slots from content_Shop; the save that follows rewrites the same data from
		// the rebuilt slots.
		allSlots_Base = LoadLayOut_Shop(allSlots_Base); //호출
		SaveInventory();
	}

	public void LowClass_Purcahse_Popup() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		Popup_Obj.SetActive(true);
		YesNo_Popup.SetActive(true);

		YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		// The popup methods differ only in the prompt number and in which action gets bound to the
		// Yes button.
		YesNo_Text.text = Json_Translation_Script.Translation_Main_Etc(27);

		// Clearing the Yes button's listeners first leaves exactly one action bound. The same
		// popup serves the three pack confirmations and item purchases.
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(() => LowClass_Pack());
	}

	public void HighClass_Purcahse_Popup() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		Popup_Obj.SetActive(true);
		YesNo_Popup.SetActive(true);

		YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		YesNo_Text.text = Json_Translation_Script.Translation_Main_Etc(28);

		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(() => HighClass_Pack());
	}

	public void Reset_Purcahse_Popup() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		Popup_Obj.SetActive(true);
		YesNo_Popup.SetActive(true);

		YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		YesNo_Text.text = Json_Translation_Script.Translation_Main_Etc(29);

		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(() => Reset_Pack());
	}

	private void LowClass_Pack() {
		// The pack is refused unless sword, shield and armor storage each report at least one free
		// slot in preferences; otherwise notice 18 is shown.
		if (PlayerPrefs.GetInt("emptySlots_Sword") > 0 && PlayerPrefs.GetInt("emptySlots_Shield") > 0 && PlayerPrefs.GetInt("emptySlots_Armor") > 0) {
			Profile_Panel Profile_Manager = Profile_Obj.GetComponent<Profile_Panel>();

			int Temp_Balance = Profile_Manager.Entire_Gold_Return();
			// Fixed gold price; HighClass_Pack charges 65 diamonds instead.
			int Temp_Cost = 4750;

			if (Temp_Balance >= Temp_Cost) {
				AudioSound.PlayOneShot(Reward_Card_Shuffle_Sound);

				Profile_Manager.Entire_Gold_Minus(Temp_Cost);

				// Cards start invisible so the panel animation can reveal them; they are filled
				// below while hidden.
				PackSlots_Base[0].GetComponent<CanvasGroup>().alpha = 0;
				PackSlots_Base[1].GetComponent<CanvasGroup>().alpha = 0;
				PackSlots_Base[2].GetComponent<CanvasGroup>().alpha = 0;

				// The panel Animator is re-enabled for each purchase and turned off again by
				// Enum_Package once the deal is over.
				Pack_Panel.gameObject.GetComponent<Animator>().StartPlayback();
				Pack_Panel.gameObject.GetComponent<Animator>().enabled = true;
				Pack_Panel.SetActive(true);

				// With Gold_Pack, DisplayedGoods always yields materials: Pack_Value is 0, so a
				// grade roll of 1 to 100 never reaches the equipment branch and always falls
				// within Pack_Not_Value 100. Each call also disables that card's Animator.
				PackSlots_Base = DisplayedGoods(PackSlots_Base, 0, "Gold_Pack");
				PackSlots_Base = DisplayedGoods(PackSlots_Base, 1, "Gold_Pack");
				PackSlots_Base = DisplayedGoods(PackSlots_Base, 2, "Gold_Pack");

				StartCoroutine(Enum_Package());

			}
			else if (Temp_Balance < Temp_Cost){
				// Notice 31 is the text used for too little gold.
				Popup_Obj.SetActive(true);
                Notice_Popup.SetActive(true);

				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(31);
			}
		}
		else {
			Popup_Obj.SetActive(true);
			Notice_Popup.SetActive(true);

			Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(18);
		}
	}

	private void HighClass_Pack() {
		if (PlayerPrefs.GetInt("emptySlots_Sword") > 0 && PlayerPrefs.GetInt("emptySlots_Shield") > 0 && PlayerPrefs.GetInt("emptySlots_Armor") > 0) {
			Profile_Panel Profile_Manager = Profile_Obj.GetComponent<Profile_Panel>();

			int Temp_Balance = Profile_Manager.Entire_Dia_Return();
			int Temp_Cost = 65;

			if (Temp_Balance >= Temp_Cost) {
				AudioSound.PlayOneShot(Reward_Card_Shuffle_Sound);

				Profile_Manager.Entire_Dia_Minus(Temp_Cost);

				PackSlots_Base[0].GetComponent<CanvasGroup>().alpha = 0;
				PackSlots_Base[1].GetComponent<CanvasGroup>().alpha = 0;
				PackSlots_Base[2].GetComponent<CanvasGroup>().alpha = 0;

				Pack_Panel.gameObject.GetComponent<Animator>().StartPlayback();
				Pack_Panel.gameObject.GetComponent<Animator>().enabled = true;
				Pack_Panel.SetActive(true);

				// Dia_Pack rolls 1 to 100. Rolls 1 to 70 give equipment with grades up to
				// Legendary, and 71 to 100 give materials, so the Etc branch is never reached.
				PackSlots_Base = DisplayedGoods(PackSlots_Base, 0, "Dia_Pack");
				PackSlots_Base = DisplayedGoods(PackSlots_Base, 1, "Dia_Pack");
				PackSlots_Base = DisplayedGoods(PackSlots_Base, 2, "Dia_Pack");

				StartCoroutine(Enum_Package());

			}
			else if (Temp_Balance < Temp_Cost) {
				// Notice 32 is the text used for too few diamonds, as in Reset_Pack.
				Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);

				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(32);
			}
		}
		else{
			Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);

			Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(18);
		}
	}

	IEnumerator Enum_Package(){
		// The cards cannot be clicked until both waits end, about 4.4 seconds after the purchase.
		yield return new WaitForSeconds(3.0f);
        Shuffle_Card();

		yield return new WaitForSeconds(1.417f);
		Pack_Panel.gameObject.GetComponent<Animator>().enabled = false;

        // Listeners are added without clearing first. Package_Card_Select removes them from all
        // three cards after the first click, so only one card can be taken per pack.
        PackSlots_Base[0].GetComponent<Button>().onClick.AddListener(() => {Package_Card_Select(PackSlots_Base[0].gameObject);});
        PackSlots_Base[1].GetComponent<Button>().onClick.AddListener(() => {Package_Card_Select(PackSlots_Base[1].gameObject);});
        PackSlots_Base[2].GetComponent<Button>().onClick.AddListener(() => {Package_Card_Select(PackSlots_Base[2].gameObject);});
    }

	private void Shuffle_Card(){
		// Takes each card's item and value out, clears the three slots and puts them back in one
		// of the six possible orders.
		string[] Temp_Get_String = new string[3];
		Item[] Temp_Card = new Item[3];

		Temp_Get_String[0] = PackSlots_Base[0].GetComponent<Shop_Slot>().Slot_Value;
		Temp_Get_String[1] = PackSlots_Base[1].GetComponent<Shop_Slot>().Slot_Value;
		Temp_Get_String[2] = PackSlots_Base[2].GetComponent<Shop_Slot>().Slot_Value;

		Temp_Card[0] = PackSlots_Base[0].GetComponent<Shop_Slot>().CurrentItem;
		Temp_Card[1] = PackSlots_Base[1].GetComponent<Shop_Slot>().CurrentItem;
		Temp_Card[2] = PackSlots_Base[2].GetComponent<Shop_Slot>().CurrentItem;

		PackSlots_Base[0].GetComponent<Shop_Slot>().ClearSlot();
		PackSlots_Base[1].GetComponent<Shop_Slot>().ClearSlot();
		PackSlots_Base[2].GetComponent<Shop_Slot>().ClearSlot();

		// Integer Random.Range excludes its upper bound, so this gives 0 to 5, one value per
		// permutation. Case 0 keeps the order; case 3, for example, puts the cards from 1, 2 and 0
		// into slots 0, 1 and 2.
		int Temp_RandomNum = Random.Range(0, 6);

		//1
		if (Temp_RandomNum == 0) {
			// Item and slot value always move together, so a card never shows another card's
			// amount.
			PackSlots_Base[0].GetComponent<Shop_Slot>().AddItem(Temp_Card[0]);
			PackSlots_Base[0].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[0]);

			PackSlots_Base[1].GetComponent<Shop_Slot>().AddItem(Temp_Card[1]);
			PackSlots_Base[1].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[1]);

			PackSlots_Base[2].GetComponent<Shop_Slot>().AddItem(Temp_Card[2]);
			PackSlots_Base[2].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[2]);

		}
		else if (Temp_RandomNum == 1) {
			PackSlots_Base[0].GetComponent<Shop_Slot>().AddItem(Temp_Card[0]);
			PackSlots_Base[0].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[0]);

			PackSlots_Base[1].GetComponent<Shop_Slot>().AddItem(Temp_Card[2]);
			PackSlots_Base[1].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[2]);

			PackSlots_Base[2].GetComponent<Shop_Slot>().AddItem(Temp_Card[1]);
			PackSlots_Base[2].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[1]);
		}
		else if (Temp_RandomNum == 2) {
			PackSlots_Base[0].GetComponent<Shop_Slot>().AddItem(Temp_Card[1]);
			PackSlots_Base[0].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[1]);

			PackSlots_Base[1].GetComponent<Shop_Slot>().AddItem(Temp_Card[0]);
			PackSlots_Base[1].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[0]);

			PackSlots_Base[2].GetComponent<Shop_Slot>().AddItem(Temp_Card[2]);
			PackSlots_Base[2].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[2]);
		}
		else if (Temp_RandomNum == 3) {
			PackSlots_Base[0].GetComponent<Shop_Slot>().AddItem(Temp_Card[1]);
			PackSlots_Base[0].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[1]);

			PackSlots_Base[1].GetComponent<Shop_Slot>().AddItem(Temp_Card[2]);
			PackSlots_Base[1].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[2]);

			PackSlots_Base[2].GetComponent<Shop_Slot>().AddItem(Temp_Card[0]);
			PackSlots_Base[2].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[0]);
		}
		else if (Temp_RandomNum == 4) {
			PackSlots_Base[0].GetComponent<Shop_Slot>().AddItem(Temp_Card[2]);
			PackSlots_Base[0].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[2]);

			PackSlots_Base[1].GetComponent<Shop_Slot>().AddItem(Temp_Card[0]);
			PackSlots_Base[1].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[0]);

			PackSlots_Base[2].GetComponent<Shop_Slot>().AddItem(Temp_Card[1]);
			PackSlots_Base[2].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[1]);
		}
		else if (Temp_RandomNum == 5) {
			PackSlots_Base[0].GetComponent<Shop_Slot>().AddItem(Temp_Card[2]);
			PackSlots_Base[0].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[2]);

			PackSlots_Base[1].GetComponent<Shop_Slot>().AddItem(Temp_Card[1]);
			PackSlots_Base[1].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[1]);

			PackSlots_Base[2].GetComponent<Shop_Slot>().AddItem(Temp_Card[0]);
			PackSlots_Base[2].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Get_String[0]);
		}


	}

	private void Package_Card_Select(GameObject Temp_GameObj) {
		AudioSound.PlayOneShot(Card_Get_Sound);

		// The chosen card's Animator plays its pick animation, and Enum_Card_Select turns it off
		// after 0.667 seconds.
		Temp_GameObj.GetComponent<Animator>().enabled = true;

		// Removing every card's listeners makes the pick final; the next pack purchase adds new
		// ones in Enum_Package.
		PackSlots_Base[0].GetComponent<Button>().onClick.RemoveAllListeners();
		PackSlots_Base[1].GetComponent<Button>().onClick.RemoveAllListeners();
		PackSlots_Base[2].GetComponent<Button>().onClick.RemoveAllListeners();

		Shop_Slot Temp_Script = Temp_GameObj.GetComponent<Shop_Slot>();
		Item_Create Item_Create = Item_Create_Prefab.GetComponent<Item_Create>();

		// Equipment and materials go to the inventory named by that type's content_ key through
		// Item_PlaceEmpty, along with the card's value. Etc cards instead add their value straight
		// to the potion count preference.
		if (!Temp_Script.IsEmpty) {
			if (Temp_Script.CurrentItem.Type.ToString() == "Sword") {
				Item_Create.Item_PlaceEmpty("content_Sword", Temp_Script.CurrentItem.Name.ToString(), Temp_Script.CurrentItem.Type.ToString(), Temp_Script.CurrentItem.Grade.ToString(), Temp_Script.Slot_Value);
			}
			else if (Temp_Script.CurrentItem.Type.ToString() == "Shield") {
				Item_Create.Item_PlaceEmpty("content_Shield", Temp_Script.CurrentItem.Name.ToString(), Temp_Script.CurrentItem.Type.ToString(), Temp_Script.CurrentItem.Grade.ToString(), Temp_Script.Slot_Value);
			}
			else if (Temp_Script.CurrentItem.Type.ToString() == "Armor") {
				Item_Create.Item_PlaceEmpty("content_Armor", Temp_Script.CurrentItem.Name.ToString(), Temp_Script.CurrentItem.Type.ToString(), Temp_Script.CurrentItem.Grade.ToString(), Temp_Script.Slot_Value);
			}
			else if (Temp_Script.CurrentItem.Type.ToString() == "Materials") {
				Item_Create.Item_PlaceEmpty("content_Materials", Temp_Script.CurrentItem.Name.ToString(), Temp_Script.CurrentItem.Type.ToString(), Temp_Script.CurrentItem.Grade.ToString(), Temp_Script.Slot_Value);
			}
			else if (Temp_Script.CurrentItem.Type.ToString() == "Etc") {
				// Slot_Value holds the roll from DisplayedGoods as text, 1 up to the player level
				// for Etc, so it parses as a positive integer.
				PlayerPrefs.SetInt("KillTheBoss_Potion_Number", PlayerPrefs.GetInt("KillTheBoss_Potion_Number") + int.Parse(Temp_Script.Slot_Value));
			}
		}

		StartCoroutine(Enum_Card_Select(Temp_GameObj));
	}

	IEnumerator Enum_Card_Select(GameObject Temp_GameObj) {
		yield return new WaitForSeconds(0.667f);

		Temp_GameObj.GetComponent<Animator>().enabled = false;
		Temp_GameObj.GetComponent<Animator>().StartPlayback();

		// The close button appears only after the pick animation has had time to play.
		Pack_Panel_Button.SetActive(true);
	}

	public void Pack_Panel_off() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		// Hides the panel and its close button; the pack cards keep their contents until the next
		// purchase refills them.
		Pack_Panel.SetActive(false);
		Pack_Panel_Button.SetActive(false);
	}

	private void Reset_Pack() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		Profile_Panel Profile_Manager = Profile_Obj.GetComponent<Profile_Panel>();

		int Temp_Balance = Profile_Manager.Entire_Dia_Return();
		// Five diamonds buys an immediate restock and restarts the thirty-minute timer.
		int Temp_Cost = 5;

		if (Temp_Balance >= Temp_Cost) {
			Profile_Manager.Entire_Dia_Minus(Temp_Cost);
			Shop_unbiasedTimer = UnbiasedTime.Instance.Now();

			// Stores the current time as seconds since the fixed epoch: whole days × 86400 plus
			// hour × 3600, minute × 60 and second. For example, 1 day and 02:00:30 gives 86400 +
			// 7200 + 30 = 93630. Reset_Item then runs ResetTime_Keyin, which sees 0 seconds
			// elapsed and starts the countdown at 30:00.
			PlayerPrefs.SetInt("ResetItem_Time", ((Shop_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 86400)
													  + (int.Parse(Shop_unbiasedTimer.ToString("HH")) * 3600)
													  + (int.Parse(Shop_unbiasedTimer.ToString("mm")) * 60)
													  + (int.Parse(Shop_unbiasedTimer.ToString("ss"))));

			Reset_Item();
		}
		else if (Temp_Balance < Temp_Cost) {
			Popup_Obj.SetActive(true);
			Notice_Popup.SetActive(true);
	
			Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(32);
		}
	}

	public List<GameObject> LoadLayOut_Shop(List<GameObject> Temp_allSlots){ //아이템 로드
		// Builds eight empty slots first, with no roll and no reveal animation, then fills only
		// the slots named in the save.
		Temp_allSlots = CreatLayOut_Shop(Temp_allSlots, false);

		string Temp_allSlots_String = PlayerPrefs.GetString("content_Shop");
		// Each record ends with ';', so the last split element is empty and the loop stops one
		// short of Length. A record holds slot, item name, type, grade and value separated by '-',
		// such as slot 3, a name, Sword, Rare, 5.
		string[] Temp_Array = Temp_allSlots_String.Split(';');

		for (int i = 0; i < (Temp_Array.Length - 1); i++) {
			string[] Temp_Array_Holder = Temp_Array[i].Split('-');

			int Temp_Slot_Num = int.Parse(Temp_Array_Holder[0]);
			// Enum.Parse throws on a string that is not a member, so the saved text must be one
			// written by SaveInventory with the same enums.
			WeaponName Temp_Array_WeaponName = (WeaponName)System.Enum.Parse(typeof(WeaponName), Temp_Array_Holder[1]);
			WeaponType Temp_Array_WeaponType = (WeaponType)System.Enum.Parse(typeof(WeaponType), Temp_Array_Holder[2]);
			WeaponGrade Temp_Array_WeaponGrade = (WeaponGrade)System.Enum.Parse(typeof(WeaponGrade), Temp_Array_Holder[3]);
			string Temp_Array_Value = Temp_Array_Holder[4];

			GameObject Temp_Obj = null;

			// 해당 무기의 이름,종류,등급을 조합하여 경로를 지정해주고 인풋해준다

			if(Temp_Array_WeaponType == WeaponType.Sword){
				// The prefab path is the type folder plus Type-Name, so each saved WeaponName must
				// match a prefab file name under Resources.
				Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/1_Sword_Item/Sword-"+ Temp_Array_WeaponName.ToString())) as GameObject;
			}
			else if (Temp_Array_WeaponType == WeaponType.Shield) {
				Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/2_Shield_Item/Shield-" + Temp_Array_WeaponName.ToString())) as GameObject;
			}
			else if (Temp_Array_WeaponType == WeaponType.Armor) {
				Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/3_Armor_Item/Armor-" + Temp_Array_WeaponName.ToString())) as GameObject;
			}
			else if (Temp_Array_WeaponType == WeaponType.Materials) {
				Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/4_Materials_Item/Materials-" + Temp_Array_WeaponName.ToString())) as GameObject;
			}
			else if (Temp_Array_WeaponType == WeaponType.Etc) {
                // Etc items have no per-name prefab; every one is built from Etc_Item[0].
                Temp_Obj = Instantiate(Etc_Item[0]) as GameObject;
            }

			//인풋
			if (Temp_Array_WeaponGrade == WeaponGrade.Common) {
				Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Common;
			}
			else if (Temp_Array_WeaponGrade == WeaponGrade.Rare) {
                Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Rare;
			}
			else if (Temp_Array_WeaponGrade == WeaponGrade.Unique) {
                Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Unique;
			}
			else if (Temp_Array_WeaponGrade == WeaponGrade.Legendary) {
                Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Legendary;
			}

			// The item is given the saved value and the slot shows the same text, so both agree
			// after a load.
			Temp_allSlots[Temp_Slot_Num].GetComponent<Shop_Slot>().AddItem(Temp_Obj.GetComponent<Item>());
			Temp_allSlots[Temp_Slot_Num].GetComponent<Shop_Slot>().CurrentItem.Item_Value_Keyin(int.Parse(Temp_Array_Value));
			Temp_allSlots[Temp_Slot_Num].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_Array_Value);
			// The temporary instance is destroyed once its Item has been handed to the slot.
			Destroy(Temp_Obj);

		}

		return Temp_allSlots;
    }

	public List<GameObject> CreatLayOut_Shop(List<GameObject> Temp_allSlots, bool DisPlay_Bool)//아이템 만들어 담아주자.
    {
		if (Temp_allSlots != null) { //비어 있지 않다면
			foreach (GameObject Temp_Item in Temp_allSlots) {
				// Destroying each old slot object also destroys its children, which is why
				// Reset_Item moves the buy button out first.
				Destroy(Temp_Item); // 인벤토리에 있던 아이템을 삭제
			}
		}

		// The list is always replaced, so callers must keep the returned list rather than the
		// argument.
		Temp_allSlots = new List<GameObject>(); // 객체화 해준다, 혹은 새로고침

		// Column spacing is 200 and row spacing 290 in local units. Slot n sits in row n / 4 and
		// column n % 4, so slot 5 lands at (200, -290).
		int x = 200;
        int y = 290;

		int Base_Slot_Num = 0;

		// Two rows of four, numbered row by row from 0 to 7. Slot_Num matches the list index,
		// which SaveInventory and LoadLayOut_Shop both rely on.
		for (int tmp_48 = 0; tmp_48 < 2; tmp_48++) {
			for (int tmp_24 = 0; tmp_24 < 4; tmp_24++) {
				GameObject Temp_Slot = Instantiate(ShopSlot_Prefab); // 아이템 슬롯 스크립트를 가지고있는 인벤토리 슬롯 프리팹을 만든다
				Temp_Slot.name = "Shop_Slot";
				Temp_Slot.transform.SetParent(Shop_Parent.transform); // 만들어진 슬롯을 Shop_Parent 객체 안에 넣는다
				Temp_Slot.GetComponent<Shop_Slot>().Slot_Num = Base_Slot_Num;

				Temp_Slot.transform.GetComponent<RectTransform>().localScale = new Vector3(0.72f, 0.72f, 1.0f);
				// Each card gets a random whole-degree tilt from -15 to 14, since integer
				// Random.Range excludes 15.
				Temp_Slot.transform.GetComponent<RectTransform>().eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(-15, 15));

				RectTransform Temp_RectTransform = Temp_Slot.GetComponent<RectTransform>();
    	        Temp_RectTransform.localPosition = new Vector3(x * tmp_24, -y * tmp_48);

				Temp_allSlots.Add(Temp_Slot);

				//패키지 열린거 해줌
				if (DisPlay_Bool) {
					// The roll happens after Add so that index Base_Slot_Num exists in the list
					// DisplayedGoods writes to.
					Temp_allSlots = DisplayedGoods(Temp_allSlots, Base_Slot_Num, "Base_Pack");
					// The new card starts hidden and unclickable, showing Card_Sprite[0] with its
					// first two children off, until CardReset_Ani enables its Animator.
					Temp_allSlots[Base_Slot_Num].GetComponent<CanvasGroup>().alpha = 0.0f;
					Temp_allSlots[Base_Slot_Num].GetComponent<Button>().enabled = false;

					Temp_allSlots[Base_Slot_Num].GetComponent<Shop_Slot>().Card_Image.sprite = Temp_allSlots[Base_Slot_Num].GetComponent<Shop_Slot>().Card_Sprite[0];
					Temp_allSlots[Base_Slot_Num].GetComponent<Shop_Slot>().transform.GetChild(0).gameObject.SetActive(false);
                    Temp_allSlots[Base_Slot_Num].GetComponent<Shop_Slot>().transform.GetChild(1).gameObject.SetActive(false);

					StartCoroutine(CardReset_Ani(Temp_allSlots[Base_Slot_Num], Base_Slot_Num));
				}

				Base_Slot_Num++;
			}
		}

        return Temp_allSlots;
    }

	IEnumerator CardReset_Ani(GameObject Temp_Obj, int Temp_Int) {
		// Waits a separate random 0.2 to 2.2 seconds for each slot, so the cards animate in a
		// staggered order.
		yield return new WaitForSeconds((0.2f + Random.Range(0.0f, 2.0f)));

		Temp_Obj.GetComponent<Animator>().enabled = true;
		AudioSound.PlayOneShot(Cardreset_Sound);
	}

	public List<GameObject> DisplayedGoods(List<GameObject> Temp_allSlots, int Temp_Index, string Temp_Sting){

		// Pack_Value is the highest grade roll that yields equipment and Pack_Not_Value the
		// highest that yields materials; rolls above both give an Etc item. Base_Pack rolls 1 to
		// 110, which splits into 50 equipment, 50 materials and 10 Etc outcomes.
		int Pack_Value=0;
		int Pack_Not_Value=0;

		int[] Common_Per_Weight = new int[13];
		int[] Rare_Per_Weight = new int[4];

		int Card_Arr_Index = 0;

		int Player_Level = PlayerPrefs.GetInt("KillTheBoss_Player_Level");
		// Player_End_Level = level / 10 shifts the start of the equipment weight table up one
		// entry per ten levels. Because 5 + Player_End_Level must index within the 13 entries,
		// this holds for levels up to 79.
		int Player_End_Level = Player_Level / 10;

		int[] Temp_Weight = new int[4];

		// Material grade weights out of 100 from the level L: [0] = 100 - L, [1] = L - floor(L ×
		// 0.125) - 1, and [2] = [3] = floor(L × 0.125) + 1. For L = 20 these are 80, 17, 3 and 3.
		Temp_Weight[0] = 100 - Player_Level;

		int Temp_Num = Temp_Weight[0];
		Temp_Weight[1] = 100 - Temp_Num - ((int)(Player_Level * 0.125f) + 1);

		Temp_Num = Temp_Weight[0] + Temp_Weight[1];
		Temp_Weight[2] = 100 - Temp_Num;

		Temp_Weight[3] = 0 + Temp_Weight[2];

		if (Temp_Sting == "Base_Pack") {
			Pack_Value = 50;
			Pack_Not_Value = 50 + Pack_Value;

			// Cumulative thresholds out of 1000 for the equipment number bands. Entries before
			// index Player_End_Level and after 5 + Player_End_Level stay 0. At level 0 the
			// thresholds are 150, 550, 800, 950, 1000, 1000.
			Common_Per_Weight[0 + Player_End_Level] = 150;
			Common_Per_Weight[1 + Player_End_Level] = 400 + Common_Per_Weight[0 + Player_End_Level];
			Common_Per_Weight[2 + Player_End_Level] = 250 + Common_Per_Weight[1 + Player_End_Level];
			Common_Per_Weight[3 + Player_End_Level] = 150 + Common_Per_Weight[2 + Player_End_Level];
			Common_Per_Weight[4 + Player_End_Level] = 50 + Common_Per_Weight[3 + Player_End_Level];
			Common_Per_Weight[5 + Player_End_Level] = 0 + Common_Per_Weight[4 + Player_End_Level];

			// Cumulative material thresholds; with L = 20 they are 80, 97, 100 and 103.
			Rare_Per_Weight[0] = Temp_Weight[0];
			Rare_Per_Weight[1] = Temp_Weight[1] + Rare_Per_Weight[0];
			Rare_Per_Weight[2] = Temp_Weight[2] + Rare_Per_Weight[1];
			Rare_Per_Weight[3] = Temp_Weight[3] + Rare_Per_Weight[2];

			// Card_Arr_Index is the smallest material amount a card can roll: 1 here and for
			// Gold_Pack, 3 for Dia_Pack.
			Card_Arr_Index = 1;
		}

		else if (Temp_Sting == "Gold_Pack") {
			Pack_Value = 0;
			Pack_Not_Value = 100 + Pack_Value;

			Common_Per_Weight[0] = 0;
			Common_Per_Weight[1] = 0 + Common_Per_Weight[0];
			Common_Per_Weight[2] = 0 + Common_Per_Weight[1];
			Common_Per_Weight[3] = 0 + Common_Per_Weight[2];
			Common_Per_Weight[4] = 0 + Common_Per_Weight[3];
			Common_Per_Weight[5] = 0 + Common_Per_Weight[4];

			// Gold_Pack material thresholds are 90 and then 100, so rolls 0 to 90 give common
			// materials and 91 to 99 give rare ones.
			Rare_Per_Weight[0] = 90;
			Rare_Per_Weight[1] = 10 + Rare_Per_Weight[0];
			Rare_Per_Weight[2] = 0 + Rare_Per_Weight[1];
			Rare_Per_Weight[3] = 0 + Rare_Per_Weight[2];

			Card_Arr_Index = 1;

			// Pack cards have their Animator turned off while being rolled; Base_Pack leaves it
			// for CardReset_Ani to enable.
			Temp_allSlots[Temp_Index].GetComponent<Animator>().enabled = false;
		}
		else if (Temp_Sting == "Dia_Pack") {

			Pack_Value = 70;
			Pack_Not_Value = 30 + Pack_Value;

			// The Dia_Pack band weights 30, 160, 270, 385, 120 and 35 sum to 1000 and put more
			// weight on the later, higher-numbered bands than Base_Pack does.
			Common_Per_Weight[0 + Player_End_Level] = 30;
			Common_Per_Weight[1 + Player_End_Level] = 160 + Common_Per_Weight[0 + Player_End_Level];
			Common_Per_Weight[2 + Player_End_Level] = 270 + Common_Per_Weight[1 + Player_End_Level];
			Common_Per_Weight[3 + Player_End_Level] = 385 + Common_Per_Weight[2 + Player_End_Level];
			Common_Per_Weight[4 + Player_End_Level] = 120 + Common_Per_Weight[3 + Player_End_Level];
			Common_Per_Weight[5 + Player_End_Level] = 35 + Common_Per_Weight[4 + Player_End_Level];

			Rare_Per_Weight[0] = Temp_Weight[0];
			Rare_Per_Weight[1] = Temp_Weight[1] + Rare_Per_Weight[0];
			Rare_Per_Weight[2] = Temp_Weight[2] + Rare_Per_Weight[1];
			Rare_Per_Weight[3] = Temp_Weight[3] + Rare_Per_Weight[2];

			Card_Arr_Index = 3;
            Temp_allSlots[Temp_Index].GetComponent<Animator>().enabled = false;
		}

		//인덱스
		int Type_Index = 0;
		int Grade_Index = 0;
		int Number_Index = 0;

		int Rep_Grade = 0;

		//타입레이팅
		int Temp_Type_Rate = 0;
		int Temp_Grade_Rate = 0;
        //등급레이팅
		if (Temp_Sting == "Base_Pack") {
			// Integer Random.Range excludes its upper bound, so Base_Pack rolls 1 to 110 and the
			// other packs roll 1 to 100.
			Temp_Grade_Rate = Random.Range(1, 111);
		}
		else if (Temp_Sting == "Gold_Pack" || Temp_Sting == "Dia_Pack") {
			Temp_Grade_Rate = Random.Range(1, 101);
		}

		//발생될 아이템의 희귀도 판정
		if (Temp_Grade_Rate <= Pack_Value) {
            // Types 0 to 2 pick Sword, Shield or Armor with equal chance.
            Temp_Type_Rate = Random.Range(0, 3);
            Type_Index = Temp_Type_Rate;
            // Rolls 0 to 1000 inclusive and takes the first band whose cumulative threshold the
            // roll does not exceed; each band maps to a range of item numbers shared by all three
            // types.
            int temp_number_rate = Random.Range(0, 1001);

			//노멀
			if (0 <= temp_number_rate && temp_number_rate <= Common_Per_Weight[0]) {
				//노멀 0,1

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(1, 3);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(1, 3);
				}
                else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(1, 3);
				}
			}

			else if (Common_Per_Weight[0] < temp_number_rate && temp_number_rate <= Common_Per_Weight[1]) {
				//노멀 2,3

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(3, 9);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(3, 9);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(3, 9);
				}
            }

			else if (Common_Per_Weight[1] < temp_number_rate && temp_number_rate <= Common_Per_Weight[2]) {
				//노멀 4,5

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(9, 19);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(9, 19);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(9, 19);
				}
            }

			else if (Common_Per_Weight[2] < temp_number_rate && temp_number_rate <= Common_Per_Weight[3]) {
				//노멀 6,7

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(19, 27);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(19, 27);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(19, 27);
				}
			}

			else if (Common_Per_Weight[3] < temp_number_rate && temp_number_rate <= Common_Per_Weight[4]) {
				//노멀 8,9

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(27, 38);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(27, 38);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(27, 38);
				}
            }

			else if (Common_Per_Weight[4] < temp_number_rate && temp_number_rate <= Common_Per_Weight[5]) {
				//노멀 10,11

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(38, 46);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(38, 46);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(38, 46);
				}
            }

			else if (Common_Per_Weight[5] < temp_number_rate && temp_number_rate <= Common_Per_Weight[6]) {
				//노멀 12,13

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(46, 58);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(46, 58);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(46, 58);
				}
            }

			else if (Common_Per_Weight[6] < temp_number_rate && temp_number_rate <= Common_Per_Weight[7]) {
				//노멀 14,15

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(58, 69);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(58, 69);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(58, 69);
				}
			}

			else if (Common_Per_Weight[7] < temp_number_rate && temp_number_rate <= Common_Per_Weight[8]) {
				//노멀 16,17

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(69, 80);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(69, 80);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(69, 80);
				}
            }

			else if (Common_Per_Weight[8] < temp_number_rate && temp_number_rate <= Common_Per_Weight[9]) {
				//노멀 18,19

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(80, 91);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(80, 91);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(80, 91);
				}
            }

			else if (Common_Per_Weight[9] < temp_number_rate && temp_number_rate <= Common_Per_Weight[10]) {
				//노멀 20,21

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(91, 102);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(91, 102);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(91, 102);
				}
            }

			else if (Common_Per_Weight[10] < temp_number_rate && temp_number_rate <= Common_Per_Weight[11]) {
				//노멀 22,23

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(102, 110);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(102, 110);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(102, 110);
				}
            }

			else if (Common_Per_Weight[11] < temp_number_rate && temp_number_rate <= Common_Per_Weight[12]) {
				//노멀 24

				if (Temp_Type_Rate == 0) {
					Number_Index = Random.Range(110, 113);
				}
				else if (Temp_Type_Rate == 1) {
					Number_Index = Random.Range(110, 113);
				}
				else if (Temp_Type_Rate == 2) {
					Number_Index = Random.Range(110, 113);
				}
            }

			if (Temp_Sting == "Base_Pack") {
				Rep_Grade = 0;

				// Base_Pack equipment grade: rolls 0 to 85 (86 of 101 outcomes) are Common and 86
				// to 100 are Rare.
				Rep_Grade = Random.Range(0, 101);

				if (Rep_Grade <= 85) {
					Rep_Grade = 0;
				}
				else if (Rep_Grade <= 100/*레어*/) {
					Rep_Grade = 1;
				}
			}
			else if (Temp_Sting == "Gold_Pack") {
				// Gold_Pack never reaches this branch, since its Pack_Value is 0.
				Rep_Grade = 0;
			}
            else if (Temp_Sting == "Dia_Pack") {
				Rep_Grade = 0;
                // Dia_Pack equipment grade from 0 to 90 gives 51 outcomes Common, 20 Rare, 15
                // Unique and 5 Legendary.
                Rep_Grade = Random.Range(0, 91);

                if (Rep_Grade <= 50/*노멀*/) {
                    Rep_Grade = 0;
                }
				else if (Rep_Grade <= 70/*레어*/) {
					Rep_Grade = 1;
                }
                else if (Rep_Grade <= 85/*유니크*/) {
                    Rep_Grade = 2;
                }
                else {
                    Rep_Grade = 3;
                }
            }

		}
		else if (Temp_Grade_Rate <= Pack_Not_Value) {
			// Material item numbers follow the material grade: Common 1 to 12, Rare 13 to 20,
			// Unique 22 to 23.
			Type_Index = 3; //Materials

			// Rolls 0 to 99 against the cumulative Rare_Per_Weight. At L = 20 that gives 0 to 80
			// Common (81 chances), 81 to 97 Rare (17) and 98 to 99 Unique (2).
			int Temp_Get_Mat_Rate = Random.Range(0, 100);

			if (0 <= Temp_Get_Mat_Rate && Temp_Get_Mat_Rate <= Rare_Per_Weight[0]) {
				Number_Index = Random.Range(1, 13);
				Rep_Grade = 0;
			}
			else if (Rare_Per_Weight[0] < Temp_Get_Mat_Rate && Temp_Get_Mat_Rate <= Rare_Per_Weight[1]) {
				Number_Index = Random.Range(13, 21);
				Rep_Grade = 1;
			}
			else if (Rare_Per_Weight[1] < Temp_Get_Mat_Rate && Temp_Get_Mat_Rate <= Rare_Per_Weight[2]) {
				Number_Index = Random.Range(22, 24);
				Rep_Grade = 2;
			}
			else if (Rare_Per_Weight[2] < Temp_Get_Mat_Rate && Temp_Get_Mat_Rate <= Rare_Per_Weight[3]) {
				Number_Index = Random.Range(22, 24);
				Rep_Grade = 2;
			}

		}
		else if (Temp_Grade_Rate <= 110) {
			// Only Base_Pack rolls 101 to 110 reach this branch; Etc items come from Etc_Item[0]
			// rather than a numbered prefab.
			Type_Index = 4; //Etc
			Number_Index = 0;

			Rep_Grade = 4;
		}

		//아이템 만들어 담아주자.
		GameObject Temp_Obj = null;

		// The prefab is loaded by number as Type-No_N from the type's folder under Resources, so
		// every number a band can produce needs a matching prefab file.
		if ("Sword" == Random_Type[Type_Index]) {
			Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/1_Sword_Item/Sword-No_" + Number_Index.ToString())) as GameObject;
		}
		else if ("Shield" == Random_Type[Type_Index]) {
			Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/2_Shield_Item/Shield-No_" + Number_Index.ToString())) as GameObject;
		}
		else if ("Armor" == Random_Type[Type_Index]) {
			Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/3_Armor_Item/Armor-No_" + Number_Index.ToString())) as GameObject;
		}
		else if ("Materials" == Random_Type[Type_Index]) {
			Temp_Obj = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/4_Materials_Item/Materials-No_" + Number_Index.ToString())) as GameObject;
		}
        else if ("Etc" == Random_Type[Type_Index]) {
			Temp_Obj = Instantiate(Etc_Item[0]) as GameObject;
		}

		//등급 대입
		if (Random_Grade[Rep_Grade] == "Common") {
			Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Common;
		}
		else if (Random_Grade[Rep_Grade] == "Rare") {
			Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Rare;
		}
		else if (Random_Grade[Rep_Grade] == "Unique") {
			Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Unique;
		}
		else if (Random_Grade[Rep_Grade] == "Legendary") {
			Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Legendary;
		}
		else if (Random_Grade[Rep_Grade] == "Etc") {
            Temp_Obj.GetComponent<Item>().Grade = WeaponGrade.Etc;
        }

        // AddItem comes before the value is set because the value rules below read the slot's
        // CurrentItem.
        Temp_allSlots[Temp_Index].GetComponent<Shop_Slot>().AddItem(Temp_Obj.GetComponent<Item>());
		
		int Temp_End_Value = 0;

		if (Random_Type[Type_Index] == "Sword" || Random_Type[Type_Index] == "Shield" || Random_Type[Type_Index] == "Armor") {
			// The equipment value is drawn from 0 up to Reinforce_MaxVal inclusive.
			Temp_End_Value = Random.Range(0, (Temp_allSlots[Temp_Index].GetComponent<Shop_Slot>().CurrentItem.Reinforce_MaxVal + 1));
		}
		else if (Random_Type[Type_Index] == "Materials") {
			// The material amount is 10 × player level divided by the item's Grade_Worth for its
			// grade, raised to at least 1, then drawn from Card_Arr_Index up to that result. For
			// level 20 and a worth of 50 that is 200 / 50 = 4, so 1 to 4 in Base_Pack and 3 to 4
			// in Dia_Pack.
			Temp_allSlots[Temp_Index].GetComponent<Shop_Slot>().CurrentItem.Item_Value_Keyin(0);
			int Temp_Result = ((10 * PlayerPrefs.GetInt("KillTheBoss_Player_Level")) / (Temp_allSlots[Temp_Index].GetComponent<Shop_Slot>().CurrentItem.Grade_Worth[Rep_Grade]));

			if (Temp_Result <= 0) {
				Temp_Result = 1;
			}

			Temp_End_Value = Random.Range(Card_Arr_Index, Temp_Result + 1);
		}
		else if (Random_Type[Type_Index] == "Etc") {
			// The Etc amount is 1 up to the player level, and the check below keeps it at least 1.
			Temp_End_Value = Random.Range(1, (PlayerPrefs.GetInt("KillTheBoss_Player_Level") + 1));

			if (Temp_End_Value <= 0) {
				Temp_End_Value = 1;
			}

		}

		// The item and the slot text get the same value; SaveInventory writes Slot_Value.
		Temp_allSlots[Temp_Index].GetComponent<Shop_Slot>().CurrentItem.Item_Value_Keyin(Temp_End_Value);
		Temp_allSlots[Temp_Index].GetComponent<Shop_Slot>().Slot_Value_Keyin(Temp_End_Value.ToString());

		// The rolled instance is removed after its Item has been placed in the slot.
		Destroy(Temp_Obj);

		return Temp_allSlots;
    }

	public void SaveInventory(){ //저장
		// Writes one i-Name-Type-Grade-Value; record per non-empty slot, in list order. Empty
		// slots are left out and load back empty, and a shop with every slot empty saves an empty
		// string, which makes Init_Check roll new stock.
		string Temp_Save_String = string.Empty;

		for (int i = 0; i < allSlots_Base.Count; i++){

			Shop_Slot Temp_Shop_Slot = allSlots_Base[i].GetComponent<Shop_Slot>();

			if (!Temp_Shop_Slot.IsEmpty){
				Temp_Save_String += i + "-" + Temp_Shop_Slot.CurrentItem.Name.ToString()
										   + "-" + Temp_Shop_Slot.CurrentItem.Type.ToString()
										   + "-" + Temp_Shop_Slot.CurrentItem.Grade.ToString()
										   + "-" + Temp_Shop_Slot.Slot_Value + ";";
			}
		}

		PlayerPrefs.SetString("content_Shop", Temp_Save_String);
	}

	//아이템 구입 하기
	public void Select_Point(){
		// Parenting the buy button to the selected slot makes it move and tilt with that card;
		// Reset_Item and ItemPurchase_Action move it back to Shop_Parent.
		Select_Icon.SetActive(true);
		Buy_Button.SetActive(true);

		Buy_Button.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Fonth");
		Buy_Button.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(34);

		Buy_Button.transform.SetParent(allSlots_Base[Current_Slot].transform);

		RectTransform Temp_Slot = allSlots_Base[Current_Slot].GetComponent<RectTransform>();
		RectTransform Temp_SelIcon = Select_Icon.GetComponent<RectTransform>();
		RectTransform Temp_BuyBtn = Buy_Button.GetComponent<RectTransform>();

		// The selection icon copies the chosen slot's local position and tilt.
		Temp_SelIcon.localPosition = Temp_Slot.localPosition;
		Temp_SelIcon.localRotation = Temp_Slot.localRotation;

		// The button sits 80 units below the card; 0.7638888 under a slot scaled 0.72 gives an
		// effective scale of about 0.55.
		Temp_BuyBtn.localPosition = new Vector3(0.0f, -80.0f, 0.0f);
		Temp_BuyBtn.localScale = new Vector3(0.7638888f, 0.7638888f, 1.0f);
	}

	public void ItemPurchase_SlotCheck() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		// Equipment needs a free slot in its own inventory, with notices 19, 20 and 21 otherwise;
		// materials and Etc go straight to confirmation.
		Shop_Slot Shop_Slot = allSlots_Base[Current_Slot].GetComponent<Shop_Slot>();

		if (Shop_Slot.CurrentItem.Type == WeaponType.Sword) {
			if (PlayerPrefs.GetInt("emptySlots_Sword") > 0) {
                ItemPurcahse_YesNoPopup();
			}
			else if (PlayerPrefs.GetInt("emptySlots_Sword") <= 0) {
				Popup_Obj.SetActive(true);
                Notice_Popup.SetActive(true);

				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(19);
			}
		}
		else if (Shop_Slot.CurrentItem.Type == WeaponType.Shield) {
			if (PlayerPrefs.GetInt("emptySlots_Shield") > 0) {
				ItemPurcahse_YesNoPopup();
			}
			else if (PlayerPrefs.GetInt("emptySlots_Shield") <= 0) {
    			Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);

				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(20);
			}
		}
		else if (Shop_Slot.CurrentItem.Type == WeaponType.Armor) {
			if (PlayerPrefs.GetInt("emptySlots_Armor") > 0) {
				ItemPurcahse_YesNoPopup();
			}
			else if (PlayerPrefs.GetInt("emptySlots_Armor") <= 0) {
				Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);

				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(21);
			}
		}
		else if (Shop_Slot.CurrentItem.Type == WeaponType.Materials) {
			ItemPurcahse_YesNoPopup();
        }
		else if (Shop_Slot.CurrentItem.Type == WeaponType.Etc) {
			ItemPurcahse_YesNoPopup();
		}
	}

	private void ItemPurcahse_YesNoPopup() {
		Popup_Obj.SetActive(true);
        YesNo_Popup.SetActive(true);

		YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		YesNo_Text.text = Json_Translation_Script.Translation_Main_Etc(23);

		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		// As with the packs, the Yes button is rebound so that it runs only ItemPurchase_Action.
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(() => ItemPurchase_Action());
	}

	private void ItemPurchase_Action() {
		Profile_Panel Profile_Manager = Profile_Obj.GetComponent<Profile_Panel>();

		int Temp_Balance = Profile_Manager.Entire_Gold_Return();
		int Temp_Cost = 0;

		Shop_Slot Shop_Slot = allSlots_Base[Current_Slot].GetComponent<Shop_Slot>();

		// The price is read back from the slot's cost label text, so that label must hold a plain
		// integer.
		Temp_Cost = int.Parse(Shop_Slot.Buy_Cost_Text.text.ToString());

		if (Temp_Balance >= Temp_Cost ) {
			// The buy button is returned to Shop_Parent before the slot is marked sold out, so it
			// is not left sitting on that card.
			Select_Icon.SetActive(false);

			Buy_Button.SetActive(false);
			Buy_Button.transform.SetParent(Shop_Parent.transform);

			Item_Create Item_Create = Item_Create_Prefab.GetComponent<Item_Create>();

			if (!Shop_Slot.IsEmpty) {
				if (Shop_Slot.CurrentItem.Type.ToString() == "Sword") {
					Item_Create.Item_PlaceEmpty("content_Sword", Shop_Slot.CurrentItem.Name.ToString(), Shop_Slot.CurrentItem.Type.ToString(), Shop_Slot.CurrentItem.Grade.ToString(), Shop_Slot.Slot_Value);
				}
				else if (Shop_Slot.CurrentItem.Type.ToString() == "Shield") {
					Item_Create.Item_PlaceEmpty("content_Shield", Shop_Slot.CurrentItem.Name.ToString(), Shop_Slot.CurrentItem.Type.ToString(), Shop_Slot.CurrentItem.Grade.ToString(), Shop_Slot.Slot_Value);
				}
				else if (Shop_Slot.CurrentItem.Type.ToString() == "Armor") {
                    Item_Create.Item_PlaceEmpty("content_Armor", Shop_Slot.CurrentItem.Name.ToString(), Shop_Slot.CurrentItem.Type.ToString(), Shop_Slot.CurrentItem.Grade.ToString(), Shop_Slot.Slot_Value);
				}
				else if (Shop_Slot.CurrentItem.Type.ToString() == "Materials") {
					Item_Create.Item_PlaceEmpty("content_Materials", Shop_Slot.CurrentItem.Name.ToString(), Shop_Slot.CurrentItem.Type.ToString(), Shop_Slot.CurrentItem.Grade.ToString(), Shop_Slot.Slot_Value);
				}
                else if (Shop_Slot.CurrentItem.Type.ToString() == "Etc") {
					PlayerPrefs.SetInt("KillTheBoss_Potion_Number", (PlayerPrefs.GetInt("KillTheBoss_Potion_Number") + int.Parse(Shop_Slot.Slot_Value)));
				}
            }

			allSlots_Base[Current_Slot].GetComponent<Shop_Slot>().SoldOut_Item();

			// Gold is deducted after the item is granted, and the two counters after it record one
			// more gold purchase.
			Profile_Manager.Entire_Gold_Minus(Temp_Cost);

			//Static Var.
			PlayerPrefs.SetInt("KillTheBoss_Living_1", (PlayerPrefs.GetInt("KillTheBoss_Living_1") + 1)); // 누적 골드 업
			PlayerPrefs.SetInt("KillTheBoss_GOLDBUYNum", (PlayerPrefs.GetInt("KillTheBoss_GOLDBUYNum") + 1)); //누적 골드주문 구입 업
		}
		else if (Temp_Balance < Temp_Cost) {
			Popup_Obj.SetActive(true);
			Notice_Popup.SetActive(true);
		
			Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(31);
		}
	}

	private void ResetTime_Check() {
		// Compares the Start snapshot, in the same seconds-since-epoch form, with the stored reset
		// time. A missing key reads as 0, which makes the elapsed time large and forces a restock.
		int Init_Serv_Time = PlayerPrefs.GetInt("ResetItem_Time");
		int Sys_Time_Min = int.Parse(Shop_unbiasedTimer.ToString("mm"));
		int Sys_Time_Sec = int.Parse(Shop_unbiasedTimer.ToString("ss"));

		int Sys_Time_Day = (Shop_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days;
        int Sys_Time_Hour = int.Parse(Shop_unbiasedTimer.ToString("HH"));

        int Sys_Time = (Sys_Time_Day * 24 * 60 * 60) + (Sys_Time_Hour * 60 * 60) + (Sys_Time_Min * 60) + Sys_Time_Sec;
		int Sys_Dis_Server_Time = Sys_Time - Init_Serv_Time;

		//30분이 지났을때 분으로 나눠야 하니까
		if (Sys_Dis_Server_Time >= 30*60) {
			// More than one period has passed, so the stored time becomes now minus the part of
			// the current period already used, keeping restocks on a 30-minute grid. For 4000
			// seconds elapsed, 4000 % 1800 = 400, so the stored time is now - 400 and the next
			// countdown runs 1400 seconds. temp_cal_60 * 60 + temp_cal_60_60 rebuilds those same
			// 400 seconds.
			int temp_sec_90 = Sys_Dis_Server_Time % (30*60);
			int temp_cal_60 = temp_sec_90 / 60;
			int temp_cal_60_60 = temp_sec_90 % 60;

			PlayerPrefs.SetInt("ResetItem_Time", ((Shop_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 86400)
												   + (int.Parse(Shop_unbiasedTimer.ToString("HH")) * 3600)
												   + (int.Parse(Shop_unbiasedTimer.ToString("mm")) * 60)
												   + (int.Parse(Shop_unbiasedTimer.ToString("ss")))
												   - ((temp_cal_60 * 60) + temp_cal_60_60));

			// Sys_Dis_Server_Time still holds the old elapsed value afterwards, so neither check
			// below runs on this path.
			Reset_Item();
		}

		//시스템 시간이 서버 시간보다 지금시간이 훨씬 작을때
		if (Sys_Dis_Server_Time <= 0) {
            PlayerPrefs.SetInt("ResetItem_Time", ((Shop_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 86400)
                                                   + (int.Parse(Shop_unbiasedTimer.ToString("HH")) * 3600)
                                                   + (int.Parse(Shop_unbiasedTimer.ToString("mm")) * 60)
                                                   + (int.Parse(Shop_unbiasedTimer.ToString("ss"))));

			Reset_Item();
		}

		else if (Sys_Dis_Server_Time < 30 * 60 && Sys_Dis_Server_Time > 0) { //30분 사이라면 리셋타임 키인
            // Within the period the loaded stock is kept and only the countdown is started.
            ResetTime_Keyin();
		}
	}

	private void ResetTime_Keyin() {
		int Init_Serv_Time = PlayerPrefs.GetInt("ResetItem_Time");
        int Sys_Time_Min = int.Parse(Shop_unbiasedTimer.ToString("mm"));
        int Sys_Time_Sec = int.Parse(Shop_unbiasedTimer.ToString("ss"));

        int Sys_Time_Day = (Shop_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days;
        int Sys_Time_Hour = int.Parse(Shop_unbiasedTimer.ToString("HH"));

        int Sys_Time = (Sys_Time_Day * 24 * 60 * 60) + (Sys_Time_Hour * 60 * 60) + (Sys_Time_Min * 60) + Sys_Time_Sec;
        int Sys_Dis_Server_Time = Sys_Time - Init_Serv_Time;

	    //30분이 지났을때 분으로 나눠야 하니까
		int temp_cal_3600 = Sys_Dis_Server_Time % (30 * 60);

		Item_CoolTime_30 = (30 * 60) - temp_cal_3600;
		// Ticks every second, starting immediately. Reset_Item cancels any earlier tick before
		// calling here, and the direct call from ResetTime_Check happens only during Start.
		InvokeRepeating("ShopTime_OnLine", 0.0f, 1.0f);
	}

	private void ShopTime_OnLine() { // 매 1초마다 실행 되며 Item_CoolTime_30에서 1씩 감소된다.
		// The display values are taken before the decrement, so a countdown set to 1100 shows
		// 18:20 on its first tick.
		KTCTime_MM_Post = Item_CoolTime_30 / 60; //몫
		KTCTime_SS_Post = Item_CoolTime_30 % 60; //나머지

		Item_CoolTime_30--; // 1초 감소

		ShopTime_Text.text = "" + (KTCTime_MM_Post.ToString("00")) + ":" + (KTCTime_SS_Post.ToString("00"));

		// When the remainder was 1, the tick shows 00:01, drops to 0 and restocks, so 00:00 is
		// never displayed. The clock snapshot is refreshed first so that the stored time and the
		// new countdown both start from now.
		if (Item_CoolTime_30 <= 0) { // Item_CoolTime_30이 0 이하가 된 순간
			Shop_unbiasedTimer = UnbiasedTime.Instance.Now();
			PlayerPrefs.SetInt("ResetItem_Time", ((Shop_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 86400)
												   + (int.Parse(Shop_unbiasedTimer.ToString("HH")) * 3600)
												   + (int.Parse(Shop_unbiasedTimer.ToString("mm")) * 60)
												   + (int.Parse(Shop_unbiasedTimer.ToString("ss"))));
			
			// Reset_Item cancels this InvokeRepeating and starts a new one at 30:00.
			Reset_Item();
		}
	}

	void OnApplicationPause() {
	}

}
