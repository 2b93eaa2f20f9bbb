using UnityEngine;

/// <summary>
/// The Loading scene's script. It opens the scene named levelName.
/// </summary>
public class Loading : MonoBehaviour {
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
