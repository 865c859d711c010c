/*
 * Drives a dress-up scene: a chosen bride and "ownerBoy" walk in, jewellery items of one category
 * at a time become tappable, and a selection grid opens and closes over them. Start plays the
 * intro and wakes the first category. open_grid and close_grid show and hide a grid, while
 * close_boxcollider and close_fun switch the category's colliders off and back on.
 * open_boxcollider walks the characters along the background and wakes the next category; every
 * method branches on drop_down, where 1 means five "neckles" objects, 2 six "earings" and 3 four
 * "set".
 */
using UnityEngine;
using System.Collections;

public class scene8 : MonoBehaviour {
	/// <summary>
	/// Indexed by the 1-based item number passed to open_grid, minus one.
	/// </summary>
	public GameObject[] grids;
	/// <summary>
	/// Index into grids of the grid last shown; it starts at 0, so the first open_grid hides
	/// grids[0] before showing its own.
	/// </summary>
	int previous_item;
	public GameObject indicator;
	/// <summary>
	/// Entry n-1 is used when GameManager.Instance.bridal is n, for n from 1 to 3; any other value
	/// shows no bride and skips the walk-in.
	/// </summary>
	public GameObject[] bridals;
	/// <summary>
	/// Category selector read by every method here but never written in this class; it starts at 1,
	/// matching the necklaces that Start animates.
	/// </summary>
	public int drop_down=1;
	// Use this for initialization

