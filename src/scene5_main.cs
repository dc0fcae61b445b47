/*
 * Cycles three sprites found by name, light1, light2 and light3, on one at a time every half
 * second, and on a button press stores 6 in LoadingScene.SceneNumber before loading the scene
 * named LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene5_main : MonoBehaviour
{
    public Button btn5;

    void Start()
    {
        // Forces a 3:2 width-to-height view whatever the window shape.
        Camera.main.aspect = 1.5f;
        StartCoroutine(lightWork());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator lightWork()
    {
        // The previous pass ends with light3 on, so it is switched off here.
        GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        // Restarting itself makes the cycle endless, repeating every 1.5 seconds.
        StartCoroutine(lightWork());
    }

    public void btn5F()
    {
        // Must be set before the load call so it is already in place when the next scene starts.
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
    }
}
