/*
 * Keeps the object locked behind a rewarded ad and unlocks it for good once a video plays to the
 * end. The unlock is stored in PlayerPrefs under the GameObject's name and checked in Start. While
 * the object is locked, Update polls ad readiness to swap the icon and dim the sprite. OnMouseDown
 * shows the ad with HandleShowResult as its callback, or plays a popup animation when no ad is
 * ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ElneRex_Rewaded_vieo_tk2d_finalFont : MonoBehaviour {

	SpriteRenderer gameObjectRenderer;

	BoxCollider myBoxCollider;

	public Sprite lockIcon;

	public GameObject RewardedPopUp;

	public GameObject videoIcon;
	/// <summary>
	/// The icon's starting sprite, kept so Update can put it back after showing lockIcon.
	/// </summary>
	Sprite videoIconSprite;

	bool adAvailable;

	string placementId = "rewardedVideo";

	void Start()
	{


		gameObjectRenderer = GetComponent<SpriteRenderer> ();

		myBoxCollider = GetComponent<BoxCollider> ();

		videoIconSprite = videoIcon.GetComponent<SpriteRenderer> ().sprite;

		// GetInt returns 0 for a missing key, so an object that was never unlocked stays locked.
		if (PlayerPrefs.GetInt (this.gameObject.name) == 1) {

			// Removing this component stops Update from swapping the icon and dimming the sprite
			// again; the removal waits for the frame's end, so disabling it stops this frame's Update.
			Destroy (GetComponent <ElneRex_Rewaded_vieo_tk2d_finalFont>());
			enabled = false;
			gameObjectRenderer.color= new Color(1f,1f,1f,1f);

			Destroy (videoIcon);
			videoIcon = null;

			GetComponent<BoxCollider> ().enabled = true;
			this.GetComponent<tk2dButton>().enabled=true;

		}



	}


	void OnMouseDown()
	{
		
		Debug.Log ("Clicked");

		if (adAvailable) {

			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			 Advertisement.Show(placementId, options);
			
		} else {
			

			RewardedPopUp.GetComponentInChildren<Animator> ().enabled=true;
			// Rebind resets the animator state, so Play restarts the clip from its beginning on
			// repeated taps.
			RewardedPopUp.GetComponentInChildren<Animator> ().Rebind();
			RewardedPopUp.GetComponentInChildren<Animator> ().Play("RewadedTxt");
		}






	}



	void Update()
	{



		// The readiness check runs only if a BoxCollider was found in Start.
		if(myBoxCollider)
		{


		adAvailable = Advertisement.IsReady (placementId);

		if (!adAvailable) {
				
			videoIcon.GetComponent<SpriteRenderer> ().sprite = lockIcon;

				gameObjectRenderer.color= new Color(1f,1f,1f,0.5f);

			} else {
			
			videoIcon.GetComponent<SpriteRenderer> ().sprite = videoIconSprite;

				gameObjectRenderer.color= new Color(1f,1f,1f,1f);

			}

		}
	}




	void HandleShowResult(ShowResult result)
	{

		switch (result)
		{
		case ShowResult.Finished:
		                
		                Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
			
				// Stores the unlock under this GameObject's name for Start to read on the next
				// load; the steps that follow match the unlock branch in Start.
				PlayerPrefs.SetInt(this.gameObject.name,1);

				Destroy (GetComponent <ElneRex_Rewaded_vieo_tk2d_finalFont>());
				enabled = false;
				gameObjectRenderer.color= new Color(1f,1f,1f,1f);

				Destroy (videoIcon);
				videoIcon = null;

				GetComponent<BoxCollider> ().enabled = true;
				this.GetComponent<tk2dButton>().enabled=true;
		      
		                break;
		// Skipped and Failed only log, so the item stays locked and can be tried again.
		case ShowResult.Skipped:
		                
		                Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");
		              

		                break;
		case ShowResult.Failed:
		                
		                Debug.LogError("---------------------------------Video failed to show-------------------------------------");
				
		                break;
		}
	}
}
