/*
 * Shows a loading screen whose bar fills over time, then loads the scene chosen by the static
 * SceneNumber. Start resets the bar and starts a swaying animation. Each Update adds to the fill
 * and shows the percentage. Past 80 percent, it makes a DorbeVan call once for certain scene
 * numbers. When the bar is full, goToNextScene runs a single time and maps SceneNumber to a scene
 * name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LoadingScene : MonoBehaviour
{
    public Image LoadingBar;
    private float fillRate;
    private bool barFilled = false;
    public Text percentageText;
    bool interstitialLoaded = false;
    /// <summary>
    /// Set before this scene loads; it picks the target in goToNextScene and whether the call at 80
    /// percent is made.
    /// </summary>
    public static int SceneNumber = 0;
    /// <summary>
    /// Counts calls to goToNextScene; it is static, so it keeps growing across loading screens.
    /// </summary>
    public static int loadNumber = 0;
    void Start()
    {
        iTween.RotateTo(GameObject.Find("name"), iTween.Hash("z",-4f, "speed", 10f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        Camera.main.aspect = 1.5f;
        LoadingBar.fillAmount = 0.0f;
        // At 0.2 per second the bar fills in about five seconds and crosses 80 percent after about
        // four.
        fillRate = 0.2f;
        barFilled = false;
        interstitialLoaded = false;
    }

    void Update()
    {
        if (LoadingBar.fillAmount < 1.0f)
        {
            LoadingBar.fillAmount += fillRate * Time.deltaTime;
            if ((LoadingBar.fillAmount * 100) >= 80)
            {
                if (SceneNumber == 1 || SceneNumber == 5 || SceneNumber ==8|| SceneNumber == 11)
                {
                    // This flag limits the call to once per loading screen instead of every frame
                    // past 80 percent.
                    if (!interstitialLoaded)
                    {
                        Debug.Log("....................." + "Google Interstitial Showed" + ".....................");
                        interstitialLoaded = true;
                        DorbeVan.ShowInterstitial();
                    }
                }
                else if (SceneNumber ==11)
                {
                    if (!interstitialLoaded)
                    {
                        Debug.Log("....................." + "Unity Interstitial Showed" + ".....................");
                        interstitialLoaded = true;
                        DorbeVan.ShowUnityAd();
                    }
                }

            }
        }
        else
        {
            // fillAmount is clamped to 1, so this branch runs once the bar is full; barFilled
            // stops the load from repeating every frame.
            if (LoadingBar.fillAmount >= 1.0f)
            {
                if (!barFilled)
                {
                    barFilled = true;
                    goToNextScene();
                }
            }
        }
        // Rounded to a whole number; for example, a fill of 0.456 shows 46.
        percentageText.text = (LoadingBar.fillAmount * 100).ToString("f0");
    }
    void goToNextScene()
    {
        Debug.Log("....................." + "Loading The Desired Scene" + ".....................");
        loadNumber++;
        // From 8 onward the numbers do not match the scene names: 8 loads Washing and 9 loads
        // Scene8. A number outside 0 to 13 loads nothing.
        switch (SceneNumber)
        {
            case 0:
                SceneManager.LoadScene("Main", LoadSceneMode.Single);
                break;
            case 1:
                SceneManager.LoadScene("Scene1", LoadSceneMode.Single);
                break;
            case 2:
                SceneManager.LoadScene("Scene2", LoadSceneMode.Single);
                break;
            case 3:
                SceneManager.LoadScene("Scene3", LoadSceneMode.Single);
                break;
            case 4:
                SceneManager.LoadScene("Scene4", LoadSceneMode.Single);
                break;
            case 5:
                SceneManager.LoadScene("Scene5", LoadSceneMode.Single);
                break;
            case 6:
                SceneManager.LoadScene("Scene6", LoadSceneMode.Single);
                break;
            case 7:
                SceneManager.LoadScene("Scene7", LoadSceneMode.Single);
                break;
            case 8:
                SceneManager.LoadScene("Washing", LoadSceneMode.Single);
                break;
            case 9:
                SceneManager.LoadScene("Scene8", LoadSceneMode.Single);
                break;
            case 10:
                SceneManager.LoadScene("Scene9", LoadSceneMode.Single);
                break;
            case 11:
                SceneManager.LoadScene("Scene10", LoadSceneMode.Single);
                break;
            case 12:
                SceneManager.LoadScene("Scene11", LoadSceneMode.Single);
                break;
            case 13:
                SceneManager.LoadScene("Scene12", LoadSceneMode.Single);
                break;
        }

    }

}