	IEnumerator Start () {
		
		// Fixes the camera to a 3:2 aspect so the hard-coded world positions below land the same
		// on every screen.
		Camera.main.aspect = 1.5f;
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.TopCenter);
		// "calout" drops to y 1.69 with a bounce over 1 s and stays 1 s more (the 2 s wait), then
		// rises to 3.97 over 1 s; the following 1 s wait lets that rise finish.
		iTween.MoveTo(GameObject.Find("calout"),iTween.Hash("y",1.69f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("calout"),iTween.Hash("y",3.97f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		// At most one of the three branches runs; each shows the chosen bride and walks ownerBoy
		// to x 5.61 over 5 s with footstep sound, and the 5 s wait matches the move so sound and
		// Animators stop on arrival. Disabling an Animator freezes the walk cycle on its current
		// frame.
		if(GameManager.Instance.bridal==1)
		{
			bridals[0].SetActive(true);
		
			GameObject.Find("walking").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("ownerBoy"),iTween.Hash("x",5.61f,"time",5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(5);
		
			GameObject.Find("walking").GetComponent<AudioSource>().Stop();
			GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
			bridals[0].GetComponent<Animator>().enabled=false;
		}
		if(GameManager.Instance.bridal==2)
		{
			bridals[1].SetActive(true);
			
			GameObject.Find("walking").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("ownerBoy"),iTween.Hash("x",5.61f,"time",5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(5);
			
			GameObject.Find("walking").GetComponent<AudioSource>().Stop();
			GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
			bridals[1].GetComponent<Animator>().enabled=false;
		}
		if(GameManager.Instance.bridal==3)
		{
			bridals[2].SetActive(true);
			
			GameObject.Find("walking").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("ownerBoy"),iTween.Hash("x",5.61f,"time",5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(5);
			
			GameObject.Find("walking").GetComponent<AudioSource>().Stop();
			GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
			bridals[2].GetComponent<Animator>().enabled=false;
		}
		// Animating the five necklaces after the walk marks the first category's items as ready to
		// pick.
		for(int i=1;i<=5;i++)
		{
			GameObject.Find("neckles"+i).GetComponent<Animator>().enabled=true;	
		}
		iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",-14.7f,"time",1f,"easetype",iTween.EaseType.linear));	
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// GetKeyDown fires once per press; LoadLevel replaces this scene with the one named
			// "scene 1".
			Application.LoadLevel("scene 1");
		}

	}
	/// <summary>
	/// a is 1-based: a=3 shows grids[2] and stores previous_item=2. Each branch first takes the
	/// category's items out of play, colliders off and animation stopped, so they cannot be tapped
	/// again while the grid is shown.
	/// </summary>
	IEnumerator open_grid(int a)
	{
		if(drop_down==1)
		{
			close_boxcollider();
			for(int i=1;i<=5;i++)
			{
				GameObject.Find("neckles"+i).GetComponent<Animator>().enabled=false;	
			}
			grids[previous_item].SetActive(false);
			grids[a-1].SetActive(true);
			
			// The grid grows to full size over 1.5 s; after 1 s the indicator appears and "close"
			// bounces down to y -2.56, while the second ScaleTo targets the same size.
			iTween.ScaleTo(GameObject.Find ("grid"),iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1);
			indicator.SetActive(true);
			previous_item=a-1;
			iTween.ScaleTo(GameObject.Find ("grid"),iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("close"),iTween.Hash("y",-2.56f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		}
		if(drop_down==2)
		{
			close_boxcollider();
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("earings"+i).GetComponent<Animator>().enabled=false;	
			}
			grids[previous_item].SetActive(false);
			grids[a-1].SetActive(true);
			iTween.ScaleTo(GameObject.Find ("grid"),iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		
			yield return new WaitForSeconds(1);
			indicator.SetActive(true);
			previous_item=a-1;
			iTween.ScaleTo(GameObject.Find ("grid"),iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("close"),iTween.Hash("y",-2.56f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		}
		if(drop_down==3)
		{
			close_boxcollider();
			for(int i=1;i<=4;i++)
			{
				GameObject.Find("set"+i).GetComponent<Animator>().enabled=false;	
			}
			grids[previous_item].SetActive(false);
			grids[a-1].SetActive(true);
			
			iTween.ScaleTo(GameObject.Find ("grid"),iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			
			yield return new WaitForSeconds(1);
			indicator.SetActive(true);
			previous_item=a-1;
			iTween.ScaleTo(GameObject.Find ("grid"),iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("close"),iTween.Hash("y",-2.56f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		}
	}
	/// <summary>
	/// Waits the full 1.5 s of the shrink so "grid" is only deactivated once it has reached zero
	/// scale; close_fun then re-enables the current category's colliders.
	/// </summary>
	IEnumerator close_grid()
	{
		
		iTween.ScaleTo(GameObject.Find ("grid"),iTween.Hash ("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("grid").SetActive(false);
		
		close_fun ();
	}
	/// <summary>
	/// Turns off colliders only for the category chosen by drop_down; close_fun reverses exactly
	/// these loops.
	/// </summary>
	void close_boxcollider(){
		if(drop_down==1)
		{
			for(int i=1;i<=5;i++)
			{
				GameObject.Find("neckles"+i).GetComponent<BoxCollider>().enabled=false;	
			}
		}
		if(drop_down==2)
		{
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("earings"+i).GetComponent<BoxCollider>().enabled=false;	
			}
		}
		if(drop_down==3)
		{
			for(int i=1;i<=4;i++)
			{
				GameObject.Find("set"+i).GetComponent<BoxCollider>().enabled=false;	
			}
		}
	}
	/// <summary>
	/// Advances the scene for drop_down 2 or 3 and does nothing for 1. The background scroll,
	/// footstep sound and character Animators all run for the same 4 s, then stop together before
	/// the hand rotates and the new category's items start animating.
	/// </summary>
	public IEnumerator open_boxcollider(){
		if(drop_down==2)
		{
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("earings"+i).GetComponent<BoxCollider>().enabled=true;	
			}
			GameObject.Find("walking").GetComponent<AudioSource>().Play();
			// Earrings stage: background moves to x 7.48, and the six earring colliders were
			// re-enabled just above.
			iTween.MoveTo(GameObject.Find("background"),iTween.Hash("x",7.48f,"time",4f,"easetype",iTween.EaseType.linear));
			if(GameManager.Instance.bridal==1)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
				bridals[0].GetComponent<Animator>().enabled=true;
			}
			if(GameManager.Instance.bridal==2)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
				bridals[1].GetComponent<Animator>().enabled=true;
			}
			if(GameManager.Instance.bridal==3)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
				bridals[2].GetComponent<Animator>().enabled=true;
			}
			yield return new WaitForSeconds(4);
			
			GameObject.Find("walking").GetComponent<AudioSource>().Stop();
			iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",-14.7f,"time",1f,"easetype",iTween.EaseType.linear));
			if(GameManager.Instance.bridal==1)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
				bridals[0].GetComponent<Animator>().enabled=false;
			}
			if(GameManager.Instance.bridal==2)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
				bridals[1].GetComponent<Animator>().enabled=false;
			}
			if(GameManager.Instance.bridal==3)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
				bridals[2].GetComponent<Animator>().enabled=false;
			}
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("earings"+i).GetComponent<Animator>().enabled=true;
			}
		}
		// Set stage: same sequence with the background moved further, to x 17.02, and the four set
		// objects animated at the end.
		if(drop_down==3)
		{
			
			GameObject.Find("walking").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("background"),iTween.Hash("x",17.02f,"time",4f,"easetype",iTween.EaseType.linear));
			if(GameManager.Instance.bridal==1)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
				bridals[0].GetComponent<Animator>().enabled=true;
			}
			if(GameManager.Instance.bridal==2)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
				bridals[1].GetComponent<Animator>().enabled=true;
			}
			if(GameManager.Instance.bridal==3)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
				bridals[2].GetComponent<Animator>().enabled=true;
			}
			yield return new WaitForSeconds(4);
			
			GameObject.Find("walking").GetComponent<AudioSource>().Stop();
			iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",-14.7f,"time",1f,"easetype",iTween.EaseType.linear));
			if(GameManager.Instance.bridal==1)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
				bridals[0].GetComponent<Animator>().enabled=false;
			}
			if(GameManager.Instance.bridal==2)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
				bridals[1].GetComponent<Animator>().enabled=false;
			}
			if(GameManager.Instance.bridal==3)
			{
				GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=false;
				bridals[2].GetComponent<Animator>().enabled=false;
			}
			for(int i=1;i<=4;i++)
			{
				GameObject.Find("set"+i).GetComponent<Animator>().enabled=true;
			}
		}

	}
	/// <summary>
	/// Re-enables colliders of the current category, undoing close_boxcollider once close_grid has
	/// hidden the grid.
	/// </summary>
	void close_fun(){
		if(drop_down==1)
		{
			for(int i=1;i<=5;i++)
			{
				GameObject.Find("neckles"+i).GetComponent<BoxCollider>().enabled=true;	
			}
		}
		if(drop_down==2)
		{
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("earings"+i).GetComponent<BoxCollider>().enabled=true;	
			}
		}
		if(drop_down==3)
		{
			for(int i=1;i<=4;i++)
			{
				GameObject.Find("set"+i).GetComponent<BoxCollider>().enabled=true;	
			}
		}
	}
}
