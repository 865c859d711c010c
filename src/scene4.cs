/*
 * Runs the same 3 s intro on "1", then shows the models entry picked by bridal (1–3 map to indexes
 * 0–2) while "water_boat" moves to x 20.97. It then sets LoadingScene.SceneNumber to 5 and loads
 * "LoadingScene"; Escape goes to "scene 1" instead.
 */
using UnityEngine;
using System.Collections;

public class scene4 : MonoBehaviour {

public GameObject[] model;	

	// Use this for initialization
	IEnumerator Start () 
	{
	
	Camera.main.aspect = 1.5f;
	DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top);
	
	iTween.MoveTo(GameObject.Find("1"),iTween.Hash("y",1.69f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
	yield return new WaitForSeconds(2);
	iTween.MoveTo(GameObject.Find("1"),iTween.Hash("y",3.97f,"time",1f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(1);
	
	if(GameManager.Instance.bridal == 1)
	{
	model[0].SetActive(true);
	}
	if(GameManager.Instance.bridal == 2)
	{
	model[1].SetActive(true);
	}
	if(GameManager.Instance.bridal == 3)
	{
	model[2].SetActive(true);
	}
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("water_boat"),iTween.Hash("x",20.97f,"time",12f,"easetype",iTween.EaseType.linear));
	
	// The 14 s wait outlasts the 12 s tween, leaving the boat at rest for 2 s before its sound
	// stops.
	yield return new WaitForSeconds(14);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	LoadingScene.SceneNumber = 5;
	Application.LoadLevel("LoadingScene");
	
	
	
	
	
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
