using UnityEngine;
using UnityEngine.UI;

public class sub6_main : MonoBehaviour {


	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("cloud"),iTween.Hash("x",-1.44f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop,"speed",7f,"islocal",true));
		Camera.main.aspect = 1.5f;
		// Fixed 1.5 aspect keeps layout identical across screens.
		GameManager.Instance.button_count = 0;
		GameManager.Instance.p1 = true;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
