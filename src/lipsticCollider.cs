/*
 * Reacts when the lipstick touches a collider tagged lip. The first touch plays the audio on
 * sparcles-2 (1) and, five seconds later, slides mbtn3 in. Every touch hides hand2 and stops the
 * lipstick's tweens, and on the first touch this happens after the wait.
 */
using UnityEngine;
using System.Collections;

public class lipsticCollider : MonoBehaviour {

	bool first_touch;

	// Use this for initialization
	void Start () {
	
		first_touch=true;
	}
	
	IEnumerator OnTriggerEnter(Collider col)
	{
		if(this.gameObject.transform.name=="lipstick"&&col.gameObject.transform.tag=="lip")
		{

			if(first_touch==true)
			{
				first_touch=false;
				GameObject.Find("sparcles-2 (1)").GetComponent<AudioSource>().Play();

				yield return new WaitForSeconds(5f);
				iTween.MoveTo(GameObject.Find("mbtn3"),iTween.Hash("y",342f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInExpo));


			}
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
			iTween.Stop(this.gameObject);
		}
	}
}
