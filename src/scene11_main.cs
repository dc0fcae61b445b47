/*
 * Sets up the machine scene. It shows the DorbeVan banner at BOTTOM_CENTER, fixes the aspect at
 * 1.5 and resets the shared machine state. It then slides "bag1" in, and after 1 s starts the
 * bobbing "hand1" hint. btn11F moves on through LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene11_main : MonoBehaviour
{
    public Button btn11;

    IEnumerator Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
        Camera.main.aspect = 1.5f;
        // These resets make the first press on each lever in scene11_Drag take the 0 branch, and
        // make its count of three cycles start from zero each time the scene loads.
        GameManager.Instance.countForNextScene = 0;
        GameManager.Instance.wall1 = 0;
        GameManager.Instance.wall2 = 0;
        iTween.MoveTo(GameObject.Find("bag1"),
            iTween.Hash(
                "x", -3.7f,
                "easetype", iTween.EaseType.linear,
                "speed", 5f,
                "islocal", true
            )
        );
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("hand1"),
            iTween.Hash(
                "x", 0.42f,
                "y", 1.78f,
                "easetype", iTween.EaseType.linear,
                "looptype", iTween.LoopType.pingPong,
                "speed", 5f,
                "islocal", true
            )
        );
        // The hint hand is shown only once its ping-pong motion has started.
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
    }

    void Update()
    {

    }

    public void btn11F()
    {
        // Scene number 13 is stored in LoadingScene's static field before "LoadingScene" is
        // loaded.
        LoadingScene.SceneNumber = 13;
        SceneManager.LoadScene("LoadingScene");
    }
}
