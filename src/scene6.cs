/*
 * Plays a scripted cutscene as a single coroutine: a header object drops in and rises away, then
 * one of three near-identical sequences plays, chosen by GameManager.Instance.bridal. Each
 * sequence walks a bridals entry across the screen, reveals a named figure, opens the door, moves
 * the figure further, closes the door and then loads "LoadingScene" with SceneNumber 7. Every
 * tween is followed by a WaitForSeconds of the same length, so each step starts only after the
 * previous one has finished. Update runs alongside the coroutine and can leave for "scene 1" at
 * any time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scene6 : MonoBehaviour
{

    /// <summary>
    /// Indexed as bridal minus one, so entries 0 to 2 must be assigned in the Inspector for values
    /// 1 to 3; bridal 2, for example, uses bridals[1].
    /// </summary>
    public GameObject[] bridals;

    // Use this for initialization
    IEnumerator Start()
    {
        // Forces a 3:2 camera aspect (1.5 = 3 / 2), whatever the device screen ratio is.
        Camera.main.aspect = 1.5f;
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BannerBottom);

        // Every object is looked up by exact name, so renaming an object in the scene makes
        // GameObject.Find return null and the step throws. The drop takes 1 second and the wait is
        // 2 seconds, so it settles from its bounce and then rests for one second.
        iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y", 1.69f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(2f);
        // Slides back up to y 3.97 over 1 second; the matching 1 second wait holds the sequence
        // until it is out of the way.
        iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y", 3.97f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

        // Each value runs its own branch. If bridal is anything other than 1, 2 or 3, no branch
        // runs, the coroutine ends after the header animation and the scene is left as it is.
        if (GameManager.Instance.bridal == 1){
            bridals[0].SetActive(true);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            // The walking sound is started before the 5 second move and stopped after the 5 second
            // wait, so it lasts exactly as long as the walk.
            iTween.MoveTo(bridals[0], iTween.Hash("x", 6.17f, "time", 5f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(5f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();
            // Hidden once it has reached x 6.17, so only the revealed figure is visible from this
            // point on.
            bridals[0].SetActive(false);

            // Only the SpriteRenderer is switched on, so the object must already be active in the
            // scene for Find to locate it.
            GameObject.Find("indian").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            // Moving to y 0.04 while scaling to 0.7 over the same 2 seconds keeps the movement and
            // the size change in step.
            iTween.MoveTo(GameObject.Find("indian"), iTween.Hash("y", 0.04f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("indian"), iTween.Hash("y", 0.7f, "x", 0.7f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();

            // Rotating around y to -83.33 degrees turns the sprite almost edge-on, which reads as
            // the door opening; rotating back to 0 closes it.
            iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", -83.33f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            // Rises from y 0.04 to 0.25 while shrinking from 0.7 to 0.48, so the figure seems to
            // move further into the distance through the open door.
            iTween.MoveTo(GameObject.Find("indian"), iTween.Hash("y", 0.25f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("indian"), iTween.Hash("y", 0.48f, "x", 0.48f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();

            // Set before the door closes so that it is drawn over sprites with a lower sorting
            // order while it swings back to 0.
            GameObject.Find("door").GetComponent<SpriteRenderer>().sortingOrder = 32;
            iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            // Assigned before LoadLevel so the static value is already set when the load begins.
            LoadingScene.SceneNumber = 7;

            Application.LoadLevel("LoadingScene");
        }

        // Same steps as the first branch, except the walk goes to x 0.19 over 8 seconds and the
        // revealed figure is the object named "chines".
        if (GameManager.Instance.bridal == 2)
        {
            bridals[1].SetActive(true);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(bridals[1], iTween.Hash("x", 0.19f, "time", 8f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(8f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();
            bridals[1].SetActive(false);

            GameObject.Find("chines").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("chines"), iTween.Hash("y", 0.04f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("chines"), iTween.Hash("y", 0.7f, "x", 0.7f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();

            iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", -83.33f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("chines"), iTween.Hash("y", 0.25f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("chines"), iTween.Hash("y", 0.48f, "x", 0.48f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();

            GameObject.Find("door").GetComponent<SpriteRenderer>().sortingOrder = 32;
            iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            LoadingScene.SceneNumber = 7;

            Application.LoadLevel("LoadingScene");

        }

        // Same steps again, with an 8 second walk to x 0.23 and the object named "japan".
        if (GameManager.Instance.bridal == 3)
        {
            bridals[2].SetActive(true);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(bridals[2], iTween.Hash("x", 0.23f, "time", 8f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(8f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();
            bridals[2].SetActive(false);

            GameObject.Find("japan").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("japan"), iTween.Hash("y", 0.04f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("japan"), iTween.Hash("y", 0.7f, "x", 0.7f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();

            iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", -83.33f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            GameObject.Find("walking-sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("japan"), iTween.Hash("y", 0.25f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("japan"), iTween.Hash("y", 0.48f, "x", 0.48f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("walking-sound").GetComponent<AudioSource>().Stop();

            GameObject.Find("door").GetComponent<SpriteRenderer>().sortingOrder = 32;
            iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            LoadingScene.SceneNumber = 7;

            Application.LoadLevel("LoadingScene");

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame independently of the coroutine, so Escape also leaves for "scene 1"
        // halfway through a sequence.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("scene 1");
        }
    }
}
