/*
 * On scene start, loops the cloud's local x toward -1.44 at constant speed, fixes the camera shape
 * and resets shared GameManager fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class sub4_main : MonoBehaviour {

	public List<GameObject> listOfIn = new List<GameObject>();

	// Use this for initialization
	void Start () {

		iTween.MoveTo(GameObject.Find("cloud"),iTween.Hash("x",-1.44f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop,"speed",7f,"islocal",true));
		// Width becomes 1.5 times height, a 3:2 frame.
		Camera.main.aspect = 1.5f;
		GameManager.Instance.button_count = 0;
		GameManager.Instance.p1 = true;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
