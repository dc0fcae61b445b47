/*
 * Runs the clickable props of scene 8 and picks what a click does from the clicked object's own
 * name: a lever pair that starts or stops a belt of eighteen spinning objects, and two walls that
 * each toggle a powder effect and refill a balloon object. Each click disables its own BoxCollider
 * and hint sprite and enables the next object's, so the player is led through lever, wall11,
 * wall22 and back to the lever. Coroutines add the timed follow-up steps. State shared between
 * clicks lives on GameManager.Instance (old_position, nextScene, wall11, wall22), which
 * scene8_main zeroes at scene start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// OnMouseDown only fires on an object with a collider, and every branch below also enables or
/// disables this BoxCollider to gate clicks.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class scene8_Button : MonoBehaviour
{
    

    private bool isDrag = false;
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint in OnMouseDown.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;

    /// <summary>
    /// Down and up are raised before any name-specific work; both calls are null-checked, so having
    /// no subscribers is fine.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Unity calls this when the mouse is pressed over the collider. Since each branch disables its
    /// own collider, the same object cannot be clicked again until some other step re-enables it.
    /// </summary>
    private void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor stays hidden until OnMouseUp shows it again.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        isDrag = true;

        // A single shared GameManager field, so it holds the position of whichever object was
        // pressed last; OnMouseUp restores from it.
        GameManager.Instance.old_position = gameObject.transform.position;


        // Starting the belt: this lever hides itself and shows the leverOn sprite in its place;
        // only that sprite is enabled here, not leverOn's collider.
        if (transform.name == "leverOff")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("belt").GetComponent<AudioSource>().Play();
            GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
            GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;




            GameObject.Find("leverOn").GetComponent<SpriteRenderer>().enabled = true;
            


            // Resume comes first so tweens paused earlier by offWheels continue. The line object
            // then loops a linear move to local x 14.19 at speed 3.
            iTween.Resume(GameObject.Find("line"));
            iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 14.19f, "speed", 3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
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

            // A new looping linear z rotation is started on each of the eighteen objects, in
            // addition to whatever tweens the Resume calls above restarted.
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
            // Counts this lever start and later collapses the balloons; see changeCocunuts.
            StartCoroutine(changeCocunuts());

        }

        // Stopping the belt: the belt sound stops, the leverOff sprite returns, and wall11 plus
        // its hint hand2 become clickable, handing control to the first wall.
        if (transform.name == "leverOn")
        {
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("belt").GetComponent<AudioSource>().Stop();
            GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
            GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("leverOff").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("wall11").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            


            // Pauses only the eighteen w objects after 0.1 s; the line tween is not paused here.
            StartCoroutine(offWheels());




        }

        // wall11 toggles on GameManager.Instance.wall11: 0 turns it to local z -90 and starts
        // wallWorking (which sets 1), 1 turns it back to z 0 and starts wallOffWorking (which sets
        // 0). Any other value still plays the click sound and disables the collider, but starts
        // nothing.
        if (transform.name == "wall11")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("click5").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit11").GetComponent<ParticleSystem>().Play();
            if (GameManager.Instance.wall11 == 0)
            {
                
                iTween.RotateTo(gameObject, iTween.Hash("z", -90f, "speed", 50f, "easetype", iTween.EaseType.linear, "islocal",true));
                StartCoroutine(wallWorking());


            }
            else if (GameManager.Instance.wall11 == 1)
            {

                iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "speed", 50f, "easetype", iTween.EaseType.linear, "islocal", true));
                StartCoroutine(wallOffWorking());

            }



        }

        // Same toggle as wall11 but driven by GameManager.Instance.wall22, with hand3, Hit22,
        // powder2 and balloons2 and the wall2 coroutines.
        if (transform.name == "wall22")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("click5").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit22").GetComponent<ParticleSystem>().Play();
            if (GameManager.Instance.wall22 == 0)
            {

                iTween.RotateTo(gameObject, iTween.Hash("z", -90f, "speed", 50f, "easetype", iTween.EaseType.linear, "islocal", true));
                StartCoroutine(wall2Working());


            }
            else if (GameManager.Instance.wall22 == 1)
            {

                iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "speed", 50f, "easetype", iTween.EaseType.linear, "islocal", true));
                StartCoroutine(wall2OffWorking());

            }



        }




    }


    /// <summary>
    /// Shows the cursor again, raises the up event, then snaps this object back to the position
    /// saved on mouse down.
    /// </summary>
    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }


        gameObject.transform.position = GameManager.Instance.old_position;



    }

    /// <summary>
    /// Waits 0.1 s, then pauses the tweens on the eighteen w objects so they can be resumed, not
    /// restarted, by the next leverOff click.
    /// </summary>
    IEnumerator offWheels()
    {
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
    /// nextScene is incremented before the wait. After 2.7 s both balloon objects are squashed to y
    /// scale 0. Example: scene8_main sets nextScene to 0, so the third leverOff click makes it 3
    /// and Button8 drops to y -2.23 with a one-second bounce; a fourth click gives 4 and does not
    /// move it again.
    /// </summary>
    IEnumerator changeCocunuts()
    {
        GameManager.Instance.nextScene++;
        yield return new WaitForSeconds(2.7f);
        iTween.ScaleTo(GameObject.Find("balloons"), iTween.Hash("x", 1f,"y",0f, "easetype", iTween.EaseType.linear, "speed", 100f));
        iTween.ScaleTo(GameObject.Find("balloons2"), iTween.Hash("x", 1f, "y", 0f, "easetype", iTween.EaseType.linear, "speed", 100f));
        if (GameManager.Instance.nextScene == 3)
        {
            iTween.MoveTo(GameObject.Find("Button8"), iTween.Hash("y", -2.23f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
        }



    }

    /// <summary>
    /// Sets wall11 to 1 at once and unlocks wall22 with its hint. After 1.1 s the drop sound and
    /// powder1 start, and after 2 s more balloons grows back to scale 1 at speed 0.5.
    /// </summary>
    IEnumerator wallWorking()
    {
        GameObject.Find("wall22").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
        GameManager.Instance.wall11 = 1;
        yield return new WaitForSeconds(1f);
        
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("droping").GetComponent<AudioSource>().Play();
        GameObject.Find("powder1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
        // onComplete is a method name looked up on this gameObject, so renaming wallOff needs this
        // string changed too.
        iTween.ScaleTo(GameObject.Find("balloons"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "speed", .5f, "onComplete", "wallOff", "onCompleteTarget", this.gameObject));
    }

    /// <summary>
    /// Runs when balloons has finished growing and makes wall11 and its hand2 hint clickable again
    /// so it can be turned back.
    /// </summary>
    public void wallOff()
    {
        GameObject.Find("wall11").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
    }


    /// <summary>
    /// After 0.1 s, stops powder1 and the drop sound, hides hand2 and resets wall11 to 0; it does
    /// not re-enable wall11's collider.
    /// </summary>
    IEnumerator wallOffWorking()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("powder1").GetComponent<ParticleSystem>().Stop();
        GameManager.Instance.wall11 = 0;
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("droping").GetComponent<AudioSource>().Stop();


    }


    /// <summary>
    /// Plays the drop sound and sets wall22 to 1 straight away, starts powder2 after 1 s, then
    /// after 2 s more grows balloons2 to scale 1 and calls wall2Off by name on completion.
    /// </summary>
    IEnumerator wall2Working()
    {
        GameObject.Find("droping").GetComponent<AudioSource>().Play();
        GameManager.Instance.wall22 = 1;
        yield return new WaitForSeconds(1f);
        GameObject.Find("powder2").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
        iTween.ScaleTo(GameObject.Find("balloons2"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "speed", .5f, "onComplete", "wall2Off", "onCompleteTarget", this.gameObject));
    }

    /// <summary>
    /// Lets wall22 and its hand3 hint be clicked again once balloons2 is full.
    /// </summary>
    public void wall2Off()
    {
        GameObject.Find("wall22").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
    }


    /// <summary>
    /// Resets wall22 to 0 and stops the sound, hint and powder2 at once. After 1 s it re-enables
    /// the leverOff collider and hand11 hint, returning control to the lever for the next round.
    /// </summary>
    IEnumerator wall2OffWorking()
    {
        GameManager.Instance.wall22 = 0;
        GameObject.Find("droping").GetComponent<AudioSource>().Stop();
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("powder2").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        GameObject.Find("leverOff").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = true;



    }

}
