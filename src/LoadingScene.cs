using UnityEngine;

/// <summary>
/// Every scene change passes through here: the caller sets SceneNumber, then loads "LoadingScene",
/// which opens "scene " + SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour
{
	public static int SceneNumber;

	void Start()
	{
		Application.LoadLevel("scene " + SceneNumber);
	}
}
