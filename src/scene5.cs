/*
 * After the 3 s intro on "1", places "water_boat" at local (3.41, -1.48) and tweens it to x 7.96
 * over 3 s with its sound. It then swaps the sprite that matches bridal for a models entry that
 * walks to x 7.46 over 4 s. Each bridal branch (1–3) ends 10 s after Start by setting
 * LoadingScene.SceneNumber to 6 and loading "LoadingScene".
 */
using UnityEngine;
using System.Collections;

public class scene5 : MonoBehaviour {

public GameObject[] models;	
	
	// Use this for initialization
	IEnumerator Start () 
	{
	
	// Forces the main camera to a 3:2 width-to-height ratio, whatever the screen's own shape.
	Camera.main.aspect = 1.5f;
	DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top);
	
	iTween.MoveTo(GameObject.Find("1"),iTween.Hash("y",1.69f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
	yield return new WaitForSeconds(2);
	iTween.MoveTo(GameObject.Find("1"),iTween.Hash("y",3.97f,"time",1f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(1);
	GameObject.Find("water_boat").transform.localPosition = new Vector3(3.41f,-1.48f,0f);
	GameObject.Find("boat-sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("water_boat"),iTween.Hash("x",7.96f,"time",3f,"easetype",iTween.EaseType.linear));
	
	
	yield return new WaitForSeconds(3);
	GameObject.Find("boat-sound").GetComponent<AudioSource>().Stop();
	if(GameManager.Instance.bridal == 1)
	{
	// GameObject.Find returns only active objects. So the sprite is looked up before it is
	// deactivated, and models[0] is activated before "indian_model" is looked up. The Animator on
	// "skye" starts only from this point.
	GameObject.Find("indian").SetActive(false);
	
	models[0].SetActive(true);
	GameObject.Find("skye").GetComponent<Animator>().enabled = true;
	GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("indian_model"),iTween.Hash("x",7.46,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("water_boat"));
	LoadingScene.SceneNumber = 6;
	Application.LoadLevel("LoadingScene");
	}
	
	
	
	
	if(GameManager.Instance.bridal == 2)
	{
	
	GameObject.Find("chinsess").SetActive(false);
	models[1].SetActive(true);
	GameObject.Find("skye").GetComponent<Animator>().enabled = true;
	GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("chiness_model"),iTween.Hash("x",7.46,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("water_boat"));
	LoadingScene.SceneNumber = 6;
	Application.LoadLevel("LoadingScene");
	}
	
	
	if(GameManager.Instance.bridal == 3)
	{
	GameObject.Find("japan").SetActive(false);
	models[2].SetActive(true);
	GameObject.Find("skye").GetComponent<Animator>().enabled = true;
	GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("japan_model"),iTween.Hash("x",7.46,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("water_boat"));
	LoadingScene.SceneNumber = 6;
	Application.LoadLevel("LoadingScene");
}
	
	
	}
	void Update()
	{
	
	if(Input.GetKeyDown(KeyCode.Escape))
	{
	Destroy(GameObject.Find("water_boat"));
	Application.LoadLevel("scene 1");
	

	}
	
	}
}
