/*
 * Starts the cloud's looping slide to local x -1.44 at speed 7, fixes the camera aspect at 1.5 and
 * zeroes GameManager.button_count; the final one-second wait in Start has no follow-up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class sub2_main : MonoBehaviour
{
    IEnumerator Start()
    {
        iTween.MoveTo(GameObject.Find("cloud"), iTween.Hash("x", -1.44f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 7f, "islocal", true));
        Camera.main.aspect = 1.5f;
        GameManager.Instance.button_count = 0;
        yield return new WaitForSeconds(1);
    }

    // Update is called once per frame
    void Update()
    {


    }
}
