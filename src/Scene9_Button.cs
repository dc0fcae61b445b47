/*
 * Drives the clickable sprites of a packing-line scene, routing each press by the clicked object's
 * name into sounds, particles and iTween moves. Pressing leverOff starts the belt and wheels and
 * counts a run in GameManager.Instance.nextScene. Pressing leverOn stops them and shows On11. On11
 * starts machine 1, whose steps hand off through iTween onComplete callbacks (m1MoveLeft,
 * bag1Sealed, m1off) until Off11 appears. On22 and Off22 follow the same pattern for machine 2.
 * Every branch disables the pressed object's collider and sprite, so it cannot be pressed again
 * until a later step re-enables it.
 */
using UnityEngine;
using System;
using System.Collections;


/// <summary>
/// The BoxCollider is required because Unity sends OnMouseDown and OnMouseUp only to objects with a
/// collider, and each press branch switches this collider off to block repeat presses.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Scene9_Button : MonoBehaviour
{
	bool isDrag;




	/// <summary>
	/// Raised on every press before the name checks run; the null check skips it when nothing is
	/// subscribed.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	/// <summary>
	/// Raised on every release, just before the object is put back at
	/// GameManager.Instance.old_position.
	/// </summary>
	public event Action ActionUpEvent;




	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint in OnMouseDown.
	/// </summary>
	Vector3 screenPoint;
	Vector3 offset;
	void OnMouseDown()
	{
		// Converts the mouse position to world space at depth screenPoint.z and keeps the
		// object-minus-pointer difference.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The cursor stays hidden for the whole press; OnMouseUp shows it again.
		Cursor.visible = false;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
		isDrag = true;
		// The press position goes into the shared GameManager so OnMouseUp can return the object
		// to it. Every Scene9_Button writes the same field, so it holds the most recently pressed
		// object's position.
		GameManager.Instance.old_position = gameObject.transform.position;
		// Starting the line clears both machine flags and swaps the lever to the leverOn sprite.
		// It also disables this collider, which stays off until btnOffWorking re-enables it.
		if (transform.name == "leverOff")
		{
			GameManager.Instance.m2Used = false;
			GameManager.Instance.m1Used = false;
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("belt").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("GudGud").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("ps").GetComponent<AudioSource>().Play();
			GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("leverOn").GetComponent <SpriteRenderer>().enabled = true;

			// Resume lets any paused tween on line continue. MoveTo then adds a looping linear
			// move along local x to 14.19 at 3 units per second.
			iTween.Resume(GameObject.Find ("line"));
			iTween.MoveTo(GameObject.Find ("line"), iTween.Hash("x", 14.19f, "speed", 3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
			// All eighteen wheels, w through w (17), get the same treatment. Resume undoes the
			// Pause applied in offWheels, and RotateBy adds a looping linear z rotation at speed
			// 100.
			iTween.Resume(GameObject.Find ("w"));
			iTween.Resume(GameObject.Find ("w (1)"));
			iTween.Resume(GameObject.Find ("w (2)"));
			iTween.Resume(GameObject.Find ("w (3)"));
			iTween.Resume(GameObject.Find ("w (4)"));
			iTween.Resume(GameObject.Find ("w (5)"));
			iTween.Resume(GameObject.Find ("w (6)"));
			iTween.Resume(GameObject.Find ("w (7)"));
			iTween.Resume(GameObject.Find ("w (8)"));
			iTween.Resume(GameObject.Find ("w (9)"));
			iTween.Resume(GameObject.Find ("w (10)"));
			iTween.Resume(GameObject.Find ("w (11)"));
			iTween.Resume(GameObject.Find ("w (12)"));
			iTween.Resume(GameObject.Find ("w (13)"));
			iTween.Resume(GameObject.Find ("w (14)"));
			iTween.Resume(GameObject.Find ("w (15)"));
			iTween.Resume(GameObject.Find ("w (16)"));
			iTween.Resume(GameObject.Find ("w (17)"));
			iTween.RotateBy(GameObject.Find ("w"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (1)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (2)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (3)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (4)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (5)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (6)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (7)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (8)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (9)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (10)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (11)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (12)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (13)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (14)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (15)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (16)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy(GameObject.Find ("w (17)"), iTween.Hash("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			// Counts this run and, after a delay, resets the bag seals; see changeCocunuts.
			StartCoroutine (changeCocunuts ());
		}

		// Stopping the line silences the belt, swaps the lever sprite back to leverOff, and shows
		// On11 and makes it clickable. leverOff's sprite returns here, but its collider is only
		// re-enabled later in btnOffWorking.
		if (transform.name == "leverOn")
		{
			GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("click").GetComponent<AudioSource>().Play();
			GameObject.Find ("belt").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("GudGud").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("ps").GetComponent<AudioSource>().Play();
			GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("leverOff").GetComponent <SpriteRenderer>().enabled = true;
			GameObject.Find ("On11").GetComponent <SpriteRenderer>().enabled = true;
			GameObject.Find ("On11").GetComponent <BoxCollider>().enabled = true;
			// The blink runs until On11 is pressed. offWheels freezes the wheels 0.1 s after this
			// press.
			StartCoroutine (btnOnBlink ());
			StartCoroutine (offWheels ());
		}

		// The four machine buttons share one pattern: click sound and hit particles, hide the
		// button and its collider, then hand off to a coroutine. The machine 1 buttons play Hit1,
		// and the machine 2 buttons play Hit2.
		if (transform.name == "On11")
		{
			GameObject.Find ("click").GetComponent<AudioSource>().Play();
			GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
			GetComponent<BoxCollider> ().enabled = false;
			GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (btnOnWorking ());
		}

		if (transform.name == "Off11")
		{
			GameObject.Find ("click").GetComponent<AudioSource>().Play();
			GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
			GetComponent<BoxCollider> ().enabled = false;
			GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (btnOffWorking ());
		}

		if (transform.name == "On22")
		{
			GameObject.Find ("click").GetComponent<AudioSource>().Play();
			GameObject.Find ("Hit2").GetComponent<ParticleSystem> ().Play ();
			GetComponent<BoxCollider> ().enabled = false;
			GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (btnOn2Working ());
		}

		if (transform.name == "Off22")
		{
			GameObject.Find ("click").GetComponent<AudioSource>().Play();
			GameObject.Find ("Hit2").GetComponent<ParticleSystem> ().Play ();
			GetComponent<BoxCollider> ().enabled = false;
			GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine (btnOff22Working ());
		}
	}

	/// <summary>
	/// Shows the cursor again, raises ActionUpEvent, then snaps the object back to the position
	/// stored at the last press.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
		gameObject.transform.position = GameManager.Instance.old_position;
	}

	/// <summary>
	/// After 0.1 s, Pause freezes each wheel's looping RotateBy at its current angle. The next
	/// leverOff press resumes them.
	/// </summary>
	IEnumerator offWheels() {

		yield return new WaitForSeconds (0.1f);
		iTween.Pause (GameObject.Find ("w"));
		iTween.Pause(GameObject.Find ("w (1)"));
		iTween.Pause(GameObject.Find ("w (2)"));
		iTween.Pause(GameObject.Find ("w (3)"));
		iTween.Pause(GameObject.Find ("w (4)"));
		iTween.Pause(GameObject.Find ("w (5)"));
		iTween.Pause(GameObject.Find ("w (6)"));
		iTween.Pause(GameObject.Find ("w (7)"));
		iTween.Pause(GameObject.Find ("w (8)"));
		iTween.Pause(GameObject.Find ("w (9)"));
		iTween.Pause(GameObject.Find ("w (10)"));
		iTween.Pause(GameObject.Find ("w (11)"));
		iTween.Pause(GameObject.Find ("w (12)"));
		iTween.Pause(GameObject.Find ("w (13)"));
		iTween.Pause(GameObject.Find ("w (14)"));
		iTween.Pause(GameObject.Find ("w (15)"));
		iTween.Pause(GameObject.Find ("w (16)"));
		iTween.Pause(GameObject.Find ("w (17)"));
	}
	/// <summary>
	/// Runs on each leverOff press, and the counter rises before the 2.7 s wait. Scene9_Main.Start
	/// resets it to 0, so presses one and two read 1 and 2 and skip the check. The third reads 3,
	/// and Button9 bounces down to y -2.23 over 1 s with Gud particles; a fourth press reads 4 and
	/// skips it.
	/// </summary>
	IEnumerator changeCocunuts(){

		GameManager.Instance.nextScene += 1;
		yield return new WaitForSeconds (2.7f);

		// At speed 400 the seals shrink to local x 0 almost at once, ready to grow again in
		// sealingM1, sealingBag2 or sealingM2.
		iTween.ScaleTo(GameObject.Find("seal1"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "speed", 400f, "islocal", true));
		iTween.ScaleTo(GameObject.Find("seal2"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "speed", 400f, "islocal", true));

		// Orders 7 and 8 keep each seal drawn directly above its bag. btnOffWorking raises the
		// same pairs to 11 and 12.
		GameObject.Find("bag1").GetComponent<SpriteRenderer>().sortingOrder = 7;
		GameObject.Find("seal1").GetComponent<SpriteRenderer>().sortingOrder = 8;

		GameObject.Find("bag2").GetComponent<SpriteRenderer>().sortingOrder = 7;
		GameObject.Find("seal2").GetComponent<SpriteRenderer>().sortingOrder = 8;

		if (GameManager.Instance.nextScene == 3) {
			iTween.MoveTo (GameObject.Find ("Button9"), iTween.Hash ("y", -2.23f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
			GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("ps").GetComponent<AudioSource>().Play();
		}
	}


	/// <summary>
	/// Blinks every 1.2 s: 1 s bright, then 0.2 s dark. Each cycle starts a fresh coroutine while
	/// On11 is shown; pressing On11 hides it and ends the loop.
	/// </summary>
	IEnumerator btnOnBlink(){

		yield return new WaitForSeconds(1.0f);
		GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

		if (GameObject.Find("On11").GetComponent<SpriteRenderer>().enabled)
			StartCoroutine (this.btnOnBlink ());
	}

	/// <summary>
	/// Starts machine 1. The machineMove sound plays first, and 0.1 s later packingMachine1 moves
	/// to local x 3.35 at 1 unit per second. On arrival iTween calls m1MoveLeft on this object by
	/// name. The pin and packing-machine2 animators switch on at the same time and stay on until
	/// Off11 is pressed.
	/// </summary>
	IEnumerator btnOnWorking (){
		GameObject.Find ("machineMove").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("packingMachine1"), iTween.Hash("x", 3.35f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "m1MoveLeft", "onCompleteTarget", gameObject));
		GameObject.Find ("packing-machine2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("pin").GetComponent<Animator> ().enabled = true;

	}

	/// <summary>
	/// The onComplete target of btnOnWorking's move; its name must match that string, or the chain
	/// stops here.
	/// </summary>
	public void m1MoveLeft (){

		StartCoroutine (sealingM1 ());
	}

	/// <summary>
	/// wheel is resumed and turned once (no loop type) while packingMachine1 heads back to local x
	/// 0.86. seal1 starts growing 0.1 s later.
	/// </summary>
	IEnumerator sealingM1(){

		iTween.Resume (GameObject.Find ("wheel"));
		iTween.RotateBy(GameObject.Find ("wheel"), iTween.Hash("z", 45f, "speed", 100f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo(GameObject.Find("packingMachine1"), iTween.Hash("x", 0.86f, "easetype", iTween.EaseType.linear, "speed", 0.65f, "islocal", true));
		yield return new WaitForSeconds(0.1f);
		// When the seal1 grows to x 1.22, iTween calls "bag1Sealed" on this object.
		iTween.ScaleTo(GameObject.Find("seal1"), iTween.Hash("x", 1.22f, "easetype", iTween.EaseType.linear, "speed", 0.35f, "islocal", true, "onComplete", "bag1Sealed", "onCompleteTarget", gameObject));
		GameObject.Find ("seal").GetComponent<AudioSource> ().Play ();
		}

	/// <summary>
	/// Called by name when seal1 finishes growing in sealingM1; it moves the cycle on to the second
	/// bag.
	/// </summary>
	public void bag1Sealed(){

		StartCoroutine (sealingBag2 ());
	}

	/// <summary>
	/// The machine heads to local x -4.28. seal2 starts growing after a fixed 4 s, whether or not
	/// that move has finished. When seal2 reaches x 1.22, iTween calls m1off.
	/// </summary>
	IEnumerator sealingBag2(){
		iTween.MoveTo(GameObject.Find("packingMachine1"), iTween.Hash("x", -4.28f, "easetype", iTween.EaseType.linear, "speed", 0.8f, "islocal", true));

		yield return new WaitForSeconds(4);
		iTween.ScaleTo(GameObject.Find("seal2"), iTween.Hash("x", 1.22f, "easetype", iTween.EaseType.linear, "speed", 0.65f, "islocal", true, "onComplete", "m1off", "onCompleteTarget", gameObject));

	}

	/// <summary>
	/// Ends machine 1's run: it stops the machine and seal sounds, then shows Off11 and makes it
	/// clickable, blinking until pressed.
	/// </summary>
	public void m1off(){

		GameObject.Find ("machineMove").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("seal").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Off11").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("Off11").GetComponent <BoxCollider>().enabled = true;
		StartCoroutine (btnOff11Blink());

	}

	/// <summary>
	/// Uses the same 1 s bright, 0.2 s dark cycle as btnOnBlink, on Off11. The loop ends after the
	/// cycle in which Off11's sprite is found disabled, which happens once Off11 is pressed.
	/// </summary>
	IEnumerator btnOff11Blink(){

		yield return new WaitForSeconds(1.0f);
		GameObject.Find("Off11").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Off11").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

		if (GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled)
			StartCoroutine (this.btnOff11Blink ());
	}

	/// <summary>
	/// Pressing Off11 ends machine 1. After 0.1 s the animators stop and packingMachine1 is sent to
	/// (3.35, 3.14) at speed 100, so it arrives almost immediately. m1Used is set, and leverOff
	/// plus the hand11 hint become available for the next run.
	/// </summary>
	IEnumerator btnOffWorking (){

		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("pin").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("packing-machine2").GetComponent<Animator> ().enabled = false;
		iTween.MoveTo(GameObject.Find("packingMachine1"), iTween.Hash("x", 3.35f, "y", 3.14f, "easetype", iTween.EaseType.linear, "speed", 100f, "islocal", true));
		GameManager.Instance.m1Used = true;
		GameObject.Find ("leverOff").GetComponent <BoxCollider>().enabled = true;
		GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = true;

		// Raises the bags and seals to 11 and 12. changeCocunuts drops them back to 7 and 8 after
		// the next leverOff press.
		GameObject.Find("bag1").GetComponent<SpriteRenderer>().sortingOrder = 11;
		GameObject.Find("seal1").GetComponent<SpriteRenderer>().sortingOrder = 12;

		GameObject.Find("bag2").GetComponent<SpriteRenderer>().sortingOrder = 11;
		GameObject.Find("seal2").GetComponent<SpriteRenderer>().sortingOrder = 12;
	}

	IEnumerator btnOn22Blink(){

		yield return new WaitForSeconds(1.0f);
		GameObject.Find("On22").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("On22").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

		StartCoroutine (this.btnOn22Blink ());
	}
	/// <summary>
	/// Machine 2 starts after a 1 s wait. packingMachine2 moves to local y 2.97, and iTween calls
	/// m2MoveLeft on arrival.
	/// </summary>
	IEnumerator btnOn2Working (){

		yield return new WaitForSeconds(1f);
		GameObject.Find ("machineMove").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("GudGud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("ps").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("packingMachine2"), iTween.Hash("y", 2.97f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "m2MoveLeft", "onCompleteTarget", gameObject));

	}

	/// <summary>
	/// The onComplete target named in btnOn2Working; its name must match that string.
	/// </summary>
	public void m2MoveLeft (){

		StartCoroutine (sealingM2 ());
	}

	/// <summary>
	/// The seal sound starts before the move. seal2 starts growing 0.1 s after packingMachine2 sets
	/// off toward local x -3.99, and m2Off runs when seal2 reaches x 1.22.
	/// </summary>
	IEnumerator sealingM2(){

		GameObject.Find ("seal").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("packingMachine2"), iTween.Hash("x", -3.99f, "easetype", iTween.EaseType.linear, "speed", 0.6f, "islocal", true));
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(GameObject.Find("seal2"), iTween.Hash("x", 1.22f, "easetype", iTween.EaseType.linear, "speed", 0.7f, "islocal", true, "onComplete", "m2Off", "onCompleteTarget", gameObject));

	}

	/// <summary>
	/// Mirrors m1off for machine 2: it stops both sounds, shows Off22 and makes it clickable, then
	/// blinks it.
	/// </summary>
	public void m2Off(){

		GameObject.Find ("machineMove").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("seal").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Off22").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("Off22").GetComponent <BoxCollider>().enabled = true;
		StartCoroutine (btnOff22Blink());

	}

	/// <summary>
	/// Uses the same blink cycle on Off22, ending once Off22's sprite is disabled by its press.
	/// </summary>
	IEnumerator btnOff22Blink(){

		yield return new WaitForSeconds(1.0f);
		GameObject.Find("Off22").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Off22").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

		if (GameObject.Find("Off22").GetComponent<SpriteRenderer>().enabled)
			StartCoroutine (this.btnOff22Blink ());
	}

	/// <summary>
	/// After 0.2 s, packingMachine2 moves to (-1.96, 3.5) at speed 3 and m2Used is set. Unlike
	/// btnOffWorking, this step changes no lever, hint or sorting order.
	/// </summary>
	IEnumerator btnOff22Working (){

		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("packingMachine2"), iTween.Hash("x", -1.96f, "y", 3.5f, "easetype", iTween.EaseType.linear, "speed", 3f, "islocal", true));
		GameManager.Instance.m2Used = true;

	}

}
