/*
 * Plays a door-choice scene. On start it forces the camera aspect, shows a centred banner ad, and
 * after four seconds plays a sound, bounces the object "1" down and lifts it away, then starts the
 * three door-layer animators. Each door coroutine stores its bridal number in GameManager, stops
 * those animators and disables every door button, swings its door open, brings its bridal object
 * down while scaling it up, and closes the door. It then plays lighting and particles and loads
 * "LoadingScene" with SceneNumber set to 2. Pressing Escape loads "MainMenue" at any point.
 */
using System.Collections;
using UnityEngine;

public class scene1 : MonoBehaviour
{
	private IEnumerator Start()
	{
		// Forces a 3:2 aspect ratio on the main camera, whatever the screen's own shape.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Center);
		yield return new WaitForSeconds(4f);
		GameObject.Find("sound").GetComponent<AudioSource>().Play();
		// Bounce-eases "1" down to y 1.69 over one second; after a two-second hold it moves
		// linearly up to y 3.97.
		iTween.MoveTo(GameObject.Find("1"), iTween.Hash(new object[]
		{
			"y",
			1.69f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("1"), iTween.Hash(new object[]
		{
			"y",
			3.97f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		// This one-second wait matches the one-second rise, so the door animators start only after
		// "1" has finished moving.
		yield return new WaitForSeconds(1f);
		GameObject.Find("door_layer1").GetComponent<Animator>().enabled = true;
		GameObject.Find("door_layer2").GetComponent<Animator>().enabled = true;
		GameObject.Find("door_layer3").GetComponent<Animator>().enabled = true;
		yield break;
	}

	private void Update()
	{
		// This is checked every frame, so Escape also leaves while a door sequence is still
		// running.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenue");
		}
	}

	private IEnumerator door_1()
	{
		// Records which door was picked (1 here, 2 and 3 in the other coroutines) on the shared
		// GameManager instance.
		GameManager.Instance.bridal = 1;
		GameObject.Find("door_layer1").GetComponent<Animator>().enabled = false;
		GameObject.Find("door_layer2").GetComponent<Animator>().enabled = false;
		GameObject.Find("door_layer3").GetComponent<Animator>().enabled = false;
		// All three buttons are disabled, not just this door's, so no second door can be picked
		// while this sequence runs.
		GameObject.Find("door1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("door1b").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("door1c").GetComponent<tk2dButton>().enabled = false;
		// Swings the door open to 104.36 degrees about y over three seconds; the matching
		// three-second wait holds the bridal motion until the door is open.
		iTween.RotateTo(GameObject.Find("door1"), iTween.Hash(new object[]
		{
			"y",
			104.36f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		// The move and the scale start together: the scale to 1 by 1 ends after two seconds, the
		// move after three, and the following wait covers both.
		iTween.MoveTo(GameObject.Find("bridal1"), iTween.Hash(new object[]
		{
			"y",
			-2.33f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.ScaleTo(GameObject.Find("bridal1"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"time",
			2f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		// Sorting order 15 draws the door over any sprite with a lower order while it swings shut.
		GameObject.Find("door1").GetComponent<SpriteRenderer>().sortingOrder = 15;
		iTween.RotateTo(GameObject.Find("door1"), iTween.Hash(new object[]
		{
			"y",
			0f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("Lighting").GetComponent<Animator>().enabled = true;
		GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
		GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		// SceneNumber is set before the load so the loading scene can read it; every door uses 2.
		LoadingScene.SceneNumber = 2;
		Application.LoadLevel("LoadingScene");
		yield break;
	}

	private IEnumerator door_2()
	{
		// Same sequence as door_1, driving door1b, bridal2 and "part_thrd (1)".
		GameManager.Instance.bridal = 2;
		GameObject.Find("door_layer1").GetComponent<Animator>().enabled = false;
		GameObject.Find("door_layer2").GetComponent<Animator>().enabled = false;
		GameObject.Find("door_layer3").GetComponent<Animator>().enabled = false;
		GameObject.Find("door1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("door1b").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("door1c").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("door1b"), iTween.Hash(new object[]
		{
			"y",
			104.36f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("bridal2"), iTween.Hash(new object[]
		{
			"y",
			-2.33f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.ScaleTo(GameObject.Find("bridal2"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"time",
			2f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		GameObject.Find("door1b").GetComponent<SpriteRenderer>().sortingOrder = 15;
		iTween.RotateTo(GameObject.Find("door1b"), iTween.Hash(new object[]
		{
			"y",
			0f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("Lighting").GetComponent<Animator>().enabled = true;
		GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		LoadingScene.SceneNumber = 2;
		Application.LoadLevel("LoadingScene");
		yield break;
	}

	private IEnumerator door_3()
	{
		// Same sequence as door_1, driving door1c, bridal3 and "part_thrd (2)".
		GameManager.Instance.bridal = 3;
		GameObject.Find("door_layer1").GetComponent<Animator>().enabled = false;
		GameObject.Find("door_layer2").GetComponent<Animator>().enabled = false;
		GameObject.Find("door_layer3").GetComponent<Animator>().enabled = false;
		GameObject.Find("door1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("door1b").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("door1c").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("door1c"), iTween.Hash(new object[]
		{
			"y",
			104.36f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("bridal3"), iTween.Hash(new object[]
		{
			"y",
			-2.33f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.ScaleTo(GameObject.Find("bridal3"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"time",
			2f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		GameObject.Find("door1c").GetComponent<SpriteRenderer>().sortingOrder = 15;
		iTween.RotateTo(GameObject.Find("door1c"), iTween.Hash(new object[]
		{
			"y",
			0f,
			"time",
			3f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("Lighting").GetComponent<Animator>().enabled = true;
		GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(3f);
		LoadingScene.SceneNumber = 2;
		Application.LoadLevel("LoadingScene");
		yield break;
	}

	/// <summary>
	/// The coroutines find doors by name with GameObject.Find rather than through these fields.
	/// </summary>
	public GameObject door1;

	public GameObject door2;
}
