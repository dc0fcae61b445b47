/*
 * Starts a scene's endless background motion once at load: a cloud drifts along x and fifteen
 * wheel objects in three groups spin, all through looping iTween tweens. It also fixes the camera
 * aspect and resets a shared counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sub1_main : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// The cloud moves linearly to local x 5 at 7 units per second. LoopType.loop sends it back
		// to its start and repeats.
		iTween.MoveTo(GameObject.Find("cloud"), iTween.Hash("x", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 7f, "islocal", true));

		// Fixes the camera aspect ratio at 1.5, as Scene9_Main does.
		Camera.main.aspect = 1.5f;
		// Resets the shared button counter in GameManager each time this scene starts.
		GameManager.Instance.button_count = 0;
		// Each RotateBy adds a relative z turn, linear and looping at speed 150. All fifteen calls
		// use identical settings, so every group spins at the same rate.
		iTween.RotateBy(GameObject.Find("front-wheel1"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("back-wheel1"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w1"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w2"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w3"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));

		// These names, front-wheel21 and back-wheel22 included, must match the scene objects
		// exactly, because GameObject.Find matches the full name.
		iTween.RotateBy(GameObject.Find("front-wheel21"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("back-wheel22"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w21"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w22"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w23"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));

		// The third group of five uses the same settings as the first two.
		iTween.RotateBy(GameObject.Find("front-wheel3"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("back-wheel3"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w31"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w32"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));
		iTween.RotateBy(GameObject.Find("w33"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 150f));

	}
	
	// Update is called once per frame
	void Update () {

	}
}
