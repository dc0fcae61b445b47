/*
 * Prepares the scene and controls when the lever can be used. Start resets nextScene to 0 and
 * marks both machines used, so Update then enables the leverOff collider and the hand1 sprite.
 * While both flags are false, Update disables them, and with only one flag true it changes
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene10_main : MonoBehaviour
{
    public Button btn10;


    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;
        GameManager.Instance.nextScene = 0;
        GameManager.Instance.m2Used = true;
        GameManager.Instance.m1Used = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.m1Used && GameManager.Instance.m2Used){
            GameObject.Find("leverOff").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand1").GetComponent <SpriteRenderer>().enabled = true;
        }
        else if (!GameManager.Instance.m1Used && !GameManager.Instance.m2Used){

            GameObject.Find("leverOff").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand1").GetComponent <SpriteRenderer>().enabled = false;
        }

        // Escape returns to Scene9 at any time.
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Scene9");
        }
    }
        /// <summary>
        /// Sets the static LoadingScene.SceneNumber to 12 before loading LoadingScene. The click
        /// and particles after LoadScene still run because the load completes on a later frame.
        /// </summary>
        public void btn10F()
    {   
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("HitNext").GetComponent<ParticleSystem>().Play();
    }
}
