/*
 * Plays a timed cutscene. After a banner ad and a drop-in animation of the object named "1", it
 * activates one of nine girls entries chosen by GameManager.Instance.bhagi and bridal, parents it
 * to "sample1_bhagi", and slides that object and the camera to the right together. When they stop,
 * it halts the wheel sound, the chosen horse's Animator and the tyre tweens, then hides the girl
 * and plays a walk-and-boat sequence picked by bridal. Each completed branch sets
 * LoadingScene.SceneNumber to 4 and loads "LoadingScene", while Update lets Escape leave early for
 * "scene 1".
 */
using UnityEngine;
using System.Collections;

public class scene3 : MonoBehaviour {

public GameObject bhagi1;
public GameObject bhagi2;
public GameObject bhagi3;	

/// <summary>
/// Nine entries in three groups of three: indexes 0–2 serve bhagi 3, 3–5 serve bhagi 2 and 6–8
/// serve bhagi 1, and within a group the offset is bridal minus 1. So index = (3 − bhagi) × 3 +
/// (bridal − 1); for example, bhagi 2 with bridal 3 gives 3 + 2 = 5. The chosen index must exist in
/// the array assigned in the Inspector.
/// </summary>
public GameObject[] girls;

	
/// <summary>
/// Awake runs before Start, so "sample1_bhagi" already sits at local (-13.12, -0.74, 0) on the
/// first frame, before the tween toward x 6.18 begins.
/// </summary>
void Awake () 
{
GameObject.Find("sample1_bhagi").transform.localPosition = new Vector3(-13.12f,-0.74f,0f);
}

// Use this for initialization
	IEnumerator Start () 
	{
	
	DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top);
	
	
	// Only y is tweened: "1" drops to 1.69 over 1 s with a bounce and rests for the rest of the 2
	// s wait. It then rises to 3.97 over 1 s, and the following 1 s wait lets that rise finish, so
	// the next phase starts 3 s after Start.
	iTween.MoveTo(GameObject.Find("1"),iTween.Hash("y",1.69f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
	yield return new WaitForSeconds(2);
	iTween.MoveTo(GameObject.Find("1"),iTween.Hash("y",3.97f,"time",1f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(1);
	
	
// Each bhagi block uses its own three-entry slice of girls and its own local offset under
// "sample1_bhagi": (1.55, 0.95) for 3, (12.73, 0.93) for 2 and (12.89, 0.13) for 1. The parent is
// set before localPosition, so the offset is measured from the parent, and the girl then moves
// with it during the tween. If bhagi or bridal is outside 1–3, no girl is shown.
if(GameManager.Instance.bhagi == 3)
{   

if(GameManager.Instance.bridal == 1)
{
girls[0].SetActive(true);
girls[0].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[0].transform.localPosition = new Vector3(1.55f,0.95f,0f);
}
if(GameManager.Instance.bridal == 2)
{
girls[1].SetActive(true);
girls[1].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[1].transform.localPosition = new Vector3(1.55f,0.95f,0f);
}
if(GameManager.Instance.bridal == 3)
{
girls[2].SetActive(true);
girls[2].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[2].transform.localPosition = new Vector3(1.55f,0.95f,0f);
}

	}
	
	
	if(GameManager.Instance.bhagi == 2)
{   
if(GameManager.Instance.bridal == 1)
{
girls[3].SetActive(true);
girls[3].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[3].transform.localPosition = new Vector3(12.73f,0.93f,0f);
}
if(GameManager.Instance.bridal == 2)
{
girls[4].SetActive(true);
girls[4].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[4].transform.localPosition = new Vector3(12.73f,0.93f,0f);
}
if(GameManager.Instance.bridal == 3)
{
girls[5].SetActive(true);
girls[5].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[5].transform.localPosition = new Vector3(12.73f,0.93f,0f);
}



	}
	
	if(GameManager.Instance.bhagi == 1)
{   
if(GameManager.Instance.bridal == 1)
{
girls[6].SetActive(true);
girls[6].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[6].transform.localPosition = new Vector3(12.89f,0.13f,0f);
}
if(GameManager.Instance.bridal == 2)
{
girls[7].SetActive(true);
girls[7].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[7].transform.localPosition = new Vector3(12.89f,0.13f,0f);
}
if(GameManager.Instance.bridal == 3)
{
girls[8].SetActive(true);
girls[8].transform.parent = GameObject.Find("sample1_bhagi").transform;
girls[8].transform.localPosition = new Vector3(12.89f,0.13f,0f);
}

	}


	
// The parent and camera tweens start together; the camera's takes 11 s against the parent's 10 s,
// and the 11 s wait covers both before the wheel sound stops. Starting at 3 s, this phase ends 14
// s after Start.
GameObject.Find("wheels").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("sample1_bhagi"),iTween.Hash("x",6.18f,"time",10f,"easetype",iTween.EaseType.linear));
	iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",8.11f,"time",11f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(11.0f);
	GameObject.Find("wheels").GetComponent<AudioSource>().Stop();
// Only the Animator on the horse matching GameManager.Instance.horse (1–3) is switched off,
// freezing that horse; any other value leaves all three horse Animators as they are.
if(GameManager.Instance.horse == 1)
	{
	GameObject.Find("horse_1").GetComponent<Animator>().enabled = false;
	}
	
	if(GameManager.Instance.horse == 2)
	{
	GameObject.Find("horse_2").GetComponent<Animator>().enabled = false;
	}
	
	if(GameManager.Instance.horse == 3)
	{
	GameObject.Find("horse_3").GetComponent<Animator>().enabled = false;
	}
	
	// iTween.Pause halts any tweens on "tyre1" and "tyre2" without removing them, so they stop at
	// the same moment the parent and camera do.
	iTween.Pause(GameObject.Find("tyre1"));
	iTween.Pause(GameObject.Find("tyre2"));
	
	// The nine outro branches differ only in which girls entry is hidden, and the sprites depend
	// on bridal alone: 1 uses "back-indian" then "indian", 2 uses "back-china" then "chines", 3
	// uses "back-japan" then "japanes". Each takes 1 + 4 + 4 = 9 s, so the scene change comes
	// about 23 s after Start. If bhagi or bridal is outside 1–3, no branch runs and the coroutine
	// ends without loading a scene.
	if(GameManager.Instance.bhagi == 3)
	{
	
	if(GameManager.Instance.bridal == 1)
	{
	// Hiding the girl and enabling the back sprite in the same frame swaps one for the other; the
	// back sprite then stands still for 1 s before the walk begins.
	girls[0].SetActive(false);
	
	GameObject.Find("back-indian").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	// The back sprite moves to (8.86, 1.18) over 4 s while the walking sound plays; the 4 s wait
	// matches the tween, so the sound stops as it arrives.
	iTween.MoveTo(GameObject.Find("back-indian"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	// When the walk ends, the back sprite is hidden and the front sprite is shown in its place.
	// Then only the boat's y is tweened to 0.52 over 4 s, with its own sound covering the same 4
	// s.
	GameObject.Find("back-indian").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("indian").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	// Destroyed by name right before the load, as the Escape path in Update also does.
	Destroy(GameObject.Find("sample1_bhagi"));
	// SceneNumber is static, so its value of 4 outlives the switch to "LoadingScene" that follows.
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	
	if(GameManager.Instance.bridal == 2)
	{
	girls[1].SetActive(false);
	
	GameObject.Find("back-china").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-china"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-china").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("chines").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	
	if(GameManager.Instance.bridal == 3)
	{
	girls[2].SetActive(false);
	
	GameObject.Find("back-japan").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-japan"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-japan").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("japanes").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	}
	
	
	if(GameManager.Instance.bhagi == 2)
	{
	
	if(GameManager.Instance.bridal == 1)
	{
	// This differs from the matching bhagi 3 branch only in the entry hidden: girls[3], the one
	// activated for bhagi 2 with bridal 1.
	girls[3].SetActive(false);
	
	GameObject.Find("back-indian").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-indian"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-indian").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("indian").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	
	if(GameManager.Instance.bridal == 2)
	{
	girls[4].SetActive(false);
	
	GameObject.Find("back-china").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-china"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-china").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("chines").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	
	if(GameManager.Instance.bridal == 3)
	{
	girls[5].SetActive(false);
	
	GameObject.Find("back-japan").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-japan"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-japan").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("japanes").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	}
	
	if(GameManager.Instance.bhagi == 1)
	{
	
	if(GameManager.Instance.bridal == 1)
	{
	// This differs only in hiding girls[6], the entry activated for bhagi 1 with bridal 1; the
	// sprites, timings and scene number match the other bridal 1 branches.
	girls[6].SetActive(false);
	
	GameObject.Find("back-indian").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-indian"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-indian").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("indian").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	
	if(GameManager.Instance.bridal == 2)
	{
	girls[7].SetActive(false);
	
	GameObject.Find("back-china").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-china"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-china").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("chines").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	
	if(GameManager.Instance.bridal == 3)
	{
	girls[8].SetActive(false);
	
	GameObject.Find("back-japan").GetComponent<SpriteRenderer>().enabled =  true;
	yield return new WaitForSeconds(1);
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("back-japan"),iTween.Hash("x",8.86f,"y",1.18f,"time",4f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(4);
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
	
	
	GameObject.Find("back-japan").GetComponent<SpriteRenderer>().enabled =  false;
	
	
	
	GameObject.Find("japanes").GetComponent<SpriteRenderer>().enabled =  true;
	
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo(GameObject.Find("boat"),iTween.Hash("y",0.52f,"time",4f,"easetype",iTween.EaseType.linear));
	
	yield return new WaitForSeconds(4);
	GameObject.Find("boat_sound").GetComponent<AudioSource>().Stop();
	Destroy(GameObject.Find("sample1_bhagi"));
	LoadingScene.SceneNumber = 4;
	Application.LoadLevel("LoadingScene");
	}
	}
	
	
	
	
	}
	
	/// <summary>
	/// Checked every frame, so Escape can end the scene at any point in the Start sequence. It
	/// skips "LoadingScene" and loads "scene 1" by name without setting SceneNumber.
	/// </summary>
	void Update()
	{
	
	if(Input.GetKeyDown(KeyCode.Escape))
	{
	Destroy(GameObject.Find("sample1_bhagi"));
	Application.LoadLevel("scene 1");
	

	}
	
	}
}
