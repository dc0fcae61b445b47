/*
 * Plays the closing scene. Start drives "truck" to x 9.26 while turning both wheels, and after 4 s
 * bounces "Button12" down to y -2.23. btn12F hides the DorbeVan banner that scene11_main showed
 * and sends scene number 0 to LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene12_main : MonoBehaviour
{
    public Button btn12;

    IEnumerator Start()
    {
        iTween.MoveTo(GameObject.Find("truck"),
            iTween.Hash(
                "x", 9.26f,
                "easetype", iTween.EaseType.linear,
                "time", 1,
                "speed", 4f
            )
        );


        // Both wheels are resumed before their RotateBy calls, so tweens left paused on them run
        // again.
        iTween.Resume(GameObject.Find("wheel1"));
        iTween.Resume(GameObject.Find("wheel2"));
        iTween.RotateBy(GameObject.Find("wheel1"),
           iTween.Hash(
               "z", -45f,
               "speed", 100f,
               "easetype", iTween.EaseType.linear,
               "islocal", true
           )
       );
        iTween.RotateBy(GameObject.Find("wheel2"),
           iTween.Hash(
               "z", -45f,
               "speed", 100f,
               "easetype", iTween.EaseType.linear,
               "islocal", true
           )
       );


        // The button arrives only after this 4 s wait, so the truck moves for a while before the
        // player can leave.
        yield return new WaitForSeconds(4f);
        iTween.MoveTo(GameObject.Find("Button12"),
            iTween.Hash(
                "y", -2.23f,
                "easetype", iTween.EaseType.easeInOutBounce,
                "time", 1
            )
        );

    }

    void Update()
    {
        
    }

    public void btn12F()
    {
        // The scene number must be set before LoadScene, because it travels to "LoadingScene"
        // through the static field.
        LoadingScene.SceneNumber = 0;
        DorbeVan.HideAddBanner();
        SceneManager.LoadScene("LoadingScene");
    }
}
