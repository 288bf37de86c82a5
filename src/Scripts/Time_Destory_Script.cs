using UnityEngine;
using System.Collections;

public class Time_Destory_Script : MonoBehaviour
{
	public float Destory_Time;

	void Start ()
	{
		// 파티클에서 사용할 일정시간 후 오브젝트 삭제 코루틴
		StartCoroutine (DelayTime (Destory_Time));
	}

	/// <summary>
	/// Destory_Time is read once in Start, so later changes have no effect.
	/// </summary>
	IEnumerator DelayTime (float Temp_float)
	{
		yield return new WaitForSeconds (Temp_float);
		Destroy (gameObject);
	}
}
