/*
 * Shows and animates a face sample while a sponge overlaps it; spunch pairs with sample_face and
 * spunch1 with shade_sample.
 */
using UnityEngine;

public class facePowder : MonoBehaviour 
{

	// Use this for initialization
	void Start (){}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnTriggerEnter(Collider col)
	{
		if(this.gameObject.transform.name=="spunch"&& col.gameObject.name=="sample_face")
		{
			col.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<Animator>().enabled=true;
		}

		if(this.gameObject.transform.name=="spunch1"&& col.gameObject.name=="shade_sample")
		{
			col.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<Animator>().enabled=true;
		}
	}


	/// <summary>
	/// Exit stops only the Animator and leaves the sprite enabled, so the sample stays visible
	/// after the sponge leaves.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		if(this.gameObject.transform.name=="spunch"&& col.gameObject.name=="sample_face")
		{
			col.gameObject.GetComponent<Animator>().enabled=false;
		}

		if(this.gameObject.transform.name=="spunch1"&& col.gameObject.name=="shade_sample")
		{
			col.gameObject.GetComponent<Animator>().enabled=false;
		}
	}
}
