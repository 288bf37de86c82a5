/*
 * Loads the game's translated text tables and fonts once at startup and serves them to the rest of
 * the game through static lookups. Start loads fourteen text categories from the fixed English
 * folder, then loads the same fourteen again from a folder named by Device_Language. It parses
 * each file with JsonFx_Script.Read into a static dictionary, loads four fonts, and finally hands
 * control to Logo_Script on the same GameObject. Each Translation_ method picks the English or the
 * multilingual dictionary of its category by testing whether Device_Language equals "English",
 * takes the string array stored under the language key, and returns one element by index.
 * Return_Font and Direct_Font map short names to the loaded fonts. All lookups depend on Start
 * having finished with Device_Language already set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using JsonFx;
using JsonFx.Json;

/// <summary>
/// A MonoBehaviour only so that Unity calls Start; every table, font and lookup is static, so
/// callers reach them through the class name without a reference to this component.
/// </summary>
public class Json_Translation_Script : MonoBehaviour {

	/// <summary>
	/// English tables start as empty dictionaries and are replaced wholesale in Start; a lookup
	/// before then throws KeyNotFoundException because the key is absent.
	/// </summary>
	public static Dictionary<string,object> English_Json_Dictionary_Main_Etc = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Loading = new Dictionary<string,object>();

	public static Dictionary<string,object> English_Json_Dictionary_Inven_Base = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Inven_Sword = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Inven_Shield = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Inven_Armor = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Inven_Materials = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Inven_SetName = new Dictionary<string,object>();

	public static Dictionary<string,object> English_Json_Dictionary_Character = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Achive = new Dictionary<string,object>();

	public static Dictionary<string,object> English_Json_Dictionary_Play_Base = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Play_StageName = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Play_BossName = new Dictionary<string,object>();
	public static Dictionary<string,object> English_Json_Dictionary_Play_TalkBox = new Dictionary<string,object>();


	/// <summary>
	/// Multilingual tables come from the folder named by Device_Language and are read whenever
	/// Device_Language is anything other than "English".
	/// </summary>
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Main_Etc = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Loading = new Dictionary<string,object>();

	public static Dictionary<string,object> Multilingual_Json_Dictionary_Inven_Base = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Inven_Sword = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Inven_Shield = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Inven_Armor = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Inven_Materials = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Inven_SetName = new Dictionary<string,object>();

	public static Dictionary<string,object> Multilingual_Json_Dictionary_Character = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Achive = new Dictionary<string,object>();

	public static Dictionary<string,object> Multilingual_Json_Dictionary_Play_Base = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Play_StageName = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Play_BossName = new Dictionary<string,object>();
	public static Dictionary<string,object> Multilingual_Json_Dictionary_Play_TalkBox = new Dictionary<string,object>();

	/// <summary>
	/// Device_Language is not assigned in this class but is read by Start to build resource paths
	/// and by every lookup as the JSON key. If it is still null when Start runs, the concatenations
	/// insert empty text and the paths become "Json/Translation//_Exel_...".
	/// </summary>
	public static string Device_Language;
	/// <summary>
	/// The four fonts stay null until Start loads them, so Return_Font and Direct_Font return null
	/// if they are called earlier.
	/// </summary>
	public static Font English_COOD_Font;
	public static Font English_Dimbo_Font;
	public static Font English_FONTH_Font;
	public static Font Korean_Nanum_Font;

	/// <summary>
	/// Start runs in a fixed order: load all assets, convert them to text, parse them, load the
	/// fonts, and only then call Logo_LoadCommnet. Everything the logo step triggers can therefore
	/// rely on populated tables.
	/// </summary>
	void Start() {//게임 로고가 나오면서 로딩시작

		//영문
		TextAsset English_Json_Main_Etc = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Main_Popup_CashStore_ItemStore");//게임 첫시작 기본 텍스트파일 로딩 (로고 후)
		// English assets are loaded from fixed paths whatever the device language is, so the
		// English tables are always filled.
		TextAsset English_Json_Loading = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Loading");//게임 첫시작 기본 텍스트파일 로딩 (로고 후)

		TextAsset English_Json_Inven_Base = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Inventory_Base"); 
		TextAsset English_Json_Inven_Sword = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Inventory_Sword"); 
		TextAsset English_Json_Inven_Shield = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Inventory_Shield"); 
		TextAsset English_Json_Inven_Armor = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Inventory_Armor"); 
		TextAsset English_Json_Inven_Materials = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Inventory_Materials"); 
		TextAsset English_Json_Inven_SetName = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Inventory_SetName"); 

		TextAsset English_Json_Character = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Character"); 
		TextAsset English_Json_Achive = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Achive"); 
		TextAsset English_Json_Play_Base = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Play_Base"); 
		TextAsset English_Json_Play_StageName = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Play_StageName"); 
		TextAsset English_Json_Play_BossName = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Play_BossName"); 
		TextAsset English_Json_Play_TalkBox = Resources.Load<TextAsset>("Json/Translation/English/English_Exel_Play_TalkBox"); 


		//다국어
		TextAsset Multilingual_Json_Main_Etc 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Main_Popup_CashStore_ItemStore");//게임 첫시작 기본 텍스트파일 로딩 (로고 후)
		// The folder and file prefix are both the language name. For example, with Device_Language
		// "Korean" this path is "Json/Translation/Korean/Korean_Exel_Loading". When the language
		// is "English" these paths equal the English ones, so each file is loaded twice.
		TextAsset Multilingual_Json_Loading 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Loading");//게임 첫시작 기본 텍스트파일 로딩 (로고 후)

		TextAsset Multilingual_Json_Inven_Base 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Inventory_Base"); 
		TextAsset Multilingual_Json_Inven_Sword 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Inventory_Sword"); 
		TextAsset Multilingual_Json_Inven_Shield 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Inventory_Shield"); 
		TextAsset Multilingual_Json_Inven_Armor 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Inventory_Armor"); 
		TextAsset Multilingual_Json_Inven_Materials 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Inventory_Materials"); 
		TextAsset Multilingual_Json_Inven_SetName 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Inventory_SetName"); 

		TextAsset Multilingual_Json_Character 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Character"); 
		TextAsset Multilingual_Json_Achive 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Achive"); 
		TextAsset Multilingual_Json_Play_Base 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Play_Base"); 
		TextAsset Multilingual_Json_Play_StageName 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Play_StageName"); 
		TextAsset Multilingual_Json_Play_BossName 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Play_BossName"); 
		TextAsset Multilingual_Json_Play_TalkBox 
			= Resources.Load<TextAsset>("Json/Translation/" + Device_Language + "/" + Device_Language + "_Exel_Play_TalkBox"); 

		// TextAsset.ToString returns the asset's text. Resources.Load returns null for a path with
		// no asset, so any missing file makes this step throw and ends Start before the fonts and
		// the logo step.
		string string_English_Json_Main_Etc = English_Json_Main_Etc.ToString ();
		string string_English_Json_Loading = English_Json_Loading.ToString ();

		string string_English_Json_Inven_Base = English_Json_Inven_Base.ToString ();
		string string_English_Json_Inven_Sword = English_Json_Inven_Sword.ToString ();
		string string_English_Json_Inven_Shield = English_Json_Inven_Shield.ToString ();
		string string_English_Json_Inven_Armor = English_Json_Inven_Armor.ToString ();
		string string_English_Json_Inven_Materials = English_Json_Inven_Materials.ToString ();
		string string_English_Json_Inven_SetName = English_Json_Inven_SetName.ToString ();

		string string_English_Json_Character = English_Json_Character.ToString ();
		string string_English_Json_Achive = English_Json_Achive.ToString ();

		string string_English_Json_Play_Base = English_Json_Play_Base.ToString ();
		string string_English_Json_Play_StageName = English_Json_Play_StageName.ToString ();
		string string_English_Json_Play_BossName = English_Json_Play_BossName.ToString ();
		string string_English_Json_Play_TalkBox = English_Json_Play_TalkBox.ToString ();


		// These conversions require every one of the fourteen files to exist for the current
		// language, even categories the player may never open.
		string string_Multilingual_Json_Main_Etc = Multilingual_Json_Main_Etc.ToString ();
		string string_Multilingual_Json_Loading = Multilingual_Json_Loading.ToString ();

		string string_Multilingual_Json_Inven_Base = Multilingual_Json_Inven_Base.ToString ();
		string string_Multilingual_Json_Inven_Sword = Multilingual_Json_Inven_Sword.ToString ();
		string string_Multilingual_Json_Inven_Shield = Multilingual_Json_Inven_Shield.ToString ();
		string string_Multilingual_Json_Inven_Armor = Multilingual_Json_Inven_Armor.ToString ();
		string string_Multilingual_Json_Inven_Materials = Multilingual_Json_Inven_Materials.ToString ();
		string string_Multilingual_Json_Inven_SetName = Multilingual_Json_Inven_SetName.ToString ();

		string string_Multilingual_Json_Character = Multilingual_Json_Character.ToString ();
		string string_Multilingual_Json_Achive = Multilingual_Json_Achive.ToString ();

		string string_Multilingual_Json_Play_Base = Multilingual_Json_Play_Base.ToString ();
		string string_Multilingual_Json_Play_StageName = Multilingual_Json_Play_StageName.ToString ();
		string string_Multilingual_Json_Play_BossName = Multilingual_Json_Play_BossName.ToString ();
		string string_Multilingual_Json_Play_TalkBox = Multilingual_Json_Play_TalkBox.ToString ();



		//영문
		English_Json_Dictionary_Main_Etc = JsonFx_Script.Read (string_English_Json_Main_Etc);//게임 첫시작 기본 텍스트파일의 변환
		// Each assignment replaces the empty dictionary from the field initializer with the parsed
		// result. Code that kept a reference to the earlier dictionary still sees the old, empty
		// one.
		English_Json_Dictionary_Loading = JsonFx_Script.Read (string_English_Json_Loading);//게임 첫시작 기본 텍스트파일의 변환 

		English_Json_Dictionary_Inven_Base = JsonFx_Script.Read (string_English_Json_Inven_Base);
		English_Json_Dictionary_Inven_Sword = JsonFx_Script.Read (string_English_Json_Inven_Sword);
		English_Json_Dictionary_Inven_Shield = JsonFx_Script.Read (string_English_Json_Inven_Shield);
		English_Json_Dictionary_Inven_Armor = JsonFx_Script.Read (string_English_Json_Inven_Armor);
		English_Json_Dictionary_Inven_Materials = JsonFx_Script.Read (string_English_Json_Inven_Materials);
		English_Json_Dictionary_Inven_SetName = JsonFx_Script.Read (string_English_Json_Inven_SetName);

		English_Json_Dictionary_Character = JsonFx_Script.Read (string_English_Json_Character);
		English_Json_Dictionary_Achive = JsonFx_Script.Read (string_English_Json_Achive);

		English_Json_Dictionary_Play_Base = JsonFx_Script.Read (string_English_Json_Play_Base);
		English_Json_Dictionary_Play_StageName = JsonFx_Script.Read (string_English_Json_Play_StageName);
		English_Json_Dictionary_Play_BossName = JsonFx_Script.Read (string_English_Json_Play_BossName);
		English_Json_Dictionary_Play_TalkBox = JsonFx_Script.Read (string_English_Json_Play_TalkBox);


		//다국어
		Multilingual_Json_Dictionary_Main_Etc = JsonFx_Script.Read (string_Multilingual_Json_Main_Etc);//게임 첫시작 기본 텍스트파일의 변환
		// The multilingual parse happens in both cases; for "English" it produces a second copy of
		// the English data that the lookups never read.
		Multilingual_Json_Dictionary_Loading = JsonFx_Script.Read (string_Multilingual_Json_Loading);//게임 첫시작 기본 텍스트파일의 변환 

		Multilingual_Json_Dictionary_Inven_Base = JsonFx_Script.Read (string_Multilingual_Json_Inven_Base);
		Multilingual_Json_Dictionary_Inven_Sword = JsonFx_Script.Read (string_Multilingual_Json_Inven_Sword);
		Multilingual_Json_Dictionary_Inven_Shield = JsonFx_Script.Read (string_Multilingual_Json_Inven_Shield);
		Multilingual_Json_Dictionary_Inven_Armor = JsonFx_Script.Read (string_Multilingual_Json_Inven_Armor);
		Multilingual_Json_Dictionary_Inven_Materials = JsonFx_Script.Read (string_Multilingual_Json_Inven_Materials);
		Multilingual_Json_Dictionary_Inven_SetName = JsonFx_Script.Read (string_Multilingual_Json_Inven_SetName);

		Multilingual_Json_Dictionary_Character = JsonFx_Script.Read (string_Multilingual_Json_Character);
		Multilingual_Json_Dictionary_Achive = JsonFx_Script.Read (string_Multilingual_Json_Achive);

		Multilingual_Json_Dictionary_Play_Base = JsonFx_Script.Read (string_Multilingual_Json_Play_Base);
		Multilingual_Json_Dictionary_Play_StageName = JsonFx_Script.Read (string_Multilingual_Json_Play_StageName);
		Multilingual_Json_Dictionary_Play_BossName = JsonFx_Script.Read (string_Multilingual_Json_Play_BossName);
		Multilingual_Json_Dictionary_Play_TalkBox = JsonFx_Script.Read (string_Multilingual_Json_Play_TalkBox);



		//폰트 셋팅


		English_COOD_Font = Resources.Load <Font>("Font/English/CODE Bold");
		// Paths are relative to a Resources folder; a font that is not found loads as null and is
		// passed on as null by the font methods below.
		English_Dimbo_Font = Resources.Load <Font> ("Font/English/Dimbo Regular");
		English_FONTH_Font = Resources.Load <Font> ("Font/English/FONTH_");
		Korean_Nanum_Font = Resources.Load <Font> ("Font/Korean/NanumBarunGothicBold");


		// Requires a Logo_Script on the same GameObject; without one, GetComponent returns null
		// and this call throws after all data has already loaded.
		gameObject.GetComponent<Logo_Script> ().Logo_LoadCommnet ();//MB_로딩리소스를 여기서 가져온다
	}

	/// <summary>
	/// Every Translation_ method below follows this same pattern for its own category. The index is
	/// a position in a string array, not a key. For example, with Device_Language "Korean",
	/// Translation_Main_Etc(2) reads Multilingual_Json_Dictionary_Main_Etc["Korean"], casts it to
	/// string[] and returns its third entry.
	/// </summary>
	public static string Translation_Main_Etc (int Temp_x) {

		// Stays null only if neither branch runs. The two conditions are exact complements, so one
		// branch always assigns.
		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			// The language name is used as the key even in the English table, so the English files
			// must hold their array under a top-level "English" key. A missing key throws
			// KeyNotFoundException, and a value that is not a string[] throws
			// InvalidCastException.
			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Main_Etc[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			// A null Device_Language reaches this branch, because null != "English" is true. The
			// dictionary indexer then throws ArgumentNullException.
			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Main_Etc[Device_Language]);

		}

		// No bounds check. An index that is negative or at or past the array length throws
		// IndexOutOfRangeException, so callers must use indexes that match the order of entries in
		// the JSON file.
		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Same lookup for the loading-screen table; callers' indexes must match the Loading files of
	/// both English and the current language.
	/// </summary>
	public static string Translation_Loading (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Loading[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Loading[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}//로딩씬

	/// <summary>
	/// Inventory base table, same key-then-index lookup.
	/// </summary>
	public static string Translation_Inven_Base (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Inven_Base[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Inven_Base[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Sword table. With "English", Translation_Inven_Sword(0) returns the first entry of the
	/// "English" array in English_Exel_Inventory_Sword.
	/// </summary>
	public static string Translation_Inven_Sword (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Inven_Sword[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Inven_Sword[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Shield table, same lookup and the same exceptions for a missing key or an out-of-range
	/// index.
	/// </summary>
	public static string Translation_Inven_Shield (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Inven_Shield[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Inven_Shield[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Armor table, same lookup.
	/// </summary>
	public static string Translation_Inven_Armor (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Inven_Armor[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Inven_Armor[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Materials table, same lookup.
	/// </summary>
	public static string Translation_Inven_Materials (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Inven_Materials[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Inven_Materials[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Set-name table, same lookup.
	/// </summary>
	public static string Translation_Inven_SetName (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Inven_SetName[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Inven_SetName[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Character table, same lookup.
	/// </summary>
	public static string Translation_Character (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Character[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Character[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Achive table, same lookup.
	/// </summary>
	public static string Translation_Achive (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Achive[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Achive[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Play_Base table, same lookup.
	/// </summary>
	public static string Translation_Play_Base (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Play_Base[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Play_Base[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Stage-name table. The index is a position in the array, so reordering entries in one
	/// language file changes what that index returns.
	/// </summary>
	public static string Translation_Play_StageName (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Play_StageName[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Play_StageName[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// Boss-name table, same lookup.
	/// </summary>
	public static string Translation_Play_BossName (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Play_BossName[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Play_BossName[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}

	/// <summary>
	/// TalkBox table, same lookup; each call re-reads the dictionary and casts again, so nothing is
	/// cached between calls.
	/// </summary>
	public static string Translation_Play_TalkBox (int Temp_x) {

		string[] Temp_Json_Dictionary = null;

		//영문
		if (Device_Language == "English") {//언어가 영어로 되어있으면

			Temp_Json_Dictionary = ((string[])English_Json_Dictionary_Play_TalkBox[Device_Language]);

			//다국어
		} else if (Device_Language != "English") {//언어가 영어가 아니면

			Temp_Json_Dictionary = ((string[])Multilingual_Json_Dictionary_Play_TalkBox[Device_Language]);

		}

		return Temp_Json_Dictionary[Temp_x];
	}


	/// <summary>
	/// Picks a font by current language. Korean always gets the Nanum font whatever name is asked
	/// for, and every other language gets the English font matching the name.
	/// </summary>
	public static Font Return_Font (string Temp_Font_Name) {

		Font Return_Font_Name = null;

		// The test is an exact, case-sensitive match on "Korean"; any other value, including null,
		// goes to the English branch.
		if (Device_Language == "Korean") {
			Return_Font_Name = Korean_Nanum_Font;
		} else if (Device_Language != "Korean") {//다른 언어 한글 이외 는 영어 폰트로 출력된다
			// Names are matched exactly: "Dimbo", "Code" and "Fonth". Any other name, such as
			// "dimbo" or "Nanum", leaves the result null.
			if (Temp_Font_Name == "Dimbo") {
				Return_Font_Name = English_Dimbo_Font;
			} else if (Temp_Font_Name == "Code") {
				Return_Font_Name = English_COOD_Font;
			} else if (Temp_Font_Name == "Fonth") {
				Return_Font_Name = English_FONTH_Font;
			}
		}

		// Null is returned for an unknown name outside Korean, or when Start has not loaded the
		// fonts yet.
		return Return_Font_Name;
	}

	/// <summary>
	/// Ignores Device_Language and returns the font named, so callers can force a particular font
	/// regardless of language.
	/// </summary>
	public static Font Direct_Font (string Temp_Font_Name) {

		Font Return_Font_Name = null;

		if (Temp_Font_Name == "Fonth") {
			Return_Font_Name = English_FONTH_Font;
		}else if (Temp_Font_Name == "Code") {
			Return_Font_Name = English_COOD_Font;
		}else if (Temp_Font_Name == "Dimbo") {
			Return_Font_Name = English_Dimbo_Font;
		}else if (Temp_Font_Name == "Nanum") {
			// Only this method reaches the Korean font by name; Return_Font gives it solely when
			// the language is "Korean".
			Return_Font_Name = Korean_Nanum_Font;
		}


		// Null is returned for any name other than the four matched above.
		return Return_Font_Name;
	}


	
}
