/*
 * Drives a packing-line scene from clicks on several objects that share this script, and picks the
 * action by the clicked object's name. Pulling leverOff clears GameManager's m1Used and m2Used,
 * starts the belt and wheels, and shows leverOn; pulling leverOn pauses the wheels and offers
 * On11. On11 lowers machine 1 and offers On22, and each machine's iTween move calls back into
 * m1MoveLeft or m2MoveLeft, which stamp a logo and reveal an Off button. Off11 and Off22 raise
 * their machines and set m1Used or m2Used true again, and Scene10_main watches those flags to
 * re-arm the lever. Buttons blink through coroutines that restart themselves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// OnMouseDown and OnMouseUp only fire while this BoxCollider is enabled, so each branch below
/// disables its own collider to stop further clicks.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Scene10_Button : MonoBehaviour
{
    #region 事件
    /// <summary>
    /// ActionDownEvent is raised on each press before the per-name work, and ActionUpEvent on each
    /// release before the position reset.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    #endregion
    Vector3 screenPoint;
    Vector3 offset;
    bool isDrag = false;
    /// <summary>
    /// Every press first hides the cursor, raises ActionDownEvent and records the position, then
    /// runs at most one name-matched branch. The names are all distinct, so the separate ifs act
    /// like a switch, and an object with any other name gets only the common steps.
    /// </summary>
    void OnMouseDown()    
    {
        offset = gameObject.transform.position - Camera.
        main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        //如果是拖动则触发拖动按下事件
        if (this.ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        isDrag = true;
        //就是利用小方块的名字来判断到底点击了哪个小方块


        GameManager.Instance.old_position = gameObject.transform.position;
        // Starting the lever clears both used flags, so Scene10_main keeps this lever disabled
        // until both machines have been switched off again. This branch also turns off the lever's
        // own collider and sprite and shows only leverOn's sprite.
        if (gameObject.transform.name == "leverOff"){
            GameManager.Instance.m2Used = false;
            GameManager.Instance.m1Used = false;
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("belt").GetComponent<AudioSource>().Play();
            GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
            GameObject.Find("hand1").GetComponent <SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("leverOn").GetComponent<SpriteRenderer>().enabled = true;

            
            // Resume restarts any paused tween on line; the looping linear MoveTo to local x 14.19
            // at speed 3 then repeats with no end.
            iTween.Resume(GameObject.Find("line"));
            iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 14.19f, "speed", 3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
            // The eighteen wheels, w through w (17), are resumed because offWheels pauses exactly
            // these objects when the lever is pulled back.
            iTween.Resume(GameObject.Find("w"));
            iTween.Resume(GameObject.Find("w (1)"));
            iTween.Resume(GameObject.Find("w (2)"));
            iTween.Resume(GameObject.Find("w (3)"));
            iTween.Resume(GameObject.Find("w (4)"));
            iTween.Resume(GameObject.Find("w (5)"));
            iTween.Resume(GameObject.Find("w (6)"));
            iTween.Resume(GameObject.Find("w (7)"));
            iTween.Resume(GameObject.Find("w (8)"));
            iTween.Resume(GameObject.Find("w (9)"));
            iTween.Resume(GameObject.Find("w (10)"));
            iTween.Resume(GameObject.Find("w (11)"));
            iTween.Resume(GameObject.Find("w (12)"));
            iTween.Resume(GameObject.Find("w (13)"));
            iTween.Resume(GameObject.Find("w (14)"));
            iTween.Resume(GameObject.Find("w (15)"));
            iTween.Resume(GameObject.Find("w (16)"));
            iTween.Resume(GameObject.Find("w (17)"));

            // Each wheel then gets a looping linear RotateBy on z at speed 100, with the same
            // settings for all eighteen.
            iTween.RotateBy(GameObject.Find("w"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (1)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (2)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (3)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (4)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (5)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (6)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (7)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (8)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (9)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (10)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (11)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (12)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (13)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (14)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (15)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (16)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w (17)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            // changeCocunuts counts lever starts in GameManager.Instance.nextScene and reveals the
            // next-scene button on the third start.
            StartCoroutine(changeCocunuts());
        }
        // Stopping the lever silences the belt, swaps back to the leverOff sprite, and shows and
        // enables On11 to begin packing. The leverOff collider stays off until Scene10_main sees
        // both used flags true.
        if (gameObject.transform.name == "leverOn") {
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("belt").GetComponent<AudioSource>().Stop();
            GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
            GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("leverOff").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("On11").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("On11").GetComponent<BoxCollider>().enabled = true;
             
            // btnOnBlink runs until a click on On11 hides its sprite, and offWheels halts the
            // wheels 0.1 seconds after this press.
            StartCoroutine(btnOnBlink());
            StartCoroutine(offWheels());
        }
        // Each button branch hides and disables its own object so it can be pressed only once,
        // then hands the timed work to a coroutine.
        if (gameObject.transform.name == "On11") {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(btnOnWorking());
        }
        if (gameObject.transform.name == "Off11"){
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(btnOffWorking());
        }
        // On22 and Off22 use Hit2 rather than Hit1 for their click particles.
        if (gameObject.transform.name == "On22"){
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(btnOn2Working());
        }
        if (gameObject.transform.name == "Off22"){
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(btnOff22Working());
        }
    }

    /// <summary>
    /// This class has no drag handler, so writing back old_position, which was stored at the start
    /// of this press, leaves the object where it was pressed.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        //如果是拖动则触发拖动抬起事件
        if (this.ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        gameObject.transform.position = GameManager.Instance.old_position;
        
    }
    /// <summary>
    /// The pause comes 0.1 seconds after the leverOn press. Pausing instead of stopping keeps the
    /// tweens, so the leverOff branch can Resume them.
    /// </summary>
    IEnumerator offWheels(){
        yield return new WaitForSeconds(0.1f);
        iTween.Pause(GameObject.Find("w"));
        iTween.Pause(GameObject.Find("w (1)"));
        iTween.Pause(GameObject.Find("w (2)"));
        iTween.Pause(GameObject.Find("w (3)"));
        iTween.Pause(GameObject.Find("w (4)"));
        iTween.Pause(GameObject.Find("w (5)"));
        iTween.Pause(GameObject.Find("w (6)"));
        iTween.Pause(GameObject.Find("w (7)"));
        iTween.Pause(GameObject.Find("w (8)"));
        iTween.Pause(GameObject.Find("w (9)"));
        iTween.Pause(GameObject.Find("w (10)"));
        iTween.Pause(GameObject.Find("w (11)"));
        iTween.Pause(GameObject.Find("w (12)"));
        iTween.Pause(GameObject.Find("w (13)"));
        iTween.Pause(GameObject.Find("w (14)"));
        iTween.Pause(GameObject.Find("w (15)"));
        iTween.Pause(GameObject.Find("w (16)"));
        iTween.Pause(GameObject.Find("w (17)"));
    }
    /// <summary>
    /// nextScene is incremented before the wait, so the check 2.7 seconds later sees the new count.
    /// Starting from 0 set in Scene10_main.Start, the third lever start makes it 3, and Button10
    /// then drops to y -2.23 with a bounce over one second. The fourth and later starts skip this
    /// because the test is for equality.
    /// </summary>
    IEnumerator changeCocunuts(){
        GameManager.Instance.nextScene++;
        yield return new WaitForSeconds(2.7f);
        // Both stamped logos are cleared 2.7 seconds into each new run.
        GameObject.Find("logo").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("logo2").GetComponent<SpriteRenderer>().enabled = false;
        if (GameManager.Instance.nextScene == 3){
            iTween.MoveTo(GameObject.Find("Button10"), iTween.Hash("y", -2.23f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
        }
    }
    /// <summary>
    /// Blinks by darkening for 0.2 seconds once a second, restarting itself while the button is
    /// shown; hiding the button ends it.
    /// </summary>
    IEnumerator btnOnBlink(){
        yield return new WaitForSeconds(1f);
        // The enabled test comes after the colour reset, so if the button is hidden mid-cycle,
        // that cycle still finishes and leaves the sprite white.
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        if (GameObject.Find("On11").GetComponent<SpriteRenderer>().enabled)
            StartCoroutine(btnOnBlink());
    }
    /// <summary>
    /// The machine sound starts at once and the move 0.1 seconds later. On22 is offered as the move
    /// begins, so machine 2 can be started while machine 1 is still descending.
    /// </summary>
    IEnumerator btnOnWorking(){
        GameObject.Find("machineMove").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.1f);
        // When the move to local y 2.16 finishes, iTween invokes m1MoveLeft on this object by
        // name, so the method name must match this string.
        iTween.MoveTo(GameObject.Find("packingMachine1"), iTween.Hash("y", 2.16f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "m1MoveLeft", "onCompleteTarget", this.gameObject));
        GameObject.Find("On22").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("On22").GetComponent<BoxCollider>().enabled = true;
        StartCoroutine(btnOn22Blink());

    }
    /// <summary>
    /// Runs on arrival. It stretches packing-machine1, an object separate from packingMachine1, to
    /// a local y scale of 1.89 and stops the move sound before sealing.
    /// </summary>
    public void m1MoveLeft(){
        iTween.ScaleTo(GameObject.Find("packing-machine1"), iTween.Hash("y", 1.89f, "easetype", iTween.EaseType.linear, "speed", 5f, "islocal", true));
        GameObject.Find("machineMove").GetComponent<AudioSource>().Stop();
        StartCoroutine(sealingM1());
    }
    /// <summary>
    /// One second after arrival the stamp sound plays and logo appears; 0.1 seconds later Off11
    /// becomes clickable and starts blinking.
    /// </summary>
    IEnumerator sealingM1(){
        yield return new WaitForSeconds(1f);
        GameObject.Find("stamping").GetComponent<AudioSource>().Play();
        GameObject.Find("logo").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
        StartCoroutine(btnOff11Blink());
    }
    public void m1Off(){

    }
    /// <summary>
    /// Uses the same one-second and 0.2-second blink as btnOnBlink, applied to Off11, and ends once
    /// a click hides Off11.
    /// </summary>
    IEnumerator btnOff11Blink(){
        yield return new WaitForSeconds(1f);
        GameObject.Find("Off11").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("Off11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        if (GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled)
            StartCoroutine(btnOff11Blink());
    }
    /// <summary>
    /// Shrinks packing-machine1 to a y scale of zero, and a second later sends packingMachine1 back
    /// up to local y 3.76. m1Used turns true only after that, so the lever stays locked until both
    /// machines have finished.
    /// </summary>
    IEnumerator btnOffWorking(){
        iTween.ScaleTo(GameObject.Find("packing-machine1"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "speed", 5f, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("packingMachine1"), iTween.Hash("y", 3.76f, "easetype", iTween.EaseType.linear, "speed", 3f, "islocal", true));
        GameManager.Instance.m1Used = true;
    }
    /// <summary>
    /// Blink loop for On22 with the same timing; it ends when a click hides On22.
    /// </summary>
    IEnumerator btnOn22Blink(){
        yield return new WaitForSeconds(1f);
        GameObject.Find("On22").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("On22").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        if (GameObject.Find("On22").GetComponent<SpriteRenderer>().enabled)
            StartCoroutine(btnOn22Blink());
    }
    /// <summary>
    /// Unlike machine 1, this waits a full second before the sound, effects and move start. The
    /// move to local y 2.16 calls m2MoveLeft by name on arrival.
    /// </summary>
    IEnumerator btnOn2Working(){
        yield return new WaitForSeconds(1f);
        GameObject.Find("machineMove").GetComponent<AudioSource>().Play();
        GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ps").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("packingMachine2"), iTween.Hash("y", 2.16f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "m2MoveLeft", "onCompleteTarget", this.gameObject));

    }
    /// <summary>
    /// Machine 2 counterpart of m1MoveLeft, acting on packing-machine2 and chaining to sealingM2.
    /// </summary>
    public void m2MoveLeft(){
        iTween.ScaleTo(GameObject.Find("packing-machine2"), iTween.Hash("y", 1.89f, "easetype", iTween.EaseType.linear, "speed", 5f, "islocal", true));
        GameObject.Find("machineMove").GetComponent<AudioSource>().Stop();
        StartCoroutine(sealingM2());
    }
    /// <summary>
    /// Stamps logo2 after one second, then offers Off22 0.1 seconds later.
    /// </summary>
    IEnumerator sealingM2(){
        yield return new WaitForSeconds(1f);
        GameObject.Find("stamping").GetComponent<AudioSource>().Play();
        GameObject.Find("logo2").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("Off22").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Off22").GetComponent<BoxCollider>().enabled = true;
        StartCoroutine(btnOff22Blink());
    }
    public void m2Off(){

    }
    /// <summary>
    /// Off22 blink loop, following the same pattern as the others.
    /// </summary>
    IEnumerator btnOff22Blink(){
        yield return new WaitForSeconds(1f);
        GameObject.Find("Off22").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("Off22").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        if (GameObject.Find("Off22").GetComponent<SpriteRenderer>().enabled)
            StartCoroutine(btnOff22Blink());
    }
    /// <summary>
    /// Mirrors btnOffWorking for machine 2, but returns packingMachine2 to local y 3.86 instead of
    /// 3.76, and sets m2Used last.
    /// </summary>
    IEnumerator btnOff22Working(){
        iTween.ScaleTo(GameObject.Find("packing-machine2"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "speed", 5f, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("packingMachine2"), iTween.Hash("y", 3.86f, "easetype", iTween.EaseType.linear, "speed", 3f, "islocal", true));
        GameManager.Instance.m2Used = true;
    }
}
