/*
 * Handles tyres dropped onto the object named collider_tyres. Each recognised tyre loses its Drag
 * component, moves to a fixed slot and hides its sprite. It then reveals a fitted tyre sprite:
 * tyre1 for small tyres, and tyre2 for large ones, which also hide tyre_btn. A counter of fitted
 * tyres raises horse_btn and then resets.
 */
using UnityEngine;

public class colliderTyres : MonoBehaviour 
{
	/// <summary>
	/// Counts the tyres fitted since the last reset.
	/// </summary>
	int counter;
	public GameObject indicator;

	void OnTriggerEnter(Collider col)
	{

		if(this.gameObject.transform.name=="collider_tyres")
			
		{
			indicator.SetActive(false);
			if(col.gameObject.name=="tyre2small")
			{
				counter++;
				// Destroys the component found by the type name Drag; Destroy takes effect at the
				// end of the frame.
				Destroy(col.gameObject.GetComponent("Drag"));
				col.gameObject.transform.localPosition=new Vector3(-0.49f,-1.7f,0);
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("tyre1").GetComponent<SpriteRenderer>().enabled=true;
				
			}
			
			if(col.gameObject.name=="tyre2large")
			{
				counter++;
				Destroy(col.gameObject.GetComponent("Drag"));
				// The large tyre is found by name rather than through col, so the move applies to
				// whichever scene object has that name.
				GameObject.Find("tyre2large").transform.localPosition=new Vector3(-2.583f,-1.745f,0);
				GameObject.Find("tyre_btn").SetActive(false);

				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("tyre2").GetComponent<SpriteRenderer>().enabled=true;	
				
			}
			
			if(col.gameObject.name=="tyre1small")
			{
				counter++;
				Destroy(col.gameObject.GetComponent("Drag"));
				col.gameObject.transform.localPosition=new Vector3(-0.49f,-1.7f,0);
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("tyre1").GetComponent<SpriteRenderer>().enabled=true;
				
			}
			
			if(col.gameObject.name=="tyre1large")
			{
				counter++;
				Destroy(col.gameObject.GetComponent("Drag"));
				GameObject.Find("tyre1large").transform.localPosition=new Vector3(-2.583f,-1.745f,0);
				GameObject.Find("tyre_btn").SetActive(false);
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("tyre2").GetComponent<SpriteRenderer>().enabled=true;	
			}


			if(col.gameObject.name=="tyre3small")
			{
				counter++;
				Destroy(col.gameObject.GetComponent("Drag"));
				col.gameObject.transform.localPosition=new Vector3(-0.49f,-1.7f,0);
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("tyre1").GetComponent<SpriteRenderer>().enabled=true;
				
			}
			
			if(col.gameObject.name=="tyre3large")
			{
				counter++;
				Destroy(col.gameObject.GetComponent("Drag"));
				GameObject.Find("tyre3large").transform.localPosition=new Vector3(-2.583f,-1.745f,0);
				GameObject.Find("tyre_btn").SetActive(false);
				col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("tyre2").GetComponent<SpriteRenderer>().enabled=true;	
			}
			
		}
		
		// This check runs on every trigger, but only collider_tyres changes counter. For example,
		// fitting a small tyre and then a large one brings counter to 2, which drops horse_btn in
		// and sets counter back to 0.
		if(counter==2 || counter==4 || counter==6)
		{
			iTween.MoveTo(GameObject.Find("horse_btn"),iTween.Hash("y",-2.61f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		
			counter=0;
		}
		
	}
}
