/*
 * Runs an upgrade screen where the player steps through five guns on a "Guns" object that scrolls
 * sideways. Start sizes each GUI texture through guiControl, moves the back and next buttons off
 * their places and tweens them back, and shows only the first gun's info panel. Each click goes to
 * MovingControls, which changes clickCount and gunPosIndex together so that minus clickCount is
 * the index of the gun on view. Update reads the unlocked-guns count from PlayerPrefs every frame,
 * shows the lock and message for a locked gun or saves the gun as current, and dims the next
 * button, whose alpha MovingControls checks before loading the mission page.
 */
using UnityEngine;

public class UpgradePage : MonoBehaviour
{

	GUITexture backBtn;
	GUITexture nextBtn;
	
	GUITexture ugtitle;
	
	GUITexture lUnlockBtn;
	GUITexture lUnlockBuyBtn;
	
	GUITexture moregameBtn;
	GUITexture storebtn;
	GUITexture soundBtn;
	
	GUITexture healthBar;
	GUITexture storeBg;
	GUITexture title;
	
	
	GUITexture boardBg;
	GUITexture smallBoardBg;
	
	GUITexture lock2;
	GUITexture gunTitle;
	public Texture[] gunTitlesArray;
	public Texture[] gunUnlockMessage;
	
	private GUITexture Gun1;
	private GUITexture Gun2;
	private GUITexture Gun3;
	private GUITexture Gun4;
	private GUITexture Gun5;
	
	private GUITexture gun1Info;
	private GUITexture gun2Info;
	private GUITexture gun3Info;
	private GUITexture gun4Info;
	private GUITexture gun5Info;
	
	private GUITexture ScrollNextBtn;
	private GUITexture ScrollPrewBtn;
	
	private GUITexture settingsBtn;
	
	private GUITexture healthProgBar;
	private GUITexture achieveMentsBtn;
	
	GameObject Guns;
	/// <summary>
	/// X positions the Guns object tweens to, one per gun and 20 apart; gunPosIndex picks the
	/// entry.
	/// </summary>
	float[] gunsPosArray;
	
	private GUITexture gunMessage;
	
	bool onTimeclick;
	/// <summary>
	/// Starts at 0, goes down on each next click and up on each previous click, so the code negates
	/// it to get the gun index.
	/// </summary>
	int clickCount=0;
	/// <summary>
	/// Index into gunsPosArray and gunInfoArray; it moves opposite to clickCount, so it stays equal
	/// to -clickCount.
	/// </summary>
	int gunPosIndex=0;
	
	Vector3 _menuPos = new Vector3(0,0,1);
	Vector3 _titlePos = new Vector3(0.39f,0.8f,2);
	
	Vector3 _noAdsPos = new Vector3(0.27f,0.22f,6);
	Vector3 _uLockPos = new Vector3(0.495f,0.22f,6);
	
	Vector3 _noAdsBuyPos = new Vector3(0.3f,0.16f,7);
	Vector3 _uLockBuyPos = new Vector3(0.522f,0.16f,7);
	
	Vector3 _homePos = new Vector3(0,0.9f,5);
	
	
	Vector3 _GunsPos;
	Vector3 _settingsPos;
	
	Vector3 _Storepos;
	Vector3 _soundPos;
	Vector3 _morePos;
	Vector3 _backPos;
	Vector3 _boardPos = new Vector3(0.2f,0.2f,1);
	Vector3 _GunTitlePos;
	Vector3 _achievementsPos;
	Vector3 _healthBarPos;
	Vector3 _healthProgBarPos;
	
	Vector3 _ScrollNextBtnPos;
	Vector3 _ScrollPrewBtnPos;
	
	Vector3 _nextBtnPos;
	
	
	
	
	/// <summary>
	/// Length of gunInfoArray and the bound the next-button logic checks against.
	/// </summary>
	int totalGuns=5;
	int increase=20;
	
