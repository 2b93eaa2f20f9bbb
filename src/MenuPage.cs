/*
 * Runs the main menu. Start counts visits, seeds missing progress keys, resets stored player
 * health to 100 and shows an ad. Update raycasts each mouse press through Camera.main, up to 1000
 * units, and loads a scene or shows more games according to the name of the object hit.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
	
public GameObject _menuBg;
public GameObject _title;
public GameObject _playBtn;
public GameObject _moregames;
public GameObject _storebtn;
public GameObject _settingBtn;
	
	/// <summary>
	/// Being static, the count persists across scene loads and rises each time the menu's Start
	/// runs.
	/// </summary>
	public static int showedtimes=0;
	void Awake () {
	}
	
	void Start () {
		showedtimes++;
		
		// HasKey guards keep existing progress, so only a first launch starts at mission 1 and gun
		// tier 1.
		if(!PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);
		}
		if(!PlayerPrefs.HasKey(GameEnums.unlockdGuns))
		{
			PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		}
		
	PlayerPrefs.SetFloat(GameEnums.playerHealth,100f);	
		GameConfigs.mee.ShowAd();
	
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000))
			{
				if(hit.collider.gameObject.name == "PlayBtn")
				{
					Application.LoadLevel("UpgradePage");
				}
				if(hit.collider.  gameObject.name == "SettingBtn")
				{	
					Application.LoadLevel("SettingPage");
				}
				if(hit.collider.  gameObject.name == "StoreBtn")
				{	
					Application.LoadLevel("Store");
				}
				if(hit.collider.  gameObject.name == "MoregamesBtn")
				{
					GameConfigs.mee.ShowMoreGames();
				}
			}
		}
	}
	
	void MovingControls(Vector2 position)
	{
	
	}
}
