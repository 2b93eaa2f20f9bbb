/*
 * Animates a settings screen into view and handles clicks on its buttons. Start slides or fades
 * each element in with iTween. Update raycasts each left click and acts on the name of the object
 * that was hit.
 */
using UnityEngine;

public class SettingPage : MonoBehaviour {

	public GameObject _title;
	public GameObject _logoBg;
	public GameObject _homebtn;
	public GameObject _soundBtn;
	public GameObject _moregames;

	void Awake()
	{
	}
	// Use this for initialization
	void Start () 
	{
		// The logo background fades in from transparent, the title drops in from above, and the
		// buttons rise from below, with staggered delays.
		iTween.FadeFrom(_logoBg.gameObject, iTween.Hash("alpha", 0, "time", 0.8f, "delay", 0.1));
		iTween.MoveFrom(_title.gameObject, iTween.Hash("y", 10, "time", 1, "delay", 0.1, "esetype", "easeIn"));
		iTween.MoveFrom(_moregames.gameObject, iTween.Hash("y", -10, "time", 1, "delay", 0.4, "esetype", "easeIn"));
		iTween.MoveFrom(_homebtn.gameObject, iTween.Hash("y", -10, "time", 1, "delay", 0.4, "esetype", "easeIn"));
		iTween.MoveFrom(_soundBtn.gameObject, iTween.Hash("y", -10, "time", 1, "delay", 0.6, "esetype", "easeIn"));
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			// Only the first collider within 1000 units is checked. "Homebtn" returns to MenuPage
			// and "Moregamesbtn" calls GameConfigs.mee.ShowMoreGames().
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000 ))
			{
				if(hit.collider.gameObject.name=="Homebtn")
				{
					Application.LoadLevel("MenuPage");
				}
				if (hit.collider.gameObject.name == "Moregamesbtn")
				{
					GameConfigs.mee.ShowMoreGames();
				}
			}
		}
	}
}
