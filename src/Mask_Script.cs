/*
 * Covers the area between two marker objects with a grid of pieces loaded from Resources and
 * parented to the character. When an object with the configured tag enters the trigger, its box
 * collider is switched off and its sprite mask on.
 */
using UnityEngine;
using System;

public class Mask_Script : MonoBehaviour 
{
	public GameObject start_point;
	public GameObject end_point;
	private Vector3 start_position;
	private Vector3 end_position;
	public GameObject character;
	bool ch;
	public string Tag_String =  String.Empty;

	void Start () 
   {
		start_position = start_point.transform.position;
		end_position = end_point.transform.position;
		instantiate_fun();
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == Tag_String) 
		{
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteMask>().enabled=true;
		}
	}
	void instantiate_fun () 
	{
		// Steps 0.03 units down from the start y and right from the start x, stopping short of the
		// end marker; if the end is not below and to the right of the start, no pieces are made.
		for (float i = start_position.y; i > end_position.y; i -=.03f) 
		{
			for (float j = start_position.x; j < end_position.x; j += .03f)
			{
				GameObject piece=Instantiate(Resources.Load("msk") , new Vector3(j ,i,0.0f),Quaternion.identity) as GameObject;
				piece.transform.parent = character.transform;
			}
		}
	}
}
