/*
 * Runs the title screen. Start fixes the camera aspect at 1.5, drops the "name" logo with a bounce
 * and stretches "flour". Two seconds later it sets "name", "rateUs" and "moreGames" rocking in
 * ping-pong loops and starts two blink coroutines that restart themselves. The three public
 * handlers have no callers here and are meant to be hooked to buttons. btnPlayF keeps "bgSound"
 * alive across the load and passes scene number 1 to LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Title screen: drops the logo in, then keeps the logo and both store buttons swinging and both
/// characters blinking for as long as the scene lives.
/// </summary>
public class main_scene : MonoBehaviour
{
    public GameObject close_eyes;
    public GameObject close_eyes1;
    public Button btnPlay;
    public Button rateUs1;
    public Button moreFun1;
    IEnumerator Start()
    {
        // Forcing a 1.5 width-to-height ratio, such as 3:2, keeps the sprite layout the same on
        // any screen shape.
        Camera.main.aspect = 1.5f;
        iTween.MoveTo(GameObject.Find("name"),
            iTween.Hash(
                "y", 2.45f,
                "speed", 5f,
                "time", 2f,
                "easetype", iTween.EaseType.easeOutBounce
            )
        );

        iTween.ScaleTo(GameObject.Find("flour"),
            iTween.Hash(
                "y", 1f,
                "speed", 0.1f,
                "easetype", iTween.EaseType.linear
            )
        );
        // This wait matches the 2 s given to the logo's drop, so its endless rocking starts only
        // once the bounce is over.
        yield return new WaitForSeconds(2f);
        iTween.RotateTo(GameObject.Find("name"),
            iTween.Hash(
                "z", -3f,
                "speed", 10f,
                "time", 0.5f,
                "easetype", iTween.EaseType.linear,
                "looptype", iTween.LoopType.pingPong
            )
        );
        iTween.RotateTo(GameObject.Find("rateUs"),
            iTween.Hash(
                "z", -3f,
                "easetype", iTween.EaseType.linear,
                "looptype", iTween.LoopType.pingPong,
                "speed", 100f
            )
        );
        iTween.RotateTo(GameObject.Find("moreGames"),
            iTween.Hash(
                "z", -3f,
                "easetype", iTween.EaseType.linear,
                "looptype", iTween.LoopType.pingPong,
                "speed", 100f
            )
        );

        // Both blink loops start in the same frame, so the two characters blink together.
        StartCoroutine(close_eyes_anim());
        StartCoroutine(close_eyes_anim1());
        
    }


    
    void Update()
    {
       
    }

    /// <summary>
    /// The close_eyes sprite is hidden for 2 s and then shown for 0.2 s, a 2.2 s cycle. Each pass
    /// starts a fresh copy of itself instead of looping, and this goes on while the component's
    /// GameObject stays active.
    /// </summary>
    IEnumerator close_eyes_anim()
    {
        yield return new WaitForSeconds(0.2f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2f);
        close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine(close_eyes_anim());
    }


    /// <summary>
    /// Same loop for close_eyes1, started beside the first.
    /// </summary>
    IEnumerator close_eyes_anim1()
    {
        yield return new WaitForSeconds(0.2f);
        close_eyes1.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2f);
        close_eyes1.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine(close_eyes_anim1());
    }
    public void btnPlayF()
    {
        // Keeping "bgSound" through the scene change lets its music carry on into the loading
        // scene.
        DontDestroyOnLoad(GameObject.Find("bgSound"));
        LoadingScene.SceneNumber = 1;
        // A non-additive LoadScene finishes on the next frame, so "Gud" and "click4" can still be
        // found and played after this call.
        SceneManager.LoadScene("LoadingScene");
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click4").GetComponent<AudioSource>().Play();
    }
    public void rateUs()
    {
        // Opens a fixed store page through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmeria.rice.making.factory");
    }
    public void moreFun()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmeria");
    }
}
