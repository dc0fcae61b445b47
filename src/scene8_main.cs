/*
 * Sets up scene 8: calls the banner routine at bottom centre, fixes the camera aspect at 1.5 and
 * zeroes the GameManager counters scene8_Button reads, so each entry starts with no lever starts
 * and both walls off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene8_main : MonoBehaviour
{
    public Button btn8;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
        Camera.main.aspect = 1.5f;
        GameManager.Instance.nextScene = 0;
        GameManager.Instance.wall11 = 0;
        GameManager.Instance.wall22 = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Scene7");
        }
    }

    public void btn8F()
    {
        // Set before the load call so the value is already in place when LoadingScene starts.
        LoadingScene.SceneNumber = 10;
        SceneManager.LoadScene("LoadingScene");
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("HitNext").GetComponent<ParticleSystem>().Play();
    }
}
