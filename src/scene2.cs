/*
 * Runs a step-by-step carriage builder scene. After an intro animation, the player picks a body
 * design, its colour, two wheels and a horse, and the finished carriage rides off before the next
 * scene loads. None of the step methods are called from inside this class; each one moves one
 * panel out and the next in with iTween, and records the choice on GameManager.Instance. ok_step
 * links the colour and horse methods to ok_btn, and design links bhagi_designs to tyre_fun. Slots
 * 0 to 7 of carriage_sprites collect the body, wheels, horse and legs for later scenes.
 */
using UnityEngine;
using System.Collections;
public class scene2 : MonoBehaviour {
	
	/// <summary>
	/// Stays 0 until a colour or horse is chosen, and ok_btn does nothing while it is 0.
	/// </summary>
	int ok_step;
	/// <summary>
	/// Body sprites for design 1, indexed by colour minus one in bhagi1_color; bhagi2 and bhagi3
	/// serve designs 2 and 3 the same way.
	/// </summary>
	public Sprite[] bhagi1;
	public Sprite[] bhagi2;
	public Sprite[] bhagi3;
	/// <summary>
	/// Entries 2 to 5 are put on tyre1 and tyre2 for designs 2 and 3, so with design 1 those wheels
	/// keep the sprites they start with.
	/// </summary>
	public Sprite[] tyres;
	/// <summary>
	/// horse_change switches these objects so that just the picked horse shows. The sprite it
	/// stores for the horse is still read by looking up the name horse1 to horse3.
	/// </summary>
	public GameObject horse1;
	public GameObject horse2;
	public GameObject horse3;
	/// <summary>
	/// tyre_fun indexes these by design minus one, and each entry needs a BoxCollider because
	/// tyre_fun sets its trigger flag.
	/// </summary>
	public GameObject[] tyresmall;
	public GameObject[] tyrelarge;
	/// <summary>
	/// ok_btn hides this after each confirmation and horse_change shows it again, while the colour
	/// methods slide the same button by its name "ok".
	/// </summary>
	public GameObject ok;
	public GameObject bhagi;
	public GameObject horse;
	/// <summary>
	/// Stays 0 until bhagi_designs runs, and with 0 tyre_fun only turns on the indicator.
	/// </summary>
	int design=0;
	/// <summary>
	/// Never goes past 1, because tyre_fun raises it only while it is 0.
	/// </summary>
	int small_tyre_offered=0;
	public GameObject indicator;
	// Use this for initialization
	IEnumerator Start () {
		
		// Forces a 3:2 view so the fixed world coordinates used by the tweens below land in the
		// same place on any screen shape.
		Camera.main.aspect = 3f / 2f;
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BOTTOM_RIGHT);

		// The object named "1" drops in with a bounce, stays two seconds, then rises back to y
		// 3.97 over one second.
		iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y",1.69f,"time",1f, "easetype", iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds(2);
		
		iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y",3.97f,"time",1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1);

		// Both clouds loop forever, and LoopType.loop restarts each one from its start point
		// instead of reversing it.
		iTween.MoveTo(GameObject.Find("cloud_1"), iTween.Hash("x",-7.64f,"time",8f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud"), iTween.Hash("x",7.29f,"time",6f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		yield return new WaitForSeconds(3);
		
		// The design button starts moving six seconds after the scene starts (2 + 1 + 3 seconds of
		// waits).
		iTween.MoveTo(GameObject.Find("bhagi_btn"), iTween.Hash("y",-2.43f,"time",1f, "easetype", iTween.EaseType.easeOutBounce));
		
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The Back key, which Unity reports as Escape on Android, returns to "scene 1" after the
		// sample carriage object is destroyed.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Destroy (GameObject.Find ("sample1_bhagi"));
			
			Application.LoadLevel("scene 1");
		}
	}

	/// <summary>
	/// The bhagi button is deactivated here and nothing in this class turns it back on. The design
	/// panel bhaagi_grid slides in to x 0.24.
	/// </summary>
	void bhagi_grid()
	{
		GameObject.Find ("Hit_03 (3)").GetComponent<ParticleSystem> ().Play ();
		bhagi.SetActive (false);
		iTween.MoveTo (GameObject.Find ("bhaagi_grid"), iTween.Hash ("x", 0.24f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce));
	}

