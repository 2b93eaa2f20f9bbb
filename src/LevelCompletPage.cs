/*
 * Runs the level-complete screen. Start animates the background, title and buttons into place,
 * advances Status.currentlevel, and saves the highest unlocked mission and gun tier in
 * PlayerPrefs. It then requests an ad after 0.8 seconds. Update raycasts each mouse press from
 * this object's camera and acts on the name of the object hit: it goes to the upgrade page through
 * the Loading scene, or back to the menu. OnGUI redraws the points, bonus and head-shot counts
 * from Status on every GUI pass.
 */
using UnityEngine;
using System.Collections;

public class LevelCompletPage : MonoBehaviour {
public 	GameObject _LCBg;
public GameObject _title;
public	GameObject _nextBtn;
public	GameObject _moregames;
public 	GameObject _shareBtn;
public 	GameObject _homeBtn;
public	GUIStyle guiStyle;
	private bool hidegui;
	
	void Start () {
	
	// Each FadeFrom/MoveFrom call starts its object at the given alpha or coordinate and animates
	// it back to where it was placed. The staggered delays let the background fade in first, then
	// the title, then the buttons, with share last at 0.8s.
	iTween.FadeFrom(_LCBg.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.1,"easetype","easeIn"));
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y",10,"time",1,"delay",0.1,"esetype","easeIn"));
		iTween.MoveFrom(_nextBtn.gameObject,iTween.Hash("y",-10,"time",1,	"delay",0.7,"esetype","easeIn"));
				iTween.MoveFrom(_moregames.gameObject,iTween.Hash("y",-10,"time",1,"delay",0.7,"esetype","easeIn"));
				iTween.MoveFrom(_homeBtn.gameObject,iTween.Hash("y",-10,"time",1,"delay",0.7,"esetype","easeIn"));
		iTween.MoveFrom(_shareBtn.gameObject,iTween.Hash("x",10,"time",1,"delay",0.8,"esetype","easeIn"));	
		
		print (Status.pointsScore+" : StatuspointsScore");
		// The increment comes before the unlock check, so clearing level 5 makes currentlevel 6
		// and raises TotalUnlockedMissions to 6. It is written only when larger, so replaying an
		// older level never lowers it.
		Status.currentlevel++;
		if (Status.currentlevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, Status.currentlevel);
		}
		
		// A gun tier unlocks only when the incremented level is exactly 30, 35, 40 or 45. For
		// example, clearing level 29 gives 30 and sets unlockdGuns to 2 if the stored tier is 2 or
		// less. A higher stored tier is kept.
		if (Status.currentlevel == 30 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 2) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 2);
		} else if (Status.currentlevel == 35 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 3) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 3);
		} else if (Status.currentlevel == 40 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 4) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 4);
		} else if (Status.currentlevel == 45 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 5) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
		}
		
		Invoke("ShowAd",0.8f);
	}
	void ShowAd()
	{
		GameConfigs.mee.ShowAd ();
	}
	
	void Update () {		
		
		
if(Input.GetMouseButtonDown(0))
		{                       
// Matches are by exact, case-sensitive object name, so scene objects must be named "nextbtn",
// "homeBtn" and so on.
Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray ,out hit ))
			{
				if(hit.transform.name == "nextbtn")
				{
					// The target scene is stored in Loading.levelName before switching to the
					// Loading scene.
					Loading.levelName="UpgradePage";
					Application.LoadLevel("Loading");
				}
				
				if(hit.transform.name == "homeBtn")
				{
					Application.LoadLevel("MenuPage");
				}
				if(hit.transform.name == "moregames")
				{
					Debug.Log("More games..");
				}
				
				if(hit.transform.name == "sharebtn")
				{					
				}
			}
		}
	}
	void foradd()
	{
		print ("LC Ad adding here..............");
		CancelInvoke("foradd");
	}
	void OnGUI()
	{
		guiStyle.fontSize = 40;
		guiStyle.fontStyle = FontStyle.Bold;
		// X positions are fractions of screen width, spreading the three numbers left to right. On
		// a 1024-pixel width that is about 250, 488 and 788, all at 57% of the height.
		GUI.Label(new Rect((Screen.width/4.1f), Screen.height/1.75f, 1000, 1000), (Status.pointsScore).ToString(),guiStyle);
		GUI.Label(new Rect((Screen.width/2.1f), Screen.height/1.75f, 1000,1000), (Status.bonus).ToString(),guiStyle);
		GUI.Label(new Rect((Screen.width/1.30f), Screen.height/1.75f, 1000, 1000), (Status.headShotsScore).ToString(),guiStyle);
	}
	IEnumerator wait()
	{
		GUI.contentColor = Color.white;
		yield return new WaitForSeconds(5.0f);
		hidegui = true ;
	}
}
