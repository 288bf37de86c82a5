/*
 * Tracks a timed stat buff and an ad cooldown, both saved in PlayerPrefs as seconds since
 * 2000-01-01 read from UnbiasedTime. BuffAni_Check is the central state check: it reads the saved
 * buff type, compares the saved start time with now, then sets the static Goblin_Buff flag, the
 * button listener and the box animation, and refreshes the profile stats. Watching a rewarded ad
 * or spending 50 diamonds writes a new buff type and start time, then calls BuffAni_Check again.
 * Per-second countdowns update the timer text and call BuffAni_Check once they reach zero.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Advertisements;
// 유니티 광고
public class Main_UnityAds : MonoBehaviour
{
	public GameObject UnityAds_Obj;
	public Profile_Panel Profile_Script;
	public Animator Buff_Box_Ani;
	public Text Ad_cooltime_Text, Goblin_bufftime_Text;

	/// <summary>
	/// True while either buff type is active and false otherwise; it is always set before
	/// Profile_Stat_Post is called, so the stat refresh sees the new value.
	/// </summary>
	public static bool Goblin_Buff;
	System.DateTime Ad_unbiasedTimer;
	/// <summary>
	/// Ads_CoolTime_30 holds the remaining seconds and is shared by both countdowns, so only one
	/// countdown may run at a time.
	/// </summary>
	int Ads_CoolTime_30, KTCTime_MM_Post, KTCTime_SS_Post, KTCTime_Spend, KTCTime_D_Now, KTCTime_H_Now, KTCTime_M_Now, KTCTime_S_Now, KTCTime_HM_Diff;

	public GameObject Popup_Obj, YesNo_Popup, Notice_Popup;
	public Text YesNo_Text, Notice_Text;




	// 버프 애니 재생
	public void BuffAni_Check()
	{
		// Every elapsed-time value below is days*86400 + HH*3600 + mm*60 + ss since 2000-01-01,
		// matching the stamps stored in PlayerPrefs.
		Ad_unbiasedTimer = UnbiasedTime.Instance.Now();
		// 버프 타입 확인
		if (PlayerPrefs.GetString("KillTheBoss_UnityAds") == "Goblin_buff")
		{
			// 시간 경과에 따라 글로벌 쿨타임 돌리기
			KTCTime_Spend = PlayerPrefs.GetInt("Goblin_bufftime");
			KTCTime_D_Now = (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days;
			KTCTime_H_Now = int.Parse(Ad_unbiasedTimer.ToString("HH"));
			KTCTime_M_Now = int.Parse(Ad_unbiasedTimer.ToString("mm"));
			KTCTime_S_Now = int.Parse(Ad_unbiasedTimer.ToString("ss"));
			// Elapsed seconds since the goblin buff began; for example, a stored 1000 and a now of
			// 1600 give 600.
			KTCTime_HM_Diff = (KTCTime_D_Now * 24 * 60 * 60) + (KTCTime_H_Now * 60 * 60) + (KTCTime_M_Now * 60) + KTCTime_S_Now - KTCTime_Spend;
            // A negative value means the stored start lies in the future, so it is reset to now
            // and the state is checked again.
            if (KTCTime_HM_Diff < 0)
            {
                PlayerPrefs.SetInt("Goblin_bufftime", (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 24 * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("HH")) * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("mm")) * 60 + int.Parse(Ad_unbiasedTimer.ToString("ss")));
                BuffAni_Check();
            }

			// 1800초 쿨타임
			if (KTCTime_HM_Diff < 1800)
			{
				// While the buff runs, the button has no listener, so no ad or purchase can start.
				UnityAds_Obj.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();

				Buff_Box_Ani.Play("Goblin_buffani_ani");
				Goblin_Buff = true;
                Profile_Script.Profile_Stat_Post();


				GoblinTime_Keyin();
			}
			// 1800초가 지나면 시간 초기화 및 버프 종료
			else if (KTCTime_HM_Diff >= 1800)
			{
				// Clearing the type makes the next pass take the default branch, which checks the
				// ad cooldown.
				PlayerPrefs.SetString("KillTheBoss_UnityAds", string.Empty);
				BuffAni_Check();
			}
		}
		else if (PlayerPrefs.GetString("KillTheBoss_UnityAds") == "Ad_buff")
		{
			// Nothing in this class times out or clears the ad buff type.
			UnityAds_Obj.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();

			Buff_Box_Ani.Play("Ad_buff_ani");
			Goblin_Buff = true;
            Profile_Script.Profile_Stat_Post();
        }
		// 아무것도 아닐경우
		else
		{
			// 시간 경과에 따라 글로벌 쿨타임 돌리기
			KTCTime_Spend = PlayerPrefs.GetInt("Ad_bufftime");
			KTCTime_D_Now = (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days;
			KTCTime_H_Now = int.Parse(Ad_unbiasedTimer.ToString("HH"));
			KTCTime_M_Now = int.Parse(Ad_unbiasedTimer.ToString("mm"));
			KTCTime_S_Now = int.Parse(Ad_unbiasedTimer.ToString("ss"));
			KTCTime_HM_Diff = (KTCTime_D_Now * 24 * 60 * 60) + (KTCTime_H_Now * 60 * 60) + (KTCTime_M_Now * 60) + KTCTime_S_Now - KTCTime_Spend;

            if (KTCTime_HM_Diff < 0)
            {
                // Storing now minus 1800 makes the next pass treat the cooldown as already over.
                PlayerPrefs.SetInt("Ad_bufftime", (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 24 * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("HH")) * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("mm")) * 60 + int.Parse(Ad_unbiasedTimer.ToString("ss")) - 1800);
                BuffAni_Check();
            }
            // 1800초 쿨타임
            if (KTCTime_HM_Diff < 1800)
			{
				// 쿨타임 돌고있음
				UnityAds_Obj.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
				// During the cooldown, tapping the button offers the goblin buff purchase instead
				// of an ad.
				UnityAds_Obj.gameObject.GetComponent<Button>().onClick.AddListener(Goblin_Buff_Popup);
				// 버프 못받음
				Buff_Box_Ani.Play("Ad_cooltime_ani");
				Goblin_Buff = false;
                Profile_Script.Profile_Stat_Post();

                AdsTime_Keyin();
			}
			else if (KTCTime_HM_Diff >= 1800)
			{
				UnityAds_Obj.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
				// Cooldown over, so tapping the button shows a rewarded ad.
				UnityAds_Obj.gameObject.GetComponent<Button>().onClick.AddListener(Unity_Ads_Start);
				// 버프 받음
				Buff_Box_Ani.Play("Ad_stay_ani");
				Goblin_Buff = false;
                Profile_Script.Profile_Stat_Post();
                
            }
		}
	}



	// 유니티 광고 시작
	void Unity_Ads_Start()
	{
		// If no ad is ready, the tap does nothing.
		if (Advertisement.IsReady("rewardedVideoZone"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideoZone", options);
		}

	}

	/// <summary>
	/// Finished and Skipped give the same reward, while Failed changes nothing.
	/// </summary>
	void HandleShowResult(ShowResult result)
	{
		Ad_unbiasedTimer = UnbiasedTime.Instance.Now();
		switch (result)
		{
			case ShowResult.Finished:
				// 광고 업적 누적
				PlayerPrefs.SetInt("KillTheBoss_Growth_0", PlayerPrefs.GetInt("KillTheBoss_Growth_0") + 1);
                // 일일 임무 광고 누적
                PlayerPrefs.SetInt("KillTheBoss_Etc_7", PlayerPrefs.GetInt("KillTheBoss_Etc_7") + 1);
                // 광고 버프 타입
                PlayerPrefs.SetString("KillTheBoss_UnityAds", "Ad_buff");

				PlayerPrefs.SetInt("KillTheBoss_TotalAds", PlayerPrefs.GetInt("KillTheBoss_TotalAds") + 1);

                // The ad start time is saved before the state check, and the same stamp also
                // begins the cooldown once the ad buff type is cleared.
                PlayerPrefs.SetInt("Ad_bufftime", (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 24 * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("HH")) * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("mm")) * 60 + int.Parse(Ad_unbiasedTimer.ToString("ss")));
                BuffAni_Check();

				// 데이터 저장 (Profile_Script) 버프 수치가 저장값 적용됨으로 꼭 필요
				Profile_Script.Profile_Stat_Post();
				break;

			case ShowResult.Skipped:
				// 광고 업적 누적
				PlayerPrefs.SetInt("KillTheBoss_Growth_0", PlayerPrefs.GetInt("KillTheBoss_Growth_0") + 1);
				// 일일 임무 광고 누적
				PlayerPrefs.SetInt("KillTheBoss_Etc_7", PlayerPrefs.GetInt("KillTheBoss_Etc_7") + 1);
				// 광고 버프 타입
				PlayerPrefs.SetString("KillTheBoss_UnityAds", "Ad_buff");

				PlayerPrefs.SetInt("KillTheBoss_TotalAds", PlayerPrefs.GetInt("KillTheBoss_TotalAds") + 1);

                PlayerPrefs.SetInt("Ad_bufftime", (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 24 * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("HH")) * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("mm")) * 60 + int.Parse(Ad_unbiasedTimer.ToString("ss")));
                BuffAni_Check();

				// 데이터 저장 (Profile_Script) 버프 수치가 저장값 적용됨으로 꼭 필요
				Profile_Script.Profile_Stat_Post();
				break;

			case ShowResult.Failed:
				break;
		}
	}




	// 광고 쿨타임
	void AdsTime_Keyin()
	{
		int AdsTime_One, AdsTime_Dday, AdsTime_HH, AdsTime_MM, AdsTime_SS, AdsTime_DHMS;


		AdsTime_One = PlayerPrefs.GetInt("Ad_bufftime");
		AdsTime_Dday = (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days;
		AdsTime_HH = int.Parse(Ad_unbiasedTimer.ToString("HH"));
		AdsTime_MM = int.Parse(Ad_unbiasedTimer.ToString("mm"));
		AdsTime_SS = int.Parse(Ad_unbiasedTimer.ToString("ss"));

		AdsTime_DHMS = (AdsTime_Dday * 24 * 60 * 60) + (AdsTime_HH * 60 * 60) + (AdsTime_MM * 60) + AdsTime_SS - AdsTime_One;
		// Remaining seconds of the 1800-second window; an elapsed time of 600 leaves 1200, shown
		// as "20M 00S".
		Ads_CoolTime_30 = 1800 - (AdsTime_DHMS);

		// Cancelling first stops a second repeating call from being stacked when the state is
		// checked again.
		CancelInvoke("Ad_Cooltime_OnLine");
		InvokeRepeating("Ad_Cooltime_OnLine", 0f, 1f);
	}

	/// <summary>
	/// Runs once per second. The text is formatted before the decrement, so a value of 1 shows "00M
	/// 01S", then drops to 0 and ends the countdown.
	/// </summary>
	void Ad_Cooltime_OnLine()
	{
		KTCTime_MM_Post = Ads_CoolTime_30 / 60;
		KTCTime_SS_Post = Ads_CoolTime_30 % 60;
		Ads_CoolTime_30--;

		Ad_cooltime_Text.text = KTCTime_MM_Post.ToString("00") + "M " + KTCTime_SS_Post.ToString("00") + "S";

		if (Ads_CoolTime_30 <= 0)
		{
			CancelInvoke("Ad_Cooltime_OnLine");
			// The state is checked again once the countdown ends, which moves the button to the
			// ad-ready state.
			BuffAni_Check();
		}
	}

	// 고블린 버프 시간
	void GoblinTime_Keyin()
	{
		int GoblinTime_One, GoblinTime_Dday, GoblinTime_HH, GoblinTime_MM, GoblinTime_SS, GoblinTime_DHMS;


		GoblinTime_One = PlayerPrefs.GetInt("Goblin_bufftime");
		GoblinTime_Dday = (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days;
		GoblinTime_HH = int.Parse(Ad_unbiasedTimer.ToString("HH"));
		GoblinTime_MM = int.Parse(Ad_unbiasedTimer.ToString("mm"));
		GoblinTime_SS = int.Parse(Ad_unbiasedTimer.ToString("ss"));

		GoblinTime_DHMS = (GoblinTime_Dday * 24 * 60 * 60) + (GoblinTime_HH * 60 * 60) + (GoblinTime_MM * 60) + GoblinTime_SS - GoblinTime_One;
		Ads_CoolTime_30 = 1800 - (GoblinTime_DHMS);

		// Both countdowns are cancelled because they share Ads_CoolTime_30 and would each
		// decrement it.
		CancelInvoke("Ad_Cooltime_OnLine");
		CancelInvoke("Goblin_BuffTime_OnLine");
		InvokeRepeating("Goblin_BuffTime_OnLine", 0f, 1f);
	}
	void Goblin_BuffTime_OnLine()
	{
		KTCTime_MM_Post = Ads_CoolTime_30 / 60;
		KTCTime_SS_Post = Ads_CoolTime_30 % 60;
		Ads_CoolTime_30--;

		Goblin_bufftime_Text.text = KTCTime_MM_Post.ToString("00") + "M " + KTCTime_SS_Post.ToString("00") + "S";

		if (Ads_CoolTime_30 <= 0)
		{
			// The buff type is cleared before the check, so the check moves on to the ad cooldown
			// branch.
			PlayerPrefs.SetString("KillTheBoss_UnityAds", string.Empty);
			CancelInvoke("Goblin_BuffTime_OnLine");
			BuffAni_Check();
		}
	}




	public void Goblin_Buff_Popup()
	{
		Popup_Obj.SetActive(true);

		YesNo_Popup.SetActive(true);
		YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		YesNo_Text.text = Json_Translation_Script.Translation_Main_Etc(39);

		// Listeners are removed first so that repeated opens do not stack purchase handlers on the
		// popup's second child button.
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(Goblin_Buff_Purchase);
	}
	void Goblin_Buff_Purchase()
	{
		int sumDia;
		
		// The purchase costs 50 diamonds; with fewer, a notice popup opens and nothing is deducted
		// or saved.
		sumDia = Profile_Script.Entire_Dia_Return();
        if(sumDia >= 50)
        {
            // 고블린 버프 타입
            Profile_Script.Entire_Dia_Minus(50);
            PlayerPrefs.SetString("KillTheBoss_UnityAds", "Goblin_buff");
            Ad_unbiasedTimer = UnbiasedTime.Instance.Now();

			// The purchase time is saved as the goblin start stamp, which gives 1800 seconds of
			// buff from now.
			PlayerPrefs.SetInt("Goblin_bufftime", (Ad_unbiasedTimer - new System.DateTime(2000, 1, 1)).Days * 24 * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("HH")) * 60 * 60 + int.Parse(Ad_unbiasedTimer.ToString("mm")) * 60 + int.Parse(Ad_unbiasedTimer.ToString("ss")));
            BuffAni_Check();
        }
        else if(sumDia < 50)
        {
			Popup_Obj.SetActive(true);

			Notice_Popup.SetActive(true);
			Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(24);
		}
    }
	/// <summary>
	/// Empty, so pausing the app triggers no save or timer handling here.
	/// </summary>
	void OnApplicationPause()
	{
		
	}
}
