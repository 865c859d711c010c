/*
 * Plays the main menu's opening. Start shows a banner through DorbeVan, tweens the title and
 * buttons into place one after another with one-second waits, and then enables the buttons'
 * Animators. It then starts two looping walk tweens eight seconds apart. play_scene, more and
 * rate_us are button handlers, and the last two open fixed URLs.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour 
{


	IEnumerator  Start()
	{

		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
		
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("y",3.83f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rateUs_btn"),iTween.Hash("y",-2.52f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("more_game"),iTween.Hash("y",-2.52f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("play_btn"),iTween.Hash("x",-2.51f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds(1f);
		// These are enabled three seconds in, after play_btn's one-second tween has run.
		GameObject.Find("more_game").GetComponent<Animator>().enabled=true;
		GameObject.Find("play_btn").GetComponent<Animator> ().enabled = true;
		GameObject.Find("rateUs_btn").GetComponent<Animator> ().enabled = true;
    	iTween.MoveTo(GameObject.Find("walking_bridal"),iTween.Hash("x",9.7f,"time",8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		// Waits one full eight-second loop of the first walker, so the second walker starts one
		// loop period later.
		yield return new WaitForSeconds (8);
		iTween.MoveTo(GameObject.Find("walking_bridal2"),iTween.Hash("x",-2.46f,"time",8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		
	}

	void play_scene()
	{
		LoadingScene.SceneNumber=1;
		Application.LoadLevel("LoadingScene");
	}
	void more()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=example-studio");
	}
	void rate_us()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bridal.princess.wedding");
	}
}
