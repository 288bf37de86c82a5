/*
 * Runs a loading door that closes before a scene load and opens after it. Static Door_Bool marks a
 * close whose open is still pending, so any door instance can run the matching open. Static
 * Loading_Detail_String keeps the chosen loading line, so the opening door shows the same text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Door_Script : MonoBehaviour
{
	public static string Loading_Detail_String;
	public Text Loading_Text;

	// 하나의 door이동 후 오브젝트 비활성화 되어있기 때문에 다른 Door을 찾아 open_the_Door를 실행하도록 하기 위함.
	public static bool Door_Bool;

	public string Next_Scene;
	public AudioClip Door_Open_Sound;
	public AudioClip Door_Close_Sound;

	// Door Open
	public void Door_Open_Method ()
	{
		if (Door_Bool == true && gameObject.activeSelf == false) {
			Door_Bool = false;
			gameObject.SetActive (true);

			gameObject.GetComponent<CanvasGroup> ().alpha = 1f;
			Loading_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
			Loading_Text.text = Loading_Detail_String;
			gameObject.GetComponent<Animator> ().SetBool ("Open_The_Door", true);
			GetComponent<AudioSource> ().PlayOneShot (Door_Open_Sound);
		}
	}

	// Door Open 오브젝트만 비활성화
	public void Door_Open_AniEdit ()
	{
		gameObject.SetActive (false);
	}

	// Door Close
	public void Door_Close_Method (string Temp_String)
	{
		// This needs Door_Bool to be false and the door to be inactive. Random.Range with ints
		// gives indices 0 to 49 for the loading line.
		if (Door_Bool == false && gameObject.activeSelf == false) {
			Door_Bool = true;
			gameObject.SetActive (true);

			Loading_Detail_String = Json_Translation_Script.Translation_Loading (Random.Range (0, 50));
			Loading_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
			Loading_Text.text = Loading_Detail_String;
			gameObject.GetComponent<Animator> ().SetBool ("Close_The_Door", true);
			GetComponent<AudioSource> ().PlayOneShot (Door_Close_Sound);

			Next_Scene = Temp_String;
		}
	}

	// Door Close 후 다음 씬으로 이동
	public void Door_Close_AniEdit ()
	{
		// This loads the scene name stored by the last Door_Close_Method call.
		Application.backgroundLoadingPriority = ThreadPriority.Low;
		SceneManager.LoadScene (Next_Scene);
	}
}
