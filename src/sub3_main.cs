using UnityEngine;
using UnityEngine.UI;

public class sub3_main : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Loops forever at constant linear speed; GameObject.Find returns null if no object is
		// named "cloud".
		iTween.MoveTo(GameObject.Find("cloud"),iTween.Hash("x",-1.44f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop,"speed",7f,"islocal",true));
		Camera.main.aspect = 1.5f;
		GameManager.Instance.button_count = 0;
		// Resets shared state so a fresh scene starts from zero.
		GameManager.Instance.p1 = true;
	}

	// Update is called once per frame
	void Update () {

	}
}