	/// <summary>
	/// a is the body design, 1 to 3. It is kept in design and later read by tyre_fun. Designs 2 and
	/// 3 also swap the wheel sprites to tyres[2..5] and move the wheels to fit that body, so tyres
	/// needs at least six entries.
	/// </summary>
	IEnumerator bhagi_designs(int a)
	{
		if(a==1)
		{
			design = 1;
			GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
			// Design 1 slides the design panel to x -10.92, and designs 2 and 3 use -9.55. In
			// every case the colour panel moves in to x -0.01 only after the one-second wait, so
			// the two moves run one after the other.
			iTween.MoveTo(GameObject.Find("bhaagi_grid"),iTween.Hash("x",-10.92f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
	    	yield return new WaitForSeconds(1);	
			iTween.MoveTo(GameObject.Find("bagi1_grid"),iTween.Hash("x",-0.01f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
		}
		if(a==2)
		{
			design = 2;
			GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
			// Wheel sprites and positions are set before they are shown. change_tyre later enables
			// the renderers and copies whatever sprite is set at that time.
			GameObject.Find("tyre1").GetComponent<SpriteRenderer>().sprite = tyres[2];
 			GameObject.Find("tyre2").GetComponent<SpriteRenderer>().sprite = tyres[3];
			GameObject.Find("tyre1").transform.localPosition = new Vector3 (1.22f, -1.28f, 0);
			GameObject.Find("tyre2").transform.localPosition = new Vector3 (-0.87f, -1.37f, 0);

			iTween.MoveTo(GameObject.Find("bhaagi_grid"),iTween.Hash("x",-9.55f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
			yield return new WaitForSeconds(1);	
			iTween.MoveTo(GameObject.Find("bagi2_grid"),iTween.Hash("x",-0.01f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
		}
		if(a==3)
		{
			design = 3;
			GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
			GameObject.Find("tyre1").GetComponent<SpriteRenderer>().sprite = tyres[4];
			GameObject.Find("tyre2").GetComponent<SpriteRenderer>().sprite = tyres[5];
			GameObject.Find("tyre1").transform.localPosition = new Vector3 (1.7f,-1.12f , 0);
			GameObject.Find("tyre2").transform.localPosition = new Vector3 (-1.66f ,-1.07f, 0);
			
			iTween.MoveTo(GameObject.Find("bhaagi_grid"),iTween.Hash("x",-9.55f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
			yield return new WaitForSeconds(1);	
			iTween.MoveTo(GameObject.Find("bagi3_grid"),iTween.Hash("x",-0.01f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
		}
	}

	/// <summary>
	/// a is the 1-based colour index, so a must be at least 1 and no greater than bhagi1.Length.
	/// The chosen body sprite goes to slot 0 of GameManager.Instance.carriage_sprites for later
	/// scenes.
	/// </summary>
	IEnumerator bhagi1_color(int a)
	{
		GameManager.Instance.bhagi = 1;
		ok_step = 1;
		GameObject.Find("sample1_bhagi").GetComponent<SpriteRenderer>().enabled =true;
		// A value of 1 picks bhagi1[0]. The sample renderer is enabled first, so the colour shows
		// at once.
		GameObject.Find("sample1_bhagi").GetComponent<SpriteRenderer>().sprite = bhagi1[a-1];

		// The colour panel moves off to x 9.6 and comes back after two seconds to x -0.54, a
		// little left of where it entered at x -0.01, while the OK button bounces up.
		iTween.MoveTo(GameObject.Find("bagi1_grid"),iTween.Hash("x",9.6f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("bagi1_grid"),iTween.Hash("x",-0.54f,"time",1f,"easetype",iTween.EaseType.linear));

		iTween.MoveTo(GameObject.Find("ok"),iTween.Hash("y",-2.64f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
		// Each colour pick overwrites slot 0, so the last pick is the one kept.
		GameManager.Instance.carriage_sprites [0] = bhagi1 [a - 1];
		Debug.Log (GameManager.Instance.carriage_sprites [0]);
		yield return new WaitForSeconds(1);

	}

	/// <summary>
	/// Same flow as bhagi1_color for design 2, reading bhagi2 and setting both ok_step and
	/// GameManager.Instance.bhagi to 2, but with no final wait.
	/// </summary>
	IEnumerator bhagi2_color(int a)
	{
		GameManager.Instance.bhagi = 2;
		ok_step = 2;
		GameObject.Find("sample1_bhagi").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("sample1_bhagi").GetComponent<SpriteRenderer>().sprite = bhagi2[a-1];
		
		iTween.MoveTo(GameObject.Find("bagi2_grid"),iTween.Hash("x",9.6f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("bagi2_grid"),iTween.Hash("x",-0.54f,"time",1f,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("ok"),iTween.Hash("y",-2.64f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
		GameManager.Instance.carriage_sprites [0] = bhagi2 [a - 1];
		Debug.Log (GameManager.Instance.carriage_sprites [0]);
	}

	/// <summary>
	/// Same flow as bhagi1_color for design 3, reading bhagi3 and setting both ok_step and
	/// GameManager.Instance.bhagi to 3.
	/// </summary>
	IEnumerator bhagi3_color(int a)
	{
		GameManager.Instance.bhagi = 3;
		ok_step = 3;
		GameObject.Find("sample1_bhagi").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("sample1_bhagi").GetComponent<SpriteRenderer>().sprite = bhagi3[a-1];
		
		iTween.MoveTo(GameObject.Find("bagi3_grid"),iTween.Hash("x",9.6f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("bagi3_grid"),iTween.Hash("x",-0.54f,"time",1f,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("ok"),iTween.Hash("y",-2.64f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
		GameManager.Instance.carriage_sprites [0] = bhagi3 [a - 1];
		Debug.Log (GameManager.Instance.carriage_sprites [0]);
	}

	/// <summary>
	/// a picks wheel 1 or 2. Its sprite is shown, its button is disabled so it fires once, and its
	/// sprite is stored in carriage_sprites slot 1 or 2.
	/// </summary>
	void change_tyre(int a)
	{
		if (a == 1) {
			GameObject.Find ("tyre1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tyre_1").GetComponent<tk2dButton>().enabled = false;
			// The stored sprite is whatever bhagi_designs put on the wheel, so for design 1 it is
			// the wheel's starting sprite.
			GameManager.Instance.carriage_sprites [1] = GameObject.Find ("tyre1").GetComponent<SpriteRenderer> ().sprite;
            Debug.Log (GameManager.Instance.carriage_sprites [1]);
		}
		if (a == 2) 
		{
			GameObject.Find ("tyre2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("tyre_2").GetComponent<tk2dButton>().enabled = false;
			GameManager.Instance.carriage_sprites [2] = GameObject.Find ("tyre2").GetComponent<SpriteRenderer> ().sprite;
			 Debug.Log (GameManager.Instance.carriage_sprites [2]);

		}
	}

	/// <summary>
	/// ok_step is set to the body design by the colour methods (1 to 3) and to 4 by horse_change, so
	/// one OK button first confirms the body and later the horse. Any other value leaves the
	/// coroutine doing nothing.
	/// </summary>
	IEnumerator ok_btn()
	{
		if(ok_step == 1)
		{
			// Steps 1 to 3 differ in which colour panel leaves. Each one then brings in tyre_btn,
			// hides ok, and after another second starts the glow turning in a loop.
			GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo(GameObject.Find("bagi1_grid"),iTween.Hash("x",-9.85f,"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1);
			
			iTween.MoveTo(GameObject.Find("tyre_btn"),iTween.Hash("y",-2.54f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
			ok.SetActive(false);
			yield return new WaitForSeconds(1);
			// The glow keeps turning until the first call to tyre_fun pauses it.
			iTween.RotateBy(GameObject.Find("glow"),iTween.Hash("z",180,"speed",150f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}


		if (ok_step == 2) 
		{
			GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo(GameObject.Find("bagi2_grid"),iTween.Hash("x",-9.85f,"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1);
			
			iTween.MoveTo(GameObject.Find("tyre_btn"),iTween.Hash("y",-2.54f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
			ok.SetActive(false);
			yield return new WaitForSeconds(1);
			iTween.RotateBy(GameObject.Find("glow"),iTween.Hash("z",360,"speed",150f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		
		if (ok_step == 3) 
		{
			GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo(GameObject.Find("bagi3_grid"),iTween.Hash("x",-9.85f,"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1);
			
			iTween.MoveTo(GameObject.Find("tyre_btn"),iTween.Hash("y",-2.54f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
			ok.SetActive(false);
			yield return new WaitForSeconds(1);
			iTween.RotateBy(GameObject.Find("glow"),iTween.Hash("z",360,"speed",150f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}

		// Step 4 ends the scene. After the horse panel leaves, the chosen horse's animator starts,
		// both wheels turn once, and the sample carriage moves to x 11.33 over eight seconds while
		// its sound plays.
		if (ok_step == 4) 
		{
			GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo(GameObject.Find("horse_grid"),iTween.Hash("x",-9.85f,"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1);
			ok.SetActive(false);
			// GameManager.Instance.horse comes from a button's itemNumber in horse_change, so a
			// branch here runs only if that number is 1, 2 or 3.
			if (GameManager.Instance.horse == 1) {
				GameObject.Find ("horse_1").GetComponent<Animator> ().enabled = true;
				iTween.RotateBy(GameObject.Find("tyre1"),iTween.Hash("z",-360,"speed",50f,"easetype",iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("tyre2"),iTween.Hash("z",-360,"speed",50f,"easetype",iTween.EaseType.linear));
				GameObject.Find("sample1_bhagi").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("sample1_bhagi"),iTween.Hash("x",11.33f,"time",8f,"easetype",iTween.EaseType.linear));
				// The ten-second wait outlasts both the eight-second move and the 7.2-second wheel
				// turn (360 degrees at 50 per second). Only then does the sound stop and
				// LoadingScene get told to go to scene 3.
				yield return new WaitForSeconds(10);
				GameObject.Find("sample1_bhagi").GetComponent<AudioSource>().Stop();
				LoadingScene.SceneNumber = 3;
				Application.LoadLevel("LoadingScene");
			}
			if(GameManager.Instance.horse == 2)
			{
				GameObject.Find ("horse_2").GetComponent<Animator> ().enabled = true;
				iTween.RotateBy(GameObject.Find("tyre1"),iTween.Hash("z",-360,"speed",50f,"easetype",iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("tyre2"),iTween.Hash("z",-360,"speed",50f,"easetype",iTween.EaseType.linear));
				GameObject.Find("sample1_bhagi").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("sample1_bhagi"),iTween.Hash("x",11.33f,"time",8f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(10);
				GameObject.Find("sample1_bhagi").GetComponent<AudioSource>().Stop();
				LoadingScene.SceneNumber = 3;
				Application.LoadLevel("LoadingScene");
			}
			if(GameManager.Instance.horse == 3)
			{
				GameObject.Find ("horse_3").GetComponent<Animator> ().enabled = true;
				iTween.RotateBy(GameObject.Find("tyre1"),iTween.Hash("z",-360,"speed",50f,"easetype",iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("tyre2"),iTween.Hash("z",-360,"speed",50f,"easetype",iTween.EaseType.linear));
				GameObject.Find("sample1_bhagi").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("sample1_bhagi"),iTween.Hash("x",11.33f,"time",8f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(10);
				GameObject.Find("sample1_bhagi").GetComponent<AudioSource>().Stop();
				LoadingScene.SceneNumber = 3;
				Application.LoadLevel("LoadingScene");
			}
		}
	}

	/// <summary>
	/// Hides the horse button and moves all three per-design tyre panels out to x -9.46, then one
	/// second later brings the horse panel in to x -3.2.
	/// </summary>
	IEnumerator horse_grid()
	{
		GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
		horse.SetActive(false);
		iTween.MoveTo(GameObject.Find("bhagi1_tyre"),iTween.Hash("x",-9.46f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bhagi2_tyre"),iTween.Hash("x",-9.46f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bhagi3_tyre"),iTween.Hash("x",-9.46f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("horse_grid"),iTween.Hash("x",-3.2f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
	}

	/// <summary>
	/// Setting ok_step to 4 makes the next OK press start the ride. Only one of the three horse
	/// objects stays active.
	/// </summary>
	void horse_change(int a)
	{
		ok_step = 4;
		// Shows the OK button again after ok_btn hid it, so it can confirm the horse.
		ok.SetActive(true);
		if (a == 1) {
			// The stored number is the button's itemNumber, not a, and ok_btn branches on that
			// stored number.
			GameManager.Instance.horse = GameObject.Find ("horse1").GetComponent<tk2dButton> ().itemNumber;
			horse1.SetActive(true);
			horse2.SetActive(false);
			horse3.SetActive(false);
		}
		if (a == 2) 
		{
			GameManager.Instance.horse = GameObject.Find ("horse2").GetComponent<tk2dButton> ().itemNumber;
			horse1.SetActive(false);
			horse2.SetActive(true);
			horse3.SetActive(false);
			

		}
		if (a == 3) 
		{
			GameManager.Instance.horse = GameObject.Find ("horse3").GetComponent<tk2dButton> ().itemNumber;
			horse1.SetActive(false);
			horse2.SetActive(false);
			horse3.SetActive(true);
		
		}
		// Slots 3 to 7 of carriage_sprites hold the chosen horse's body and its four legs.
		GameManager.Instance.carriage_sprites [3] = GameObject.Find ("horse" + a).GetComponent<SpriteRenderer>().sprite;
		// GameObject.Find returns active objects only, which is why slot 3 is read after the
		// chosen horse is turned on above. The legs are looked up by the fixed names leg1 to leg4
		// whichever horse is picked.
		GameManager.Instance.carriage_sprites [4] = GameObject.Find ("leg1").GetComponent<SpriteRenderer>().sprite;
		GameManager.Instance.carriage_sprites [5] = GameObject.Find ("leg2").GetComponent<SpriteRenderer>().sprite;
		GameManager.Instance.carriage_sprites [6] = GameObject.Find ("leg3").GetComponent<SpriteRenderer>().sprite;
		GameManager.Instance.carriage_sprites [7] = GameObject.Find ("leg4").GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Offers the drag-and-drop tyres that match the chosen design. For example, with design 2 the
	/// first call raises small_tyre_offered from 0 to 1 and slides both tyresmall[1] and
	/// tyrelarge[1] to x 3.41.
	/// </summary>
	void tyre_fun()
	{
		indicator.SetActive(true);
		// design is the body design chosen in bhagi_designs (1 to 3) and picks which entry of
		// tyresmall and tyrelarge is used, so both arrays need at least three entries.
		if (design == 1) {
			if(small_tyre_offered==0)
			{
				// Pauses the looping glow started in ok_btn, which happens on the first call only.
				iTween.Pause(GameObject.Find("glow"));
			iTween.MoveTo(tyresmall[0],iTween.Hash("x", 3.41f, "time", 1f, "easetype", iTween.EaseType.linear));
			// On the first call small_tyre_offered is raised before the second check, so the small and
			// the large tyre for this design slide in together; later calls only repeat the large tyre.
			tyresmall[0].AddComponent<Drag>();
			// A trigger collider lets the dragged tyre pass through other colliders and still
			// report contacts.
			tyresmall[0].GetComponent<BoxCollider>().isTrigger = true;
			small_tyre_offered++;
			}
				         
			if(small_tyre_offered==1)
			{
		    iTween.MoveTo(tyrelarge[0],iTween.Hash("x", 3.41f, "time", 1f, "easetype", iTween.EaseType.linear));
			// Drag is added only if it is missing, because this branch runs on every later call,
			// while the small tyre's branch runs once and needs no check.
			if(!tyrelarge[0].GetComponent<Drag>()) tyrelarge[0].AddComponent<Drag>();
			tyrelarge[0].GetComponent<BoxCollider>().isTrigger = true;
			}

		}

		if (design == 2) {
			if(small_tyre_offered==0)
			{
				iTween.Pause(GameObject.Find("glow"));
				iTween.MoveTo(tyresmall[1],iTween.Hash("x", 3.41f, "time", 1f, "easetype", iTween.EaseType.linear));
				tyresmall[1].AddComponent<Drag>();
				tyresmall[1].GetComponent<BoxCollider>().isTrigger = true;
				small_tyre_offered++;
			}

			if(small_tyre_offered==1)
			{
				iTween.MoveTo(tyrelarge[1],iTween.Hash("x", 3.41f, "time", 1f, "easetype", iTween.EaseType.linear));
				// Same guard as design 1, so repeated calls do not stack Drag components on
				// tyrelarge[1].
				if(!tyrelarge[1].GetComponent<Drag>()) tyrelarge[1].AddComponent<Drag>();
				tyrelarge[1].GetComponent<BoxCollider>().isTrigger = true;
			}
			
		}

		if (design == 3) {
			if(small_tyre_offered==0)
			{
				iTween.Pause(GameObject.Find("glow"));
				iTween.MoveTo(tyresmall[2],iTween.Hash("x", 3.41f, "time", 1f, "easetype", iTween.EaseType.linear));
				tyresmall[2].AddComponent<Drag>();
				tyresmall[2].GetComponent<BoxCollider>().isTrigger = true;
				small_tyre_offered++;
			}
			
			if(small_tyre_offered==1)
			{
				iTween.MoveTo(tyrelarge[2],iTween.Hash("x", 3.41f, "time", 1f, "easetype", iTween.EaseType.linear));
				// Same guard for design 3, using tyrelarge[2].
				if(!tyrelarge[2].GetComponent<Drag>()) tyrelarge[2].AddComponent<Drag>();
				tyrelarge[2].GetComponent<BoxCollider>().isTrigger = true;
			}
			
		}
	
	}
}
