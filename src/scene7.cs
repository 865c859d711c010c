/*
 * Plays the following cutscene in a single Start coroutine: the same header drop-and-rise, then
 * one of three branches picked by GameManager.Instance.bridal. A figure is shown and both doors
 * open together. The figure moves down while growing, is then swapped for the matching bridals
 * entry, which walks off to the left. The branch ends by setting LoadingScene.SceneNumber to 8 and
 * loading "LoadingScene". Each wait lasts as long as the tweens before it, so the steps never
 * overlap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scene7 : MonoBehaviour
{

    /// <summary>
    /// Needs entries 0 to 2 set in the Inspector; bridal 1, 2 or 3 uses index 0, 1 or 2 in turn.
    /// </summary>
    public GameObject[] bridals;

    // Use this for initialization
    IEnumerator Start()
    {
        Camera.main.aspect = 1.5f;
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BannerBottom);

        // Drops to y 1.69 with a bounce in 1 second and holds for a further second before the 1
        // second rise to y 3.97.
        iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y", 1.69f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y", 3.97f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

        // If bridal holds any value other than 1, 2 or 3, nothing runs after the header and the
        // scene stays until Escape is pressed.
        if (GameManager.Instance.bridal == 1){

            // Made visible before the doors open, so it can be seen in the doorway as they swing.
            GameObject.Find("india").GetComponent<SpriteRenderer>().enabled = true;

            // Both doors are given the same 2 second rotation to y -82.94, so the single 2 second
            // wait covers both of them.
            iTween.RotateTo(GameObject.Find("doorRight"), iTween.Hash("y", -82.94f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("doorLeft"), iTween.Hash("y", -82.94f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            GameObject.Find("walking").GetComponent<AudioSource>().Play();
            // Moving down to y -2.2 while growing to scale 1 over 3 seconds makes the figure
            // appear to come toward the viewer.
            iTween.MoveTo(GameObject.Find("india"), iTween.Hash("y", -2.2f, "time", 3f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("india"), iTween.Hash("y", 1f, "x", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(3f);
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();

            // The sprite is hidden and the bridals entry is activated in the same frame, so one
            // replaces the other without a gap.
            GameObject.Find("india").GetComponent<SpriteRenderer>().enabled = false;
            bridals[0].SetActive(true);
            GameObject.Find("walking").GetComponent<AudioSource>().Play();
            // The walk to x -6.97 takes 5 seconds, and the walking sound is stopped only after the
            // matching wait.
            iTween.MoveTo(bridals[0], iTween.Hash("x", -6.97f, "time", 5f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(5f);
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();
            // Set before LoadLevel so the next pass through LoadingScene already sees 8.
            LoadingScene.SceneNumber = 8;

            Application.LoadLevel("LoadingScene");
        }

        // Same sequence using the object named "china" and bridals[1].
        if (GameManager.Instance.bridal == 2){

            GameObject.Find("china").GetComponent<SpriteRenderer>().enabled = true;

            iTween.RotateTo(GameObject.Find("doorRight"), iTween.Hash("y", -82.94f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("doorLeft"), iTween.Hash("y", -82.94f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            GameObject.Find("walking").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("china"), iTween.Hash("y", -2.2f, "time", 3f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("china"), iTween.Hash("y", 1f, "x", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(3f);
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();
            GameObject.Find("china").GetComponent<SpriteRenderer>().enabled = false;
            bridals[1].SetActive(true);
            GameObject.Find("walking").GetComponent<AudioSource>().Play();
            iTween.MoveTo(bridals[1], iTween.Hash("x", -6.97f, "time", 5f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(5f);
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();
            LoadingScene.SceneNumber = 8;

            Application.LoadLevel("LoadingScene");
        }

        // Same sequence using the object named "japan" and bridals[2].
        if (GameManager.Instance.bridal == 3)
        {

            GameObject.Find("japan").GetComponent<SpriteRenderer>().enabled = true;

            iTween.RotateTo(GameObject.Find("doorRight"), iTween.Hash("y", -82.94f, "time", 2f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("doorLeft"), iTween.Hash("y", -82.94f, "time", 2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);

            GameObject.Find("walking").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("japan"), iTween.Hash("y", -2.2f, "time", 3f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("japan"), iTween.Hash("y", 1f, "x", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(3f);
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();
            GameObject.Find("japan").GetComponent<SpriteRenderer>().enabled = false;
            bridals[2].SetActive(true);
            GameObject.Find("walking").GetComponent<AudioSource>().Play();
            iTween.MoveTo(bridals[2], iTween.Hash("x", -6.97f, "time", 5f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(5f);
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();
            LoadingScene.SceneNumber = 8;

            Application.LoadLevel("LoadingScene");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame alongside the coroutine, so Escape returns to "scene 1" at any point in
        // the cutscene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("scene 1");
        }
    }
}
