using UnityEngine;

public class scene1_main : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Linear easing with LoopType.loop snaps the cloud back to its start each cycle, giving an
		// endless drift at 7 units per second.
		iTween.MoveTo(GameObject.Find ("cloud"), iTween.Hash ("x", -1.44f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 7f, "islocal", true));
		// 1.5 is width over height, so 3:2.
		Camera.main.aspect = 1.5f;
		GameManager.Instance.button_count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
