/*
 * Drives a tap-operated machine with two levers, "wall1" and "wall2", and two buttons, "btnOn1"
 * and "btnOff1". All four objects share this script, and OnMouseDown branches on the object's
 * name. Each press disables the pressed collider and starts a timed coroutine, and that coroutine
 * later enables the next control. The cycle runs wall1 on, wall1 off, btnOn1, btnOff1, wall2 on,
 * wall2 off. GameManager.Instance.wall1 and wall2 hold each lever's 0/1 state between presses, and
 * countForNextScene counts finished cycles. The third cycle brings "Button11" into view.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// RequireComponent guarantees a BoxCollider. OnMouseDown needs a collider to fire, and the
/// branches below switch this object's collider on and off.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class scene11_Drag : MonoBehaviour {
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    private bool isDrag;
    private Vector3 screenPoint;
    private Vector3 offset;
    void OnMouseDown()
    {
        // The offset is measured at depth screenPoint.z. Nothing in this script sets screenPoint,
        // so the depth is the default 0.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        if (ActionDownEvent != null)
            ActionDownEvent();
        isDrag = true;
        // Saves the press position so that OnMouseUp can put the object back there.
        GameManager.Instance.old_position = gameObject.transform.position;

        // The lever's collider and hint hand are switched off before either branch runs, so a
        // second tap can't start another coroutine while this one runs. wall1Working or
        // wall1OffWorking turns them back on. If wall1 holds a value other than 0 or 1, neither
        // branch runs and nothing here turns them back on.
        if(transform.name == "wall1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            // State 0 swings the lever to -90 degrees and starts the machine. State 1 swings it
            // back to -3 degrees and leads on to btnOn1.
            if (GameManager.Instance.wall1 == 0)
            {
                iTween.RotateTo(gameObject,
                 iTween.Hash(
                     "z", -90f,
                     "speed", 100f,
                     "easetype", iTween.EaseType.linear,
                     "islocal", true
                 )
             );

                StartCoroutine(wall1Working());
            }
            else if (GameManager.Instance.wall1 == 1)
            {
                iTween.RotateTo(gameObject,
                 iTween.Hash(
                     "z", -3f,
                     "speed", 100f,
                     "easetype", iTween.EaseType.linear,
                     "islocal", true
                 )
             );

                StartCoroutine(wall1OffWorking());
            }
        }
        if (transform.name == "wall2")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            // The same pattern as wall1, with angles -80 (on) and 6 (off). The off branch counts a
            // finished cycle.
            if (GameManager.Instance.wall2 == 0)
            {
                iTween.RotateTo(gameObject,
                 iTween.Hash(
                     "z", -80f,
                     "speed", 100f,
                     "easetype", iTween.EaseType.linear,
                     "islocal", true
                 )
             );
                StartCoroutine(wall2Working());
            }
            else if(GameManager.Instance.wall2 == 1)
            {
                iTween.RotateTo(gameObject,
                 iTween.Hash(
                     "z", 6f,
                     "speed", 100f,
                     "easetype", iTween.EaseType.linear,
                     "islocal", true
                 )
             );
                StartCoroutine(wall2OffWorking());
            }
                
        }

        // The pressed button is hidden and "btnOn11" is shown in its place. Hiding btnOn1's
        // renderer also ends btnOnBlink after its current pass, because the blink loop checks that
        // flag.
        if (transform.name == "btnOn1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("btnOn11").GetComponent<SpriteRenderer>().enabled = true;
            StartCoroutine(btnOnWorking());
        }

        // Swaps btnOff1 for "btnOff11" in the same way as btnOn1, and this also stops btnOffBlink.
        if (transform.name == "btnOff1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("Hit3").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("btnOff11").GetComponent<SpriteRenderer>().enabled = true;
            StartCoroutine(btnOffWorking());
        }
    }
    

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
        // Puts the object back at the position saved in OnMouseDown. Any move during the press is
        // undone on release.
        gameObject.transform.position = GameManager.Instance.old_position;

    }

    /// <summary>
    /// The state is set first, so the next press on wall1 takes the off branch. The whole sequence
    /// takes 4 + 0.1 + 0.1 + 1 = 5.2 s before the lever can be pressed again.
    /// </summary>
    IEnumerator wall1Working()
    {
        GameManager.Instance.wall1 = 1;
        iTween.MoveTo(GameObject.Find("cocunut"),
            iTween.Hash(
                "y", -0.66f,
                "speed", 0.8f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            )
        );
       

        yield return new WaitForSeconds(4f);
        // The coconut is hidden before it jumps back up, so the reset is not seen.
        GameObject.Find("cocunut").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        // At speed 400 the trip from -0.66 to 3.45, 4.11 units, takes about 0.01 s, so the reset
        // is effectively instant.
        iTween.MoveTo(GameObject.Find("cocunut"),
            iTween.Hash(
                "y", 3.45f,
                "speed", 400f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            )
        );

        // Grows "cocunut2" back to full size, ready for btnOnWorking. btnOnWorking shrinks it to 0
        // twice.
        iTween.ScaleTo(GameObject.Find("cocunut2"),
            iTween.Hash(
                "x", 1f,
                "y", 1f,
                "speed", 400f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            )
        );

        yield return new WaitForSeconds(0.1f);
       
        yield return new WaitForSeconds(1f);
        GameObject.Find("cocunut").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        // Only after the reset does wall1 take input again, and its next press runs
        // wall1OffWorking.
        GameObject.Find("wall1").GetComponent<BoxCollider>().enabled = true;


    }


    /// <summary>
    /// Sets wall1 back to 0 for the next cycle. After 1 s it reveals btnOn1, makes it tappable and
    /// starts its blink.
    /// </summary>
    IEnumerator wall1OffWorking()
    {
        GameManager.Instance.wall1 = 0;
       
        yield return new WaitForSeconds(1f);
        GameObject.Find("btnOn1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("btnOn1").GetComponent<BoxCollider>().enabled = true;
        StartCoroutine(btnOnBlink());

    }


    /// <summary>
    /// Blink loop: dark for 0.2 s every 1.2 s, restarts itself while btnOn1 is shown.
    /// </summary>
    IEnumerator btnOnBlink()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("btnOn1").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("btnOn1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1f);
        if (GameObject.Find("btnOn1").GetComponent<SpriteRenderer>().enabled)
            StartCoroutine(btnOnBlink());

    }
    /// <summary>
    /// The main machine run. From the press until btnOff1 appears takes 0.2 + 1 + 4 + 0.5 + 6 + 0.1
    /// + 0.1 = 11.9 s.
    /// </summary>
    IEnumerator btnOnWorking()
    {
        GameObject.Find("machineMove").GetComponent<AudioSource>().Play();
        GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle").GetComponent<AudioSource>().Play();

        // The gears are resumed before new rotations are added, so tweens left paused on them by
        // btnOffWorking in an earlier cycle carry on.
        iTween.Resume(GameObject.Find("g1"));
        iTween.Resume(GameObject.Find("g2"));
        iTween.Resume(GameObject.Find("g3"));
        iTween.Resume(GameObject.Find("g4"));

        iTween.RotateBy(GameObject.Find("g1"),
           iTween.Hash(
               "z", -45f,
               "speed", 100f,
               "easetype", iTween.EaseType.linear,
               "islocal", true
           )
       );
        iTween.RotateBy(GameObject.Find("g2"),
           iTween.Hash(
               "z", -45f,
               "speed", 100f,
               "easetype", iTween.EaseType.linear,
               "islocal", true
           )
       );
        iTween.RotateBy(GameObject.Find("g3"),
           iTween.Hash(
               "z", -45f,
               "speed", 100f,
               "easetype", iTween.EaseType.linear,
               "islocal", true
           )
       );
        iTween.RotateBy(GameObject.Find("g4"),
           iTween.Hash(
               "z", -45f,
               "speed", 100f,
               "easetype", iTween.EaseType.linear,
               "islocal", true
           )
       );

        yield return new WaitForSeconds(0.2f);

        iTween.MoveTo(GameObject.Find("cocunut2"),
            iTween.Hash(
                "y", -0.92f,
                "speed", 1f,
                "easetype", iTween.EaseType.linear,
                "looptype", iTween.LoopType.pingPong,
                "islocal", true
            )
        );

        // The first group, c1 to c4, is shown, resumed and set bobbing at slightly different
        // heights. It runs for 4 s and is then hidden.
        yield return new WaitForSeconds(1f);
        GameObject.Find("c1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("c2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("c3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("c4").GetComponent<SpriteRenderer>().enabled = true;
        iTween.Resume(GameObject.Find("c1"));
        iTween.Resume(GameObject.Find("c2"));
        iTween.Resume(GameObject.Find("c3"));
        iTween.Resume(GameObject.Find("c4"));

        iTween.MoveTo(GameObject.Find("c1"),
          iTween.Hash(
              "y", 0.52f,
              "speed", 1f,
              "easetype", iTween.EaseType.linear,
              "looptype", iTween.LoopType.pingPong,
              "islocal", true
          )
      );
        iTween.MoveTo(GameObject.Find("c2"),
           iTween.Hash(
               "y", 0.4f,
               "speed", 1f,
               "easetype", iTween.EaseType.linear,
               "looptype", iTween.LoopType.pingPong,
               "islocal", true
           )
       );
        iTween.MoveTo(GameObject.Find("c3"),
          iTween.Hash(
              "y", 0.41f,
              "speed", 1f,
              "easetype", iTween.EaseType.linear,
              "looptype", iTween.LoopType.pingPong,
              "islocal", true
          )
      );
        iTween.MoveTo(GameObject.Find("c4"),
           iTween.Hash(
               "y", 0.64f,
               "speed", 1f,
               "easetype", iTween.EaseType.linear,
               "looptype", iTween.LoopType.pingPong,
               "islocal", true
           )
       );

        yield return new WaitForSeconds(4f);
        GameObject.Find("c1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("c2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("c3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("c4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("cocunut2"),
            iTween.Hash(
                "x", 0f,
                "y", 0f,
                "speed", 400f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            )
        );


        // Pausing "cocunut2" here also halts its ping-pong move, not only the shrink started 0.5 s
        // earlier.
        yield return new WaitForSeconds(0.5f);
        iTween.Pause(GameObject.Find("cocunut2"));
        iTween.Pause(GameObject.Find("c1"));
        iTween.Pause(GameObject.Find("c2"));
        iTween.Pause(GameObject.Find("c3"));
        iTween.Pause(GameObject.Find("c4"));


        // The second group, c11 to c33, takes over and bobs for the 6 s wait below, while "powder"
        // grows and "powder1" emits.
        GameObject.Find("c11").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("c22").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("c33").GetComponent<SpriteRenderer>().enabled = true;
        iTween.Resume(GameObject.Find("c11"));
        iTween.Resume(GameObject.Find("c22"));
        iTween.Resume(GameObject.Find("c33"));
        iTween.MoveTo(GameObject.Find("c11"),
          iTween.Hash(
              "y", 0.64f,
              "speed", 1f,
              "easetype", iTween.EaseType.linear,
              "looptype", iTween.LoopType.pingPong,
              "islocal", true
          )
      );
        iTween.MoveTo(GameObject.Find("c22"),
           iTween.Hash(
               "y", 0.51f,
               "speed", 1f,
               "easetype", iTween.EaseType.linear,
               "looptype", iTween.LoopType.pingPong,
               "islocal", true
           )
       );
        iTween.MoveTo(GameObject.Find("c33"),
          iTween.Hash(
              "y", 0.64f,
              "speed", 1f,
              "easetype", iTween.EaseType.linear,
              "looptype", iTween.LoopType.pingPong,
              "islocal", true
          )
      );


        GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle").GetComponent<AudioSource>().Play();

        // The powder grows to 1.2 here; wall2Working shrinks it back to 0.
        iTween.ScaleTo(GameObject.Find("powder"),
            iTween.Hash(
                "y", 1.2f,
                "speed", 0.8f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            )
        );

        GameObject.Find("powder1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(6f);
        iTween.Pause(GameObject.Find("c11"));
        iTween.Pause(GameObject.Find("c22"));
        iTween.Pause(GameObject.Find("c33"));
        iTween.Pause(GameObject.Find("cocunut2"));
        // The second shrink to 0 starts after the pause above. wall1Working sets the scale back to
        // 1 in the next cycle.
        iTween.ScaleTo(GameObject.Find("cocunut2"),
            iTween.Hash(
                "x", 0f,
                "y", 0f,
                "speed", 400f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
            )
        );
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("c11").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("c22").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("c33").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.1f);

        // btnOff1 becomes tappable only at the end of the run, so the machine can't be stopped
        // midway.
        GameObject.Find("btnOff1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("btnOff1").GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine(btnOffBlink());
    }




    /// <summary>
    /// The btnOff1 blink loop works like btnOnBlink. The sprite is dark for 0.2 s after each 1 s,
    /// and the loop restarts only while btnOff1's renderer is enabled. The color is reset to white
    /// before that check, so a press during the dark phase doesn't leave the button dark.
    /// </summary>
    IEnumerator btnOffBlink()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("btnOff1").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("btnOff1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1f);
        if (GameObject.Find("btnOff1").GetComponent<SpriteRenderer>().enabled)
            StartCoroutine(btnOffBlink());

    }

    /// <summary>
    /// After 1 s it stops the machine sound and pauses the gears. It then reveals hand2 and turns
    /// on the wall2 collider, which hands control to the second lever.
    /// </summary>
    IEnumerator btnOffWorking()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("machineMove").GetComponent<AudioSource>().Stop();
        iTween.Pause(GameObject.Find("g1"));
        iTween.Pause(GameObject.Find("g2"));
        iTween.Pause(GameObject.Find("g3"));
        iTween.Pause(GameObject.Find("g4"));
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("wall2").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// The state is set first, so the next wall2 press takes the off branch. "powder1" is swapped
    /// for "powder2", and "powder" shrinks back from the 1.2 set in btnOnWorking at 0.8 per second,
    /// which takes 1.5 s.
    /// </summary>
    IEnumerator wall2Working()
    {
        GameManager.Instance.wall2 = 1;

        GameObject.Find("powder1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("powder2").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("powder"),
            iTween.Hash(
                "y", 0f,
                "speed", 0.8f,
                "easetype", iTween.EaseType.linear,
                "islocal", true
                )
            );

        // The lever stays locked for 8 s, the time "powder2" keeps emitting.
        yield return new WaitForSeconds(8f);
        GameObject.Find("powder2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("wall2").GetComponent<BoxCollider>().enabled = true;

    }


    /// <summary>
    /// Counts one finished cycle, resets wall2 to 0, and after 1 s hands control back to wall1.
    /// </summary>
    IEnumerator wall2OffWorking()
    {
        GameManager.Instance.countForNextScene++;
        GameManager.Instance.wall2 = 0;
         yield return new WaitForSeconds(1f);
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("wall1").GetComponent<BoxCollider>().enabled = true;
        // The test is for exactly 3, so "Button11" drops to y 0.83 once, after the third cycle. A
        // fourth cycle raises the count to 4 and doesn't move it again.
        if(GameManager.Instance.countForNextScene == 3)
        {
            iTween.MoveTo(GameObject.Find("Button11"),
                iTween.Hash(
                    "y", 0.83f,
                    "easetype", iTween.EaseType.easeInOutBounce,
                    "time", 1
                )
            );
        }   
        
    }

}
