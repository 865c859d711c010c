/*
 * Runs a make-up panel sequence by sliding named scene objects with iTween. face_power and
 * eye_lashes bring in the powder grid, change_Facegrid and eyebrushes swap which face grid is in
 * view, the two coroutines move the sponge and store a chosen sprite after its tween, and ok_btn
 * clears the panels and brings in the eye-lash button. Objects are looked up by name on every
 * call, so each name must exist in the scene. None of the private handlers is called inside the
 * class.
 */
using UnityEngine;
using System.Collections;

public class makeup : MonoBehaviour {

	public Sprite[] simpleface;
	public Sprite[] shadeface;
	// Use this for initialization
	void Start () {
		// Fixes the camera's width-to-height ratio at 3:2 whatever the screen shape, so the fixed
		// x and y targets below keep the same framing.
		Camera.main.aspect = 1.5f; 
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		   {
			    Application.LoadLevel("scene 1"); 
		   }
	}

	void face_power()
	{
		// The button and its glow are disabled before the tweens start, so the one-second slide
		// cannot be triggered again by a second press.
		GameObject.Find ("face_power").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("face_power_glow").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("facePowderGrid"), iTween.Hash ("x", -3.39f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));

		iTween.MoveTo (GameObject.Find("face_power"), iTween.Hash("x",8.9f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
	}

	/// <summary>
	/// a picks which grid slides to local x 3.29 while the other goes to 7.09; any value other than
	/// 1 or 2 moves nothing.
	/// </summary>
	void change_Facegrid(int a)
	{
		if (a == 1) 
		{
			iTween.MoveTo (GameObject.Find ("faceStuffSimple"), iTween.Hash ("x", 3.29f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("faceStuffShader"), iTween.Hash ("x", 7.09f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		}

		if (a == 2)
		{
			iTween.MoveTo (GameObject.Find ("faceStuffShader"), iTween.Hash ("x", 3.29f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("faceStuffSimple"), iTween.Hash ("x", 7.09f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}

	/// <summary>
	/// Moves the same two grids to the same targets as change_Facegrid for the same values of a.
	/// </summary>
	void eyebrushes(int a)
	{
		if (a == 1) 
		{
			iTween.MoveTo (GameObject.Find ("faceStuffSimple"), iTween.Hash ("x", 3.29f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("faceStuffShader"), iTween.Hash ("x", 7.09f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		}

		if (a == 2)
		{
			iTween.MoveTo (GameObject.Find ("faceStuffShader"), iTween.Hash ("x", 3.29f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("faceStuffSimple"), iTween.Hash ("x", 7.09f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}


	/// <summary>
	/// a is one-based: a = 1 reads simpleface[0], so it must lie between 1 and the array length.
	/// The sprite is set only after the one-second wait, once the sponge tween has run, and the
	/// renderer is then hidden.
	/// </summary>
	IEnumerator changeSimpleFace(int a)
	{
		iTween.MoveTo (GameObject.Find ("spunch"), iTween.Hash ("x", -0.81f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));
		yield return new WaitForSeconds (1.0f);

		GameObject.Find ("sample_face").GetComponent<SpriteRenderer> ().sprite = simpleface [a-1];
		GameObject.Find ("sample_face").GetComponent<SpriteRenderer> ().enabled = false;

	}


	 /// <summary>
	 /// The same one-based rule applies to shadeface; the first sponge leaves while spunch1 and the
	 /// ok button move in together.
	 /// </summary>
	 IEnumerator changeShadeStuff(int a)
	{
		iTween.MoveTo (GameObject.Find ("ok"), iTween.Hash ("y", -1.4f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));
		iTween.MoveTo (GameObject.Find ("spunch"), iTween.Hash ("x", -7.7f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("spunch1"), iTween.Hash ("x", -0.81f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));

		yield return new WaitForSeconds (1.0f);

		GameObject.Find ("shade_sample").GetComponent<SpriteRenderer> ().sprite = shadeface [a-1];
		GameObject.Find ("shade_sample").GetComponent<SpriteRenderer> ().enabled = false;

	}


	/// <summary>
	/// Disabling ok first blocks repeat presses; the panels then slide out, and the eye_lashes
	/// button drops to local y 1.15.
	/// </summary>
	void ok_btn()
	{
		GameObject.Find ("ok").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("spunch1"), iTween.Hash ("x", -7.7f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("facePowderGrid"), iTween.Hash ("x", -7.1f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("faceStuffShader"), iTween.Hash ("x", 7.1f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (GameObject.Find ("ok"), iTween.Hash ("x", 8.9f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));

		//next part
		iTween.MoveTo (GameObject.Find ("eye_lashes"), iTween.Hash ("y", 1.15f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));
	}

	void eye_lashes()
	{
		GameObject.Find ("eye_lashes").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("eye_lashes_glow").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("facePowderGrid"), iTween.Hash ("x", -3.39f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));

		iTween.MoveTo (GameObject.Find ("face_power"), iTween.Hash ("x", 8.9f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));

	}





}