	GameObject[] gunInfoArray;
	void Start()
	{
		Guns = GameObject.Find("Guns");
		_GunsPos = Guns.transform.position;
		
		// Guns x for guns 0 to 4; for example, after one next click the Guns object tweens to -15.
		gunsPosArray = new float[]{5,-15,-35,-55,-75};
	
		gunInfoArray = new GameObject[totalGuns];
		
		lock2 = GameObject.Find("Lock2").guiTexture;
		
		// buttoncalculations gets the texture's own size and the 1280 by 480 reference, and the
		// next line reads guiControl.ydashval and zval right after it. Each texture below repeats
		// this pair in the same order, so each one is sized with the values present after its own
		// call.
		guiControl.buttoncalculations(lock2.pixelInset.width, lock2.pixelInset.height,1280,480);
		
		// Both width and height divide Screen.width, so the inset follows screen width only.
		lock2.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		gunTitle = GameObject.Find("GunTitle").guiTexture;
		
		guiControl.buttoncalculations(gunTitle.pixelInset.width, gunTitle.pixelInset.height,1280,480);	
		
		gunTitle.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		gunMessage = GameObject.Find("UnlockMessage").guiTexture;
		
			guiControl.buttoncalculations(gunMessage.pixelInset.width, gunMessage.pixelInset.height,1280,480);	
		gunMessage.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		gun1Info = GameObject.Find("gun1Info").guiTexture;
		gunInfoArray[0] = gun1Info.gameObject;
		guiControl.buttoncalculations(gun1Info.pixelInset.width, gun1Info.pixelInset.height, 1280, 480);
		gun1Info.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		gun2Info = GameObject.Find("gun2Info").guiTexture;
		gunInfoArray[1] = gun2Info.gameObject;
		guiControl.buttoncalculations(gun2Info.pixelInset.width, gun2Info.pixelInset.height,1280, 480);
		gun2Info.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		gun3Info = GameObject.Find("gun3Info").guiTexture;
		gunInfoArray[2] = gun3Info.gameObject;
		guiControl.buttoncalculations(gun3Info.pixelInset.width, gun3Info.pixelInset.height, 1280, 480);
		gun3Info.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		gun4Info = GameObject.Find("gun4Info").guiTexture;
		gunInfoArray[3] = gun4Info.gameObject;
		guiControl.buttoncalculations(gun4Info.pixelInset.width, gun4Info.pixelInset.height, 1280,480);
		gun4Info.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		
		gun5Info = GameObject.Find("gun5Info").guiTexture;
		gunInfoArray[4] = gun5Info.gameObject;
		guiControl.buttoncalculations(gun5Info.pixelInset.width, gun5Info.pixelInset.height, 1280,480);
		gun5Info.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		
		title = GameObject.Find("Title").guiTexture;
		_titlePos = title.transform.position;
		guiControl.buttoncalculations(title.pixelInset.width, title.pixelInset.height, 1280,480);	
		title.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		
		backBtn = GameObject.Find("BackBtn").guiTexture;
		_backPos = backBtn.transform.position;
		// Starts the back button one viewport unit left of its placed position; the tween in this
		// method slides it back to _backPos.
		backBtn.transform.position = new Vector3(_backPos.x-1,_backPos.y,_backPos.z);
		guiControl.buttoncalculations(backBtn.pixelInset.width, backBtn.pixelInset.height, 1280, 480);
		backBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		nextBtn = GameObject.Find("NextBtn").guiTexture;
		_nextBtnPos = nextBtn.transform.position;
		// The next button starts one unit below its placed position and is tweened back up the
		// same way.
		nextBtn.transform.position=  new Vector3(_nextBtnPos.x, _nextBtnPos.y-1, _nextBtnPos.z);
		guiControl.buttoncalculations(nextBtn.pixelInset.width, nextBtn.pixelInset.height, 1280, 480);
		nextBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
	
		ScrollNextBtn = GameObject.Find("ScrollNextBtn").guiTexture;
		_ScrollNextBtnPos = ScrollNextBtn.transform.position;
		
		guiControl.buttoncalculations(ScrollNextBtn.pixelInset.width, ScrollNextBtn.pixelInset.height, 1280, 480);
		ScrollNextBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		ScrollPrewBtn = GameObject.Find("ScrollPrewBtn").guiTexture;
		_ScrollPrewBtnPos = ScrollPrewBtn.transform.position;
		// The first gun has nothing to its left, as MovingControls keeps it.
		ScrollPrewBtn.gameObject.SetActive(false);
		
		guiControl.buttoncalculations(ScrollPrewBtn.pixelInset.width, ScrollPrewBtn.pixelInset.height, 1280, 480);
		ScrollPrewBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		// Each tween targets the position read earlier in Start, and the delays of 0.5 to 1.2
		// seconds stagger the entries.
		iTween.MoveTo(title.gameObject,iTween.Hash("x",_titlePos.x,"y",_titlePos.y,"time",0.4,"delay",0.5,"esetype","easeOutQuint"));
		
		iTween.MoveTo(backBtn.gameObject,iTween.Hash("x",_backPos.x,"y",_backPos.y,"time",0.4,"delay",1.2,"esetype","easeOutQuint"));
		iTween.MoveTo(nextBtn.gameObject,iTween.Hash("x",_nextBtnPos.x,"y",_nextBtnPos.y,"time",0.4,"delay",0.8f,"esetype","easeOutQuint"));
		
		iTween.MoveTo(Guns.gameObject, iTween.Hash("x",_GunsPos.x,"y",_GunsPos.y,"time",0.4,"delay",0.8,"esetype","easeOutQuint"));
		
		iTween.MoveTo(ScrollNextBtn.gameObject,iTween.Hash("x",_ScrollNextBtnPos.x,"y",_ScrollNextBtnPos.y,"time",0.4,"delay",0.8,"esetype","easeOutQuint"));
		
		// Only the first gun's panel matches the starting clickCount of 0.
		for(int i=0;i<gunInfoArray.Length;i++)
		{
			if(i==0)
			{
				gunInfoArray[i].SetActive(true);
			}
			else
			{
				gunInfoArray[i].SetActive(false);
			}
		}
		
	}

