/*
 * Plays the closing scene. Start shows a bottom banner, swings the door open over two seconds, and
 * then runs one of three matching sequences chosen by GameManager.Instance.bridal. Each sequence
 * grows the sprite named india, china or japan, closes the door over it, and swaps that sprite for
 * the bridals entry. That entry then walks to x 13.2 and the home object drops in. home_btn loads
 * LoadingScene with scene number 1.
 */
using UnityEngine;
using System.Collections;

public class lastScene : MonoBehaviour 
{
	scene1 scn1;
	/// <summary>
	/// Indexed by GameManager.Instance.bridal minus one.
	/// </summary>
	public GameObject[] bridals;
	void Awake()
	{
		scn1=GetComponent<scene1>();
	}

	IEnumerator Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
		
		// Rotates the door to 87 degrees on y, close to edge-on; each sequence later rotates it
		// back to 0 to close it.
		iTween.RotateTo(GameObject.Find("door"),iTween.Hash("y",87f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		
		// A value other than 1 to 3 ends the scene after the door opens, and no home object
		// appears.
		if(GameManager.Instance.bridal==1)
		{
			GameObject.Find("india").GetComponent<SpriteRenderer>().enabled=true;

			iTween.ScaleTo(GameObject.Find("india"),iTween.Hash("x",0.2233441f,"y",0.2233441f,"time",3f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(3f);
			// Raising the door's sortingOrder to 5 draws it over sprites with a lower order while
			// it closes.
			GameObject.Find("door").GetComponent<SpriteRenderer>().sortingOrder=5;
			
			iTween.RotateTo(GameObject.Find("door"),iTween.Hash("y",0f,"time",2f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find("india").GetComponent<SpriteRenderer>().enabled=false;
			bridals[0].SetActive(true);
			
			iTween.MoveTo(bridals[0],iTween.Hash("x",13.2f,"time",5f,"easetype",iTween.EaseType.linear));
			// Waits only 4 of the walk's 5 seconds, so home drops in while the walk is still
			// finishing.
			yield return new WaitForSeconds (4f);
			

			iTween.MoveTo(GameObject.Find("home"),iTween.Hash("y",-2.58f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		}
		if(GameManager.Instance.bridal==2)
		{
			GameObject.Find("china").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("china"),iTween.Hash("x",0.2233441f,"y",0.2233441f,"time",3f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(3f);
			
			GameObject.Find("door").GetComponent<SpriteRenderer>().sortingOrder=5;
			
			iTween.RotateTo(GameObject.Find("door"),iTween.Hash("y",0f,"time",2f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find("china").GetComponent<SpriteRenderer>().enabled=false;
			
			bridals[1].SetActive(true);
			iTween.MoveTo(bridals[1],iTween.Hash("x",13.2f,"time",5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (4f);
			iTween.MoveTo(GameObject.Find("home"),iTween.Hash("y",-2.58f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
			
		}
		if(GameManager.Instance.bridal==3)
		{
			GameObject.Find("japan").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("japan"),iTween.Hash("x",0.2233441f,"y",0.2233441f,"time",3f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(3f);
			
			GameObject.Find("door").GetComponent<SpriteRenderer>().sortingOrder=5;
			
			iTween.RotateTo(GameObject.Find("door"),iTween.Hash("y",0f,"time",2f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find("japan").GetComponent<SpriteRenderer>().enabled=false;
			
			bridals[2].SetActive(true);
			iTween.MoveTo(bridals[2],iTween.Hash("x",13.2f,"time",5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (4f);
			iTween.MoveTo(GameObject.Find("home"),iTween.Hash("y",-2.58f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
			
		}

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	void home_btn()
	{
		LoadingScene.SceneNumber=1;
		Application.LoadLevel("LoadingScene");
		
	}
}
