/*
 * Moves its object upward every frame and destroys the object 1.2 seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Profile_Text_Prefab : MonoBehaviour
{
	Transform Transform_Text;

	public Profile_Text_Prefab()
	{

	}

	void Start ()
	{
		Transform_Text = GetComponent<Transform>();
		StartCoroutine(PayRun(1.2f));
	}

	void Update ()
	{
		// Time.deltaTime makes this 20 units per second, whatever the frame rate.
		Transform_Text.Translate(Vector3.up * 20 * Time.deltaTime);
	}

	IEnumerator PayRun(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		Destroy(this.gameObject);
	}
}
