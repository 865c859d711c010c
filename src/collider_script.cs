/*
 * Reacts to items dropped onto the object named handBag and tells them apart by tag. For things
 * and earings it hides the item and the grid, plays a click and tweens the close object up. It
 * then sets drop_down on the scene8 component of GameObject to 2 or 3 and starts that component's
 * open_boxcollider coroutine. For crown, after a one-second wait it walks ownerBoy across, starts
 * the animation of the bridals entry picked by GameManager.Instance.bridal, and four seconds later
 * loads LoadingScene with scene 9, 10 or 11.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;

public class collider_script : MonoBehaviour {


	public GameObject indicator;
	/// <summary>
	/// Indexed by GameManager.Instance.bridal minus one, so it needs at least three entries to
	/// cover the values 1 to 3.
	/// </summary>
	public GameObject[] bridals;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update () 
	{


	}

	/// <summary>
	/// Declared as IEnumerator so that Unity runs it as a coroutine, which lets the crown branch
	/// wait between steps.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		if(this.gameObject.transform.name=="handBag")
		{
			if(col.gameObject.tag=="things")
			{
				indicator.SetActive(false);
				GameObject.Find("Clicks-15 (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("grid").SetActive(false);
				
				iTween.MoveTo(GameObject.Find("close"),iTween.Hash("y",-3.96f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));

				GameObject.Find("GameObject").GetComponent<scene8>().drop_down=2;
				// The coroutine is started on this component, so it stops if this object is
				// disabled or destroyed.
				StartCoroutine(GameObject.Find("GameObject").GetComponent<scene8>().open_boxcollider());
				
				
			}


			if(col.gameObject.tag=="earings")
			{
				indicator.SetActive(false);
				GameObject.Find("Clicks-15 (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("grid").SetActive(false);
				
				iTween.MoveTo(GameObject.Find("close"),iTween.Hash("y",-3.96f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				GameObject.Find("GameObject").GetComponent<scene8>().drop_down=3;
				StartCoroutine(GameObject.Find("GameObject").GetComponent<scene8>().open_boxcollider());
				
				
			}


			if(col.gameObject.tag=="crown")
			{
				indicator.SetActive(false);
				GameObject.Find("Clicks-15 (1)").GetComponent<AudioSource>().Play();
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("grid").SetActive(false);

				iTween.MoveTo(GameObject.Find("close"),iTween.Hash("y",-3.96f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));

				yield return new WaitForSeconds(1f);
				GameObject.Find("walking").GetComponent<AudioSource>().Play();


				iTween.MoveTo(GameObject.Find("ownerBoy"),iTween.Hash("x",-5.07f,"time",4f,"easetype",iTween.EaseType.linear));


				// Only the bridal values 1, 2 and 3 load a scene; any other value leaves the scene
				// as it is after the walk tween.
				if(GameManager.Instance.bridal==1)
				{
					GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
					bridals[0].GetComponent<Animator>().enabled=true;

					 yield return new WaitForSeconds(4f);

						LoadingScene.SceneNumber=9;
					Application.LoadLevel("LoadingScene");
				}
				if(GameManager.Instance.bridal==2)
				{

					GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
					bridals[1].GetComponent<Animator>().enabled=true;

					 yield return new WaitForSeconds(4f);

						LoadingScene.SceneNumber=10;
					Application.LoadLevel("LoadingScene");
					
				}
				if (GameManager.Instance.bridal==3)
				{

					GameObject.Find("ownerBoy").GetComponent<Animator>().enabled=true;
					bridals[2].GetComponent<Animator>().enabled=true;

					 yield return new WaitForSeconds(4f);
					GameObject.Find("walking").GetComponent<AudioSource>().Stop();

						LoadingScene.SceneNumber=11;
					Application.LoadLevel("LoadingScene");
					
				}



				
			}

		}
	}

}