	// Update is called once per frame
	void Update () {

			if(Input.GetMouseButtonDown(0))
			{
				 MovingControls(Input.mousePosition);
			}
		
		// Each branch tests gun -clickCount against the unlocked count: gun n needs at least n+1
		// unlocked. For example, clickCount -2 with 2 unlocked fails the third test and falls to
		// the else.
		if ((clickCount*-1)==0 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=1)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.enabled=false;
			// This is written every frame while an unlocked gun is on view, so the last unlocked
			// gun viewed is the one saved as active.
			PlayerPrefs.SetInt (GameEnums.currentGunActive,0);
		}else if((clickCount*-1)==1 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=2)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.enabled=false;
			PlayerPrefs.SetInt (GameEnums.currentGunActive,1);
		}else if((clickCount*-1)==2 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=3)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.enabled=false;
			PlayerPrefs.SetInt (GameEnums.currentGunActive,2);
		}else if((clickCount*-1)==3 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=4)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.enabled=false;
			PlayerPrefs.SetInt (GameEnums.currentGunActive,3);
		}else if((clickCount*-1)==4 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=5)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.enabled=false;
			PlayerPrefs.SetInt (GameEnums.currentGunActive,4);
		}else
		{
			lock2.gameObject.SetActive(true);
			// The message for gun n is entry n-1, so the array is indexed from the second gun;
			// with clickCount -2 it shows entry 1.
			gunMessage.texture=gunUnlockMessage[(clickCount*-1)-1];
			gunMessage.enabled=true;
		}
		
		
		
		
		// The alpha set here also serves as the lock flag: MovingControls only loads the mission
		// page when it is exactly 1.
		if(lock2.gameObject.activeInHierarchy)
		{
			Color buttonColor = nextBtn.color;
			buttonColor.a = 0.2f;
			nextBtn.color = buttonColor;
		}else
		{
			Color buttonColor = nextBtn.color;
			buttonColor.a = 1;
			nextBtn.color = buttonColor;
		} 
		
		
	}
	

	/// <summary>
	/// Handles one click at a screen position. Every button test runs in turn, and the title
	/// texture is refreshed at the end whether or not a button was hit.
	/// </summary>
	void  MovingControls (Vector2 position  )
	{
					// This loads the menu scene, but the rest of the method still runs for this
					// click.
					if (backBtn.GetScreenRect().Contains (position)) {
		
					Application.LoadLevel("MenuPage");
		
					 }
		
					if (ScrollPrewBtn.GetScreenRect().Contains (position) && ScrollPrewBtn.gameObject.activeInHierarchy == true) {
						
						
						// Moves one gun back; next becomes available again because there is now a
						// gun to the right.
						++clickCount;
						
						ScrollNextBtn.gameObject.SetActive(true);
						
						if(Guns.transform.position.x!=0)
						{
							if(clickCount==0)
							{
								ScrollPrewBtn.gameObject.SetActive(false);
							}
							
							// The pre-decrement keeps gunPosIndex equal to -clickCount before it
							// indexes the position array.
							iTween.MoveTo(Guns,iTween.Hash("x",gunsPosArray[--gunPosIndex],"time",0.2));
							
							for(int i=0;i<gunInfoArray.Length;i++)
							{
								if(i==gunPosIndex)
								{
									gunInfoArray[i].SetActive(true);
								}
								else
								{
									gunInfoArray[i].SetActive(false);
								}
							}
							
							
						}
						
						
					}
					
					if(ScrollNextBtn.GetScreenRect().Contains(position) && ScrollNextBtn.gameObject.activeInHierarchy==true) {
						
					
						
						--clickCount;
						
						if(clickCount<totalGuns-1)
						{
							ScrollPrewBtn.gameObject.SetActive (true);
							
							
							
								// -4 is the fifth gun, totalGuns-1 steps from the start, so next
								// is hidden there.
								if(clickCount==-4)
								{
									ScrollNextBtn.gameObject.SetActive(false);
								}
					
								
								if(Guns.transform.position.x!=-totalGuns*6)
								{
									// The pre-increment matches the decrement of clickCount; from
									// gun 0 it gives index 1 and tweens Guns to -15.
									iTween.MoveTo(Guns,iTween.Hash("x",gunsPosArray[++gunPosIndex],"time",0.2));
									for(int i=0;i<gunInfoArray.Length;i++)
									{
										if(i==gunPosIndex)
										{
											gunInfoArray[i].SetActive(true);
										}
										else
										{
											gunInfoArray[i].SetActive(false);
										}
									}
								}	
							
							
								print("next Level ....");
						}
						
					}
					
					
			if(nextBtn.GetScreenRect().Contains(position))
			{
				// Only the exact alpha 1 set in Update passes; 0.2 marks a locked gun.
				if(nextBtn.color.a==1)
				{
					Application.LoadLevel("MissionSelectPage");
				}
			}
		
	  // The negated count picks the title, from index 0 on the first gun to 4 on the fifth.
	  gunTitle.texture = gunTitlesArray[clickCount*-1];
	}
		
	void SetToScaleController(GUITexture guiObject)
	{
		// Rebuilds the inset at origin 0,0 from ScaleController.scaledRect, which is fed the
		// current width and height.
		guiObject.pixelInset = ScaleController.scaledRect(0,0,guiObject.pixelInset.width,guiObject.pixelInset.height);
	}

}
