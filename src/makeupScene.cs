/*
 * Runs a step-by-step make-up scene. Start plays an intro callout and raises the first menu
 * button, and btnobj lowers the pressed button and opens its panel. The palette handlers store a
 * choice in faceval, lipval or tatoval, and the matching sprite handler reads that choice to pick
 * a sprite array. The same script also handles trigger contact for the objects named spanch and
 * eyelush: each touched side fades in, and once both sides are done the tool is parked and the
 * next menu button rises. facecount, previous and the choice fields belong to each instance, while
 * instance and lipo are static.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class makeupScene : MonoBehaviour {

	public Sprite[] face,face2,lips,lips2,blush;
	int facecount;
	int faceval,lipval,tatoval;
	public Sprite[] lipstick_color,lipstick_color2,eyeblush1;
	public Sprite[] tato1;
	public  Sprite[] tato2;
	public  Sprite[] tato3;
	public  Sprite[] tato4;
	public static Sprite lipo;
	int previous=1;
	public static makeupScene instance;
	public GameObject[] lipsticSimple;
	public GameObject[] lipsticShading;
	// Use this for initialization
	IEnumerator Start () {
		Camera.main.aspect = 1.5f; 
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BOTTOM_CENTER);
		iTween.MoveTo (GameObject.Find ("callout"), iTween.Hash ("y", 1.69f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
		// The callout drops to y 1.69, holds for two seconds and then leaves. instance and
		// facecount are set only after these three seconds, so this object has not set
		// makeupScene.instance before then.
		yield return new WaitForSeconds (2.0f);
		iTween.MoveTo (GameObject.Find ("callout"), iTween.Hash ("y", 3.97f, "time", 1.0f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.0f);
		instance = this;
		facecount = 0;
		// Menu buttons rise to local y 292 here and when a step finishes (mbtn2 and mbtn4 in the
		// trigger handler); btnobj lowers the pressed one back to 0.
		iTween.MoveTo (GameObject.Find ("mbtn1"), iTween.Hash ("y", 292.0f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));

	}

	/// <summary>
	/// val names the button mbtn{val} and the panel it opens; the button component is disabled so
	/// it cannot be pressed again. Values 2 and 4 also reset the object named GameObject to the
	/// origin at scale 1.
	/// </summary>
	public void btnobj(int val)
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hitpart").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mbtn"+val).GetComponent<UnityEngine.UI.Button> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("mbtn"+val), iTween.Hash ("y", 0.0f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		if(val==2)
		{
			iTween.MoveTo (GameObject.Find ("GameObject"), iTween.Hash ("x", 0.0f,"y",0, "time", 1.0f,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("GameObject"), iTween.Hash ("x", 1,"y",1, "time", 1.0f,"easetype", iTween.EaseType.linear));
		}
		if(val==1||val==2||val==4)
		{
			iTween.MoveTo (GameObject.Find ("powderObject"+val), iTween.Hash ("x", -389f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		}
		else if(val==3)
		{
			// Step 3 dismisses both lipstick palettes and the powder panel and zooms GameObject
			// in. It also ends the lipstick tool: its Drag component is removed, its collider is
			// disabled and it is put back at a fixed position.
			iTween.MoveTo (GameObject.Find ("lipstickObject1"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (GameObject.Find ("lipstickObject2"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));

			iTween.MoveTo (GameObject.Find ("powderObject2"), iTween.Hash ("x", -710f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (GameObject.Find ("GameObject"), iTween.Hash ("x", -0.089926f,"y",0.39f, "time", 1.0f,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("GameObject"), iTween.Hash ("x", 1.702245f,"y",1.702245, "time", 1.0f,"easetype", iTween.EaseType.linear));
			GameObject.Destroy(GameObject.Find("lipstick").GetComponent<Drag>());
			GameObject.Find ("lipstick").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find ("lipstick").transform.position=new Vector2(-0.68f	,-1.68f);
			// With val 3 this moves powderObject3 to local x 82, the panel that blushfun and the
			// blush trigger later send off to 1460 or 1447.
			iTween.MoveTo (GameObject.Find ("powderObject"+val), iTween.Hash ("x", 82f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));

		}
		if(val==4)
		{
			iTween.MoveTo (GameObject.Find ("GameObject"), iTween.Hash ("x", 0.0f,"y",0, "time", 1.0f,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("GameObject"), iTween.Hash ("x", 1f,"y",1f, "time", 1.0f,"easetype", iTween.EaseType.linear));

		}
	}

	/// <summary>
	/// palette 1 or 2 chooses which powder palette shows and which sprite array powsprite will read.
	/// </summary>
	public void powderfun(int palette)
	{
		// Any value other than 1 or 2 is still stored, and powsprite then reads face2, but no
		// panel moves. The powerObject panels are separate from the powderObject menus.
		faceval = palette;
		GameObject.Find ("Clicks-14 (1)").GetComponent<AudioSource> ().Play ();
		if(palette==1)
		{
			iTween.MoveTo (GameObject.Find ("powerObject1"), iTween.Hash ("x", 103f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (GameObject.Find ("powerObject2"), iTween.Hash ("x", 1460f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		}
		else if(palette==2)
		{
			iTween.MoveTo (GameObject.Find ("powerObject2"), iTween.Hash ("x", 103f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (GameObject.Find ("powerObject1"), iTween.Hash ("x", 1460f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		}
	}

	/// <summary>
	/// val is a zero-based index into face when faceval is 1 and into face2 otherwise, including
	/// before powderfun has run; both sides get the same sprite.
	/// </summary>
	public void powsprite(int val)
	{
		GameObject.Find ("Clicks-14 (1)").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find("GameObject"), iTween.Hash ("x", -0.033294f,"y",0.06, "time", 1.0f,"easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("GameObject"), iTween.Hash ("x", 1.26,"y",1.26, "time", 1.0f,"easetype", iTween.EaseType.linear));
		if(faceval==1)
		{
			GameObject.Find ("leftface").GetComponent<SpriteRenderer> ().sprite = face [val];
			GameObject.Find ("rightface").GetComponent<SpriteRenderer> ().sprite = face [val];
		}
		else
		{
			GameObject.Find ("leftface").GetComponent<SpriteRenderer> ().sprite = face2 [val];
			GameObject.Find ("rightface").GetComponent<SpriteRenderer> ().sprite = face2 [val];
		}
		iTween.MoveTo (GameObject.Find ("powerObject1"), iTween.Hash ("x", 1460f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (GameObject.Find ("powerObject2"), iTween.Hash ("x", 1460f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		// Shows the hand hint and arms the sponge: its collider is enabled and a pingpong scale
		// pulse runs until the trigger handler stops it with iTween.Stop.
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("spanch").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("spanch"), iTween.Hash ("x", 1.1f,"y",1.1f, "time", 0.4f,"easetype", iTween.EaseType.linear, "looptype", "pingpong"));
	}

	/// <summary>
	/// Like powderfun, this stores palette in lipval for lipsprite, and values other than 1 or 2
	/// move nothing.
	/// </summary>
	public void lipfun(int palette)
	{
		GameObject.Find ("Clicks-14 (1)").GetComponent<AudioSource> ().Play ();
		lipval = palette;
		if(palette==1)
		{
			iTween.MoveTo (GameObject.Find ("lipstickObject1"), iTween.Hash ("x", 90f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (GameObject.Find ("lipstickObject2"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		}
		else if(palette==2)
		{
			iTween.MoveTo (GameObject.Find ("lipstickObject2"), iTween.Hash ("x", 90f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (GameObject.Find ("lipstickObject1"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		}
	}

	/// <summary>
	/// val is a zero-based index shared by lipsticSimple, lipsticShading and lips or lips2 (and
	/// lipstick_color2 for shading), so these arrays need matching lengths. previous starts at 1
	/// and holds the last index shown, so the copies at that index in both arrays are hidden before
	/// the new one appears.
	/// </summary>
	public void lipsprite(int val)
	{
		GameObject.Find ("Clicks-14 (1)").GetComponent<AudioSource> ().Play ();
		if(lipval==1)
		{
			
			// Makes every lip-tagged piece paintable again by undoing the switch a tagged trigger
			// makes in Mask_Script: mask off, collider on.
			GameObject[] lip_pieces = GameObject.FindGameObjectsWithTag("lip");
			foreach(GameObject piece in lip_pieces)
			{
				piece.GetComponent<SpriteMask>().enabled=false;
				piece.GetComponent<BoxCollider>().enabled=true;
			}
			Debug.Log(previous);
			lipsticSimple[previous].SetActive(false);
			lipsticShading[previous].SetActive(false);
			lipsticSimple[val].SetActive(true);
			previous=val;
			GameObject.Find ("lipstick").GetComponent<SpriteRenderer> ().sprite = lips [val];
		}
		else
		{
			GameObject[] lip_pieces = GameObject.FindGameObjectsWithTag("lip");
			foreach(GameObject piece in lip_pieces)
			{
				piece.GetComponent<SpriteMask>().enabled=false;
				piece.GetComponent<BoxCollider>().enabled=true;
			}
			// lipo is set only for the shading palette; choosing a simple lipstick leaves its
			// earlier value.
			lipo=lipstick_color2[val];
			lipsticShading[previous].SetActive(false);
			lipsticSimple[previous].SetActive(false);
			lipsticShading[val].SetActive(true);
			previous=val;
			GameObject.Find ("lipstick").GetComponent<SpriteRenderer> ().sprite = lips2 [val];
		}
		iTween.MoveTo (GameObject.Find ("lipstickObject1"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		iTween.MoveTo (GameObject.Find ("lipstickObject2"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));

		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
		// Zooms GameObject in over two seconds, then arms the lipstick with its collider and a
		// pingpong pulse.
		iTween.MoveTo (GameObject.Find("GameObject"), iTween.Hash ("x", -0.12784f,"y",1.54f, "time", 2.0f,"easetype", iTween.EaseType.easeInExpo));
		iTween.ScaleTo (GameObject.Find("GameObject"), iTween.Hash ("x", 1.89834,"y",1.89834, "time", 2.0f,"easetype", iTween.EaseType.easeInExpo));
		GameObject.Find ("lipstick").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("lipstick"), iTween.Hash ("x", 0.6f,"y",0.46f, "time", 0.4f,"easetype", iTween.EaseType.linear, "looptype", "pingpong"));

	}

	/// <summary>
	/// This method is private and is not called within this class. val indexes blush for the
	/// eyelush tool and eyeblush1 for both sides, so both arrays need an entry at val.
	/// </summary>
	void blushfun(int val)
	{
		GameObject.Find ("Clicks-14 (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("eyelush").GetComponent<SpriteRenderer> ().sprite = blush [val];
		GameObject.Find ("leftblush").GetComponent<SpriteRenderer> ().sprite = eyeblush1 [val];
		GameObject.Find ("rightblush").GetComponent<SpriteRenderer> ().sprite = eyeblush1 [val];
		GameObject.Find ("eyelush").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("eyelush"), iTween.Hash ("x", 1.1f,"y",1.1f, "time", 0.4f,"easetype", iTween.EaseType.linear, "looptype", "pingpong"));
		iTween.MoveTo (GameObject.Find ("powderObject3"), iTween.Hash ("x", 1460f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
	}

	/// <summary>
	/// val should be 1 to 4: the loop sends tatoo1 to tatoo4 off, then tatoo{val} comes in to local
	/// x 77, and tatospr has only four arrays.
	/// </summary>
	public void tatoobtn(int val)
	{
		GameObject.Find ("Clicks-14 (1)").GetComponent<AudioSource> ().Play ();
		tatoval=val;
		for(int i=1;i<5;i++)
		{
			iTween.MoveTo (GameObject.Find ("tatoo"+i), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		}
		iTween.MoveTo (GameObject.Find ("tatoo"+val), iTween.Hash ("x", 77f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
	}

	public void tatospr(int val)
	{
		GameObject.Find ("Clicks-14 (1)").GetComponent<AudioSource> ().Play ();
		for(int i=1;i<5;i++)
		{
			iTween.MoveTo (GameObject.Find ("tatoo"+i), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
		}
		// tatoval picks the array and val the zero-based entry. If tatoval is outside 1 to 4, as
		// it is before any tatoobtn call, the tattoo keeps its sprite but the next button still
		// slides in.
		if(tatoval==1)
		{
			GameObject.Find("tattoo").GetComponent<SpriteRenderer>().sprite=tato1[val];
		}
		else if(tatoval==2)
		{
			GameObject.Find("tattoo").GetComponent<SpriteRenderer>().sprite=tato2[val];
		}
		else if(tatoval==3)
		{
			GameObject.Find("tattoo").GetComponent<SpriteRenderer>().sprite=tato3[val];
		}
		else if(tatoval==4)
		{
			GameObject.Find("tattoo").GetComponent<SpriteRenderer>().sprite=tato4[val];
		}
		iTween.MoveTo (GameObject.Find ("nxtbtn"), iTween.Hash ("x",196.0f, "time", 0.5f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
	}

	public void nxtbtn()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		// SceneNumber is a static set before the load, so it is already in place when the loading
		// scene starts.
		LoadingScene.SceneNumber = 12;
		Application.LoadLevel ("LoadingScene");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("scene 1"); 
		}
	}
	
	/// <summary>
	/// Unity runs this trigger handler as a coroutine, so each contact fades in on its own. The
	/// branch taken depends on the name of the object this script is on: eyelush reacts to the
	/// eyelush tag and spanch to the face tag.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{
		//blush
		if(this.gameObject.transform.name=="eyelush"&&other.gameObject.transform.tag=="eyelush")
		{
			GameObject.Find ("hand3").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("sparcles-2 (1)").GetComponent<AudioSource> ().Play ();
			iTween.Stop (this.gameObject);
			// The count goes up before the fade, so a second contact during this fade is included
			// by the time the count is checked. Each touched collider is disabled, so each side
			// counts once.
			facecount++;
			iTween.MoveTo(GameObject.Find ("powderObject3"), iTween.Hash("x",1447f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeInExpo));
			other.gameObject.GetComponent<BoxCollider> ().enabled=false;
			if(other.gameObject.name=="leftblush")
			{
				Debug.Log("leftface");
				float i=0;
				// Each second i grows by 0.2 and is added to the current alpha, so from 0 the
				// alpha runs 0, 0.2, 0.6, 1.2 and is fully opaque after the fourth step.
				while(i<=1.0f)
				{
					GameObject.Find ("leftblush").GetComponent<SpriteRenderer> ().color=new Color(1.0f,1.0f,1.0f,GameObject.Find ("leftblush").GetComponent<SpriteRenderer> ().color.a+i);
					yield return new WaitForSeconds(1);
					i=i+0.2f;
				}
			}
			else if(other.gameObject.name=="rightblush")
			{
				Debug.Log("rightblush");
				float i=0;
				while(i<=1.0f)
				{
					GameObject.Find ("rightblush").GetComponent<SpriteRenderer> ().color=new Color(1.0f,1.0f,1.0f,GameObject.Find ("rightblush").GetComponent<SpriteRenderer> ().color.a+i);
					yield return new WaitForSeconds(1);
					i=i+0.2f;
				}
			}

			// Whichever coroutine finds the count at 2 resets it at once, so the tool is parked
			// and mbtn4 raised only once per pair.
			if(facecount==2)
			{
				facecount=0;
				yield return new WaitForSeconds(2.2f);
				GameObject.Destroy(GameObject.Find("eyelush").GetComponent<Drag>());				
				GameObject.Find ("eyelush").transform.position=new Vector2(-2.008f	,-1.93f);
				iTween.MoveTo (GameObject.Find ("mbtn4"), iTween.Hash ("y", 292.0f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			}
		}
		//facepower
		if(this.gameObject.transform.name=="spanch"&&other.gameObject.transform.tag=="face")
		{
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("sparcles-2 (1)").GetComponent<AudioSource> ().Play ();
			iTween.Stop (this.gameObject);
			iTween.MoveTo (GameObject.Find ("powerObject1"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			iTween.MoveTo (GameObject.Find ("powerObject2"), iTween.Hash ("x", 1447f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			// Both powder palettes and the powderObject1 menu leave as soon as the sponge lands on
			// a face side.
			iTween.MoveTo (GameObject.Find ("powderObject1"), iTween.Hash ("x", -710f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			facecount++;
			if(other.gameObject.name=="leftface")
			{
				float i=0;
				// This is the same fade with steps of 0.25 every two seconds, giving alpha 0,
				// 0.25, 0.75, 1.5 from a start of 0.
				while(i<=1)
				{
					GameObject.Find ("leftface").GetComponent<SpriteRenderer> ().color=new Color(1.0f,1.0f,1.0f,GameObject.Find ("leftface").GetComponent<SpriteRenderer> ().color.a+i);
					yield return new WaitForSeconds(2);
					i=i+0.25f;
				}
			}
			else if(other.gameObject.name=="rightface")
			{
				float i=0;
				while(i<=1)
				{
					GameObject.Find ("rightface").GetComponent<SpriteRenderer> ().color=new Color(1.0f,1.0f,1.0f,GameObject.Find ("rightface").GetComponent<SpriteRenderer> ().color.a+i);
					yield return new WaitForSeconds(2);
					i=i+0.25f;
				}
			}
			// As with blush, the pair completes once: the sponge loses its Drag and collider,
			// returns to its rest position, and mbtn2 rises.
			if(facecount==2)
			{
				facecount=0;
				yield return new WaitForSeconds(2.5f);
				GameObject.Destroy(GameObject.Find("spanch").GetComponent<Drag>());
				GameObject.Find ("spanch").GetComponent<BoxCollider> ().enabled=false;
				GameObject.Find ("spanch").transform.position=new Vector2(2.84f	,-0.64f);
				iTween.MoveTo (GameObject.Find ("mbtn2"), iTween.Hash ("y", 292.0f, "time", 1.0f, "islocal", true,"easetype", iTween.EaseType.easeInExpo));
	
			}
		}
	
		yield return new WaitForSeconds (1.0f);
	}
}
