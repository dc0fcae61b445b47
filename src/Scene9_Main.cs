/*
 * Resets Scene9's shared GameManager state on start and handles leaving the scene: Escape returns
 * to Scene8, and btn9F goes through LoadingScene with SceneNumber 11.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene9_Main : MonoBehaviour {

	public Button btn9;
	// Use this for initialization
	void Start () {


		Camera.main.aspect = 1.5f;
		// nextScene starts at 0, so Scene9_Button's third leverOff press reveals Button9.
		GameManager.Instance.nextScene = 0;
		GameManager.Instance.m2Used = true;
		GameManager.Instance.m1Used = true;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape))
		{
			SceneManager.LoadScene("Scene8");

			return;
		}
		
	}

	public void btn9F(){
		LoadingScene.SceneNumber = 11;

		SceneManager.LoadScene("LoadingScene");
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("HitNext").GetComponent<ParticleSystem> ().Play ();
	}
}
