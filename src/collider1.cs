/*
 * Runs one trigger handler that drives several steps of a farm mini-game, picking what to do from
 * the name of the object this component sits on and filtering the other collider by its tag or
 * name. Most branches wait briefly, then play a particle system and an audio source looked up by
 * scene name, and show, hide, scale or move sprites, often with iTween. The bowl branch shares
 * progress through GameManager.Instance: p1 lets only one item through at a time, and wheatCount
 * counts delivered items, unlocking the "off" control when it reaches 4. The collider11 branch
 * loads bag1 through bag5 onto the truck in a chain, each load sliding the next bag forward, and
 * the fifth sends the truck away. Every lookup uses GameObject.Find, so the named objects must
 * exist and be active when the trigger fires.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no fields, so every piece of state it touches lives in scene objects or in
/// GameManager.Instance.
/// </summary>
public class collider1 : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}
	
	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so each yield pauses
	/// only this handler and not the frame. Each new entry starts its own coroutine, so overlapping
	/// entries run side by side.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		// The if chains are grouped by tool family. Only one name can match for a given object, so
		// at most one branch runs per entry.
		if(this.gameObject.transform.name == "ploughing1")
		{
			Debug.Log("in");
			// The other collider's tag is read only after this 0.1 s wait, not at the moment of
			// contact.
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				Debug.Log("in1");
				// If a named object is missing or inactive, Find returns null and the coroutine
				// stops here with an exception, skipping the lines after it.
				GameObject.Find("HitHit1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				// Ploughing reveals the mud sprite. The back branches below hide it again, so the
				// two groups act as a pair on the same "mud" objects.
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		else if(this.gameObject.transform.name == "ploughing2")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				Debug.Log("in1");
				GameObject.Find("HitHit2").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
		}		
		else if(this.gameObject.transform.name == "ploughing3")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				Debug.Log("in1");
				GameObject.Find("HitHit3").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// Unlike ploughing, this waits 1 s after the effect before hiding the mud sprite, so the
		// hit effect plays over the visible mud.
		if(this.gameObject.transform.name == "back1")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				Debug.Log("in1");
				GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				// During this second the other object may leave and re-enter, which starts another
				// coroutine that hides the sprite again.
				yield return new WaitForSeconds(1f);
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		else if(this.gameObject.transform.name == "back2")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(1f);
				Debug.Log("in1");
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		else if(this.gameObject.transform.name == "back3")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				GameObject.Find("Hit3").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(1f);
				Debug.Log("in1");
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		// The char branches share one "Spiral_02.1.2 Fairydust" effect and the "click" sound
		// instead of the per-slot Hit effects used above.
		if(this.gameObject.transform.name == "char1")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		else if(this.gameObject.transform.name == "char2")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		else if(this.gameObject.transform.name == "char3")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "mud")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// The waterCar branches react to "plant" rather than "mud".
		if(this.gameObject.transform.name == "waterCar1")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "plant")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				// Scales the plant's y toward 1.2 at speed 0.5. Because the target is absolute,
				// repeated entries restart the tween toward the same height rather than growing
				// the plant further.
				iTween.ScaleTo(col.gameObject, iTween.Hash("y", 1.2f,"speed", 0.5f, "easetype", iTween.EaseType.linear));
			}
		}
		else if(this.gameObject.transform.name == "waterCar2")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "plant")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				iTween.ScaleTo(col.gameObject, iTween.Hash("y", 1.2f,"speed", 0.5f, "easetype", iTween.EaseType.linear));
			}
		}	
		// The spray branches react to "insects" and hide the insect sprite. Only the renderer is
		// switched off, so the insect's collider is left as it was.
		if(this.gameObject.transform.name == "Spraychar1")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "insects")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		else if(this.gameObject.transform.name == "Spraychar2")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "insects")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		else if(this.gameObject.transform.name == "Spraychar3")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "insects")
			{
				Debug.Log("in1");
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		// The WheatChar branches stop the character on contact with "wheat": they pause its iTween
		// motion and disable its Animator, then reveal its matching "wheat-bundul" sprite.
		if(this.gameObject.transform.name == "WheatChar1")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "wheat")
			{
				Debug.Log("in1");
				// WheatChar1 is found by name rather than through this.gameObject. This resolves
				// to the same object only if no earlier object in the scene shares that name.
				iTween.Pause(GameObject.Find("WheatChar1"));				
				GameObject.Find("WheatChar1").GetComponent<Animator>().enabled = false;
				GameObject.Find("wheat-bundul1").GetComponent<SpriteRenderer>().enabled = true;
				// Scales the bundle to 1 on every axis, so it grows from whatever scale it was
				// placed at in the scene.
				iTween.ScaleTo(GameObject.Find("wheat-bundul1"), iTween.Hash("x",1f,"y",1f,"z",1f));
				GameObject.Find("Hit11").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		else if(this.gameObject.transform.name == "WheatChar2")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "wheat")
			{
				Debug.Log("in1");
				iTween.Pause(GameObject.Find("WheatChar2"));	
				GameObject.Find("Hit22").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				GameObject.Find("WheatChar2").GetComponent<Animator>().enabled = false;
				iTween.ScaleTo(GameObject.Find("wheat-bundul2"), iTween.Hash("x",1f,"y",1f,"z",1f));
				GameObject.Find("wheat-bundul2").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		else if(this.gameObject.transform.name == "WheatChar3")
		{
			Debug.Log("in");
			yield return new WaitForSeconds(0.1f);
			if (col.gameObject.transform.tag == "wheat")
			{
				Debug.Log("in1");
				GameObject.Find("Hit33").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				iTween.Pause(GameObject.Find("WheatChar3"));	
				iTween.ScaleTo(GameObject.Find("wheat-bundul3"), iTween.Hash("x",1f,"y",1f,"z",1f));	
				GameObject.Find("WheatChar3").GetComponent<Animator>().enabled = false;	
				GameObject.Find("wheat-bundul3").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		// The stoper11 branch matches the other collider by exact name, not tag, and waits only
		// after a name has matched.
		if(this.gameObject.transform.name == "stoper11")
		{
			if(col.gameObject.transform.name == "Cocunut1")
			{
				yield return new WaitForSeconds(0.1f);
				Debug.Log("enter stoper");
				// Pausing "line" freezes its running tweens. Enabling leverOn's BoxCollider makes
				// the lever able to receive hits, and the hand sprite appears as a hint.
				iTween.Pause(GameObject.Find("line"));
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("leverOn").GetComponent<BoxCollider>().enabled = true;
			}
			if(col.gameObject.transform.name == "bag1")
			{
				yield return new WaitForSeconds(0.1f);
				Debug.Log("enter stoper");
				iTween.Pause(GameObject.Find("line"));
				// bag1 shows hand11, while Cocunut1 above shows hand1. Both enable the same lever.
				GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("leverOn").GetComponent<BoxCollider>().enabled = true;
			}
		}
		// All three checks must pass before anything runs. Once p1 is false, further items are
		// ignored until other code sets it true again.
		if(this.gameObject.transform.name == "bowl" && col.gameObject.transform.tag == "wheatToSeprate" && GameManager.Instance.p1)
		{
			GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();	
			GameObject.Find("click5").GetComponent<AudioSource>().Play();		
			// p1 is cleared before the first yield. That way a second item entering during this
			// long sequence fails the check immediately.
			GameManager.Instance.p1=false;
			// Turns off the item's own collider so it cannot trigger this or other branches again
			// while it is animated.
			col.GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(0.5f);
			// Removes the item's Drag component after half a second, then raises its sortingOrder
			// to 3 so it draws above lower layers.
			Destroy(col.gameObject.GetComponent<Drag>());
			col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
			yield return new WaitForSeconds(0.1f);
			// The count goes up here, about 0.6 s after entry. The check further down reads it
			// roughly 10.3 s later (1+1+1+0.3+1+2+2+2), so it also sees increments made by other
			// coroutines in the meantime.
			GameManager.Instance.wheatCount++;
			// With "speed" given, the tween's duration comes from the distance to the local point
			// (-2.48, 0.5) at 5 units per second.
			iTween.MoveTo(col.gameObject,iTween.Hash("x",-2.48f,"y",0.5f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
			yield return new WaitForSeconds(1.0f);
			iTween.MoveTo(col.gameObject,iTween.Hash("y",0.3f,"easetype", iTween.EaseType.linear,"speed",2f,"islocal", true));
			yield return new WaitForSeconds(1.0f);
			// Scaling y to 0 flattens the item until it is no longer visible. The next move only
			// repositions it.
			iTween.ScaleTo(col.gameObject,iTween.Hash("y",0f,"easetype", iTween.EaseType.linear,"speed",2f,"islocal", true));
			yield return new WaitForSeconds(1.0f);
			iTween.MoveTo(col.gameObject,iTween.Hash("y",0.3f,"easetype", iTween.EaseType.linear,"speed",2f,"islocal", true));
			GameObject.Find("wheatFresh").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(0.3f);
			// Ping-pong looping keeps wheatFresh shaking on local x until the tween is stopped.
			// The wheatCount == 4 branch below hides the sprite but does not stop the tween.
			iTween.MoveTo(GameObject.Find("wheatFresh"),iTween.Hash("x",0.23f,"easetype", iTween.EaseType.linear,"speed",40f,"islocal", true,"looptype", iTween.LoopType.pingPong));
			yield return new WaitForSeconds(1.0f);
			// Reveals the grid of wheat sprites row by row, two seconds apart: the plain names
			// first, then the "(1)", "(2)" and "(3)" copies.
			GameObject.Find("wheat1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat3").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat4").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat5").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(2.0f);
			GameObject.Find("wheat1 (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat2 (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat3 (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat4 (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat5 (1)").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(2.0f);
			GameObject.Find("wheat1 (2)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat2 (2)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat3 (2)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat4 (2)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat5 (2)").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(2.0f);
			GameObject.Find("wheat1 (3)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat2 (3)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat3 (3)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat4 (3)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("wheat5 (3)").GetComponent<SpriteRenderer>().enabled = true;
			// Uses equality, so only the coroutine that reads a count of exactly 4 hides
			// wheatFresh and enables "off". For example, the fourth delivered item raises the
			// count from 3 to 4 and unlocks it, while a fifth would read 5 and skip this.
			if(GameManager.Instance.wheatCount == 4)
			{
				GameObject.Find("wheatFresh").GetComponent<SpriteRenderer>().enabled = false;
				yield return new WaitForSeconds(1.0f);
				// Swaps the hint from hand2 to hand1 and enables the "off" collider so the next
				// control can receive hits.
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("off").GetComponent<BoxCollider>().enabled = true;
			}
		}
		// The collider11 branch loads bags by exact name. Each bag block has the same shape and
		// differs only in its truck slot and in which bag it calls forward next.
		if(this.gameObject.transform.name=="collider11")
		{
			Debug.Log("enter11");
			if(col.gameObject.transform.name == "bag1")
			{
				Debug.Log("enter");
				// Effect and sound play at once, before any wait, so feedback is immediate on
				// contact.
				GameObject.Find ("GudGud").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("ps").GetComponent<AudioSource>().Play();
				// Removing Drag first and disabling the collider 0.1 s later stops the bag from
				// re-entering while it is being placed.
				Destroy(col.gameObject.GetComponent<Drag>());
				yield return new WaitForSeconds(0.1f);
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// Parenting to the truck before the local MoveTo makes the slot coordinates
				// relative to the truck, and makes the bag travel with it when the truck leaves.
				col.gameObject.transform.parent=GameObject.Find("truck").transform;
				yield return new WaitForSeconds(0.1f);
				// Slot local x values run 0.84, -0.19, -1.12, -2.07, -2.17 for bag1 to bag5, all
				// at y 1.27.
				iTween.MoveTo(col.gameObject,iTween.Hash("x",0.84f,"y",1.27f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				yield return new WaitForSeconds(0.1f);
				// Slides the next bag to local x -3.7 so it is ready to be dragged. bag5's block
				// has no next bag and instead finishes the sequence.
				iTween.MoveTo(GameObject.Find("bag2"),iTween.Hash("x",-3.7f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				
			}
			if(col.gameObject.transform.name == "bag2")
			{
				Debug.Log("enter");
				GameObject.Find ("GudGud").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("ps").GetComponent<AudioSource>().Play();
				Destroy(col.gameObject.GetComponent<Drag>());
				yield return new WaitForSeconds(0.1f);
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				col.gameObject.transform.parent=GameObject.Find("truck").transform;
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(col.gameObject,iTween.Hash("x",-0.19f,"y",1.27f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("bag3"),iTween.Hash("x",-3.7f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				
				
			}
			if(col.gameObject.transform.name == "bag3")
			{
				Debug.Log("enter");
				GameObject.Find ("GudGud").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("ps").GetComponent<AudioSource>().Play();
				Destroy(col.gameObject.GetComponent<Drag>());
				yield return new WaitForSeconds(0.1f);
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				col.gameObject.transform.parent=GameObject.Find("truck").transform;
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(col.gameObject,iTween.Hash("x",-1.12f,"y",1.27f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("bag4"),iTween.Hash("x",-3.7f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				
			}
			if(col.gameObject.transform.name == "bag4")
			{
				Debug.Log("enter");
				GameObject.Find ("GudGud").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("ps").GetComponent<AudioSource>().Play();
				Destroy(col.gameObject.GetComponent<Drag>());
				yield return new WaitForSeconds(0.1f);
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				col.gameObject.transform.parent=GameObject.Find("truck").transform;
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(col.gameObject,iTween.Hash("x",-2.07f,"y",1.27f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("bag5"),iTween.Hash("x",-3.7f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				
			}
			if(col.gameObject.transform.name == "bag5")
			{
				Debug.Log("enter");
				GameObject.Find ("GudGud").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("ps").GetComponent<AudioSource>().Play();
				Destroy(col.gameObject.GetComponent<Drag>());
				yield return new WaitForSeconds(0.1f);
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				col.gameObject.transform.parent=GameObject.Find("truck").transform;
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(col.gameObject,iTween.Hash( "x",-2.17f,"y",1.27f,"easetype", iTween.EaseType.linear,"speed",5f,"islocal", true));
				yield return new WaitForSeconds(0.1f);
				// Hides the hand1 hint, waits 2 s, then plays the trolley sound and starts the
				// departure.
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
				yield return new WaitForSeconds(2f);
				GameObject.Find("trolley moving (1)").GetComponent<AudioSource>().Play();
				// Drops Button11 to y -2.23 over 1 s with a bouncing ease.
				iTween.MoveTo(GameObject.Find("Button11"),iTween.Hash("y",-2.23f,"easetype", iTween.EaseType.easeInOutBounce,"time",1));
				// Drives the truck to x 9.26. Bags parented to it above ride along.
				iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",9.26f,"easetype", iTween.EaseType.linear,"time",1,"speed",3f));
				// Resumes any paused wheel tweens, then spins both wheels around local z in the
				// negative direction at speed 100 while the truck moves.
				iTween.Resume(GameObject.Find("wheel1"));
				iTween.Resume(GameObject.Find("wheel2"));
				iTween.RotateBy(GameObject.Find("wheel1"), iTween.Hash("z",-45f, "speed",100f, "easetype", iTween.EaseType.linear, "islocal",true));
				iTween.RotateBy(GameObject.Find("wheel2"), iTween.Hash("z",-45f, "speed", 100f, "easetype", iTween.EaseType.linear, "islocal",true));
			}
			
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
}
