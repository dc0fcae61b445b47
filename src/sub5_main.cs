/*
 * On scene start, loops the cloud, shows a bottom-centre banner via DorbeVan, fixes the camera
 * aspect and resets GameManager's button, p1 and wheat fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class sub5_main : MonoBehaviour {



	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("cloud"),iTween.Hash("x",-1.44f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop,"speed",7f,"islocal",true));
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
		Camera.main.aspect = 1.5f;
		GameManager.Instance.button_count = 0;
		GameManager.Instance.p1 = true;
		// Each of the three wheat counters starts from zero here.
		GameManager.Instance.wheatCount1 = 0;
		GameManager.Instance.wheatCount2 = 0;
		GameManager.Instance.wheatCount3 = 0;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
