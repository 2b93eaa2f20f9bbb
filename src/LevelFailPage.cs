/*
 * Runs the level-failed screen. It animates the background, title and buttons and requests an ad
 * after 1.5 seconds. Update raycasts each mouse press: home loads MenuPage, more games calls
 * GameConfigs, and retry reloads a level through the Loading scene. The level number comes from
 * the "currentlevel" PlayerPrefs key; numbers above 12 are first mapped onto one of eight scenes
 * by getLevelScene.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour {
	private bool levelFailBool;
	public GameObject _LFBg;
	public GameObject _title;
	public GameObject _retryBtn;
	public GameObject _moregames;
	public GameObject _homeBtn;
	
	void Start () {
		
		iTween.FadeFrom(_LFBg.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.1,"easetype","easeIn"));
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y",10f,"time",1,"delay",0.3,"esetype","easeIn"));
		iTween.MoveFrom(_retryBtn.gameObject,iTween.Hash("x",10f,"time",1,"delay",0.5,"esetype","easeIn"));
		iTween.MoveFrom(_moregames.gameObject,iTween.Hash("y",-10,"time",1,	"delay",0.7,"esetype","easeIn"));
		iTween.MoveFrom(_homeBtn.gameObject,iTween.Hash("y",-10,"time",1,	"delay",0.8,"esetype","easeIn"));
		Invoke("ShowAd",	1.5f);
	}
	void ShowAd()
	{
	GameConfigs.mee.ShowAd();
	}
	void foradd()
	{
		print ("LF ad adding here.........");
		CancelInvoke("foradd");
	}
	void Update () {	
		
		if(Input.GetMouseButtonDown(0))
		{                       
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);	
			RaycastHit hit;
			if(Physics.Raycast(ray ,out hit ))
			{
				if(hit.transform.name == "Retrybtn")
				{
					// Retry only sets the flag; the check below handles it in the same frame and
					// clears it before loading.
					levelFailBool = true;
				}
				if(hit.transform.name == "homebtn")
				{
					Application.LoadLevel("MenuPage");
				}
				if(hit.transform.name == "moregames")
				{
					print ("more games...........");
					GameConfigs.mee.ShowMoreGames();
				}
				if (levelFailBool)
				{
					levelFailBool = false;
					// This reads the PlayerPrefs key, not Status.currentlevel. If the key is
					// absent, GetInt returns 0, giving "level0".
					int finalLevel = PlayerPrefs.GetInt ("currentlevel");
			// Levels 1 to 12 load their own scenes, "level1" to "level12"; higher numbers reuse
			// those scenes.
			if(finalLevel>12)
			{
				finalLevel = getLevelScene(finalLevel);
								
			}	
					Loading.levelName="level"+finalLevel;
					Application.LoadLevel("Loading");
				}
			}
		}
	}
	/// <summary>
	/// Maps levels 13 to 50 onto scene numbers 1 to 8; for example, 18 gives 7, so retry loads
	/// "level7". Only 26 maps to 6. Any number outside 13 to 50 falls through the switch and
	/// returns 1.
	/// </summary>
	int getLevelScene(int number)
	{
		int t=1;
		switch(number)
		{
		case 13:t=1;
			break;
		case 14:t=2;
			break;
		case 15:t=3;
			break;
		case 16:t=4;
			break;
		case 17:t=5;
			break;
		case 18:t=7;
			break;
		case 19:t=8;
			break;
		case 20:t=5;
			break;
		case 21:t=4;
			break;
		case 22:t=2;
			break;
		case 23:t=7;
			break;
		case 24:t=3;
			break;
		case 25:t=1;
			break;
		case 26:t=6;
			break;
		case 27:t=7;
			break;
		case 28:t=8;
			break;
		case 29:t=5;
			break;
		case 30:t=4;
			break;
		case 31:t=3;
			break;
		case 32:t=1;
			break;
		case 33:t=2;
			break;
		case 34:t=4;
			break;
		case 35:t=5;
			break;
		case 36:t=7;
			break;
		case 37:t=8;
			break;
		case 38:t=5;
			break;
		case 39:t=7;
			break;
		case 40:t=4;
			break;
		case 41:t=3;
			break;
		case 42:t=2;
			break;
		case 43:t=1;
			break;
		case 44:t=8;
			break;
		case 45:t=7;
			break;
		case 46:t=5;
			break;
		case 47:t=4;
			break;
		case 48:t=3;
			break;
		case 49:t=2;
			break;
		case 50:t=1;
			break;
		}
		return t;
	}
}
