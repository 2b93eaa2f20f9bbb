/*
 * Shows two counters as textures, chosen by the GameObject's name: "ToKill" displays how many
 * enemies the current level requires, and "killed" displays Status.zombieCount. Start looks up the
 * required count from the level number saved in PlayerPrefs, then each LateUpdate shows the
 * killCount texture whose index equals the count, so the array needs at least toKill+1 entries.
 */
using UnityEngine;

public class killeCount : MonoBehaviour {


	/// <summary>
	/// Set once in Start, so a level change while this object lives is not picked up.
	/// </summary>
	int toKill=0;
	int killed=0;
	// Use this for initialization
	void Start () {
		toKill=getenmiesList();
		Debug.Log("kill list   "+toKill);
	}
	
	public Texture[] killCount;
	
	// Update is called once per frame
	void LateUpdate () {
		if(gameObject.name=="ToKill")
		{
			// Comparing first avoids reassigning the same texture every frame.
			if(gameObject.guiTexture.texture!=killCount[toKill])
			{
				gameObject.guiTexture.texture = killCount[toKill];
			}
		}
		else if(gameObject.name=="killed")
		{
			killed=Status.zombieCount;
			// Once zombieCount passes toKill the texture is left as it was, so no index beyond
			// toKill is read.
			if(killed<=toKill)
				gameObject.guiTexture.texture = killCount[killed];
		}
	}

	private int getenmiesList ()
	{
		// GetInt gives 0 when the key is absent, and 0 or any level outside 1 to 50 matches no
		// case and keeps the default of 3.
		int levelno=PlayerPrefs.GetInt("currentlevel");
		int noEnmies=3;
		
		// For example, level 22 gives 12, so killCount must hold 13 textures.
		switch (levelno) 
		{
			case  (1):
				noEnmies=1;
				break;
			case (2):
				noEnmies=2;
				break;
			case (3):
				noEnmies=4;
				break;
			case (4):
				noEnmies=4;
				break;
			case (5):
				noEnmies=3;
				break;
			case (6):
				noEnmies=3;
				break;
			case (7):
				noEnmies=5;
				break;
			case (8):
				noEnmies=4;
				break;
			case (9):
				noEnmies=5;
				break;
			case (10):
				noEnmies=5;
				break;
			case (11):
				noEnmies=4;
				break;
			case (12):
				noEnmies=3;
				break;	
			case (13):
				noEnmies=4;
				break;	
			case (14):
				noEnmies=5;
				break;	
			case (15):
				noEnmies=6;
				break;	
			case (16):
				noEnmies=7;
				break;	
			case (17):
				noEnmies=8;
				break;	
			case (18):
				noEnmies=8;
				break;	
			case (19):
				noEnmies=9;
				break;	
			case (20):
				noEnmies=9;
				break;	
			case (21):
				noEnmies=10;
				break;	
			case (22):
				noEnmies=12;
				break;	
			case (23):
				noEnmies=13;
				break;	
			case (24):
				noEnmies=13;
				break;	
			case (25):
				noEnmies=12;
				break;
			case (26):
				noEnmies=3;
				break;
			case (27):
				noEnmies=13;
				break;
			case (28):
				noEnmies=14;
				break;
			case (29):
				noEnmies=15;
				break;
			case (30):
				noEnmies=16;
				break;
			case (31):
				noEnmies=17;
				break;
			case (32):
				noEnmies=18;
				break;
			case (33):
				noEnmies=16;
				break;
			case (34):
				noEnmies=17;
				break;
			case (35):
				noEnmies=18;
				break;
			case (36):
				noEnmies=14;
				break;
			case (37):
				noEnmies=12;
				break;
			case (38):
				noEnmies=15;
				break;
			case (39):
				noEnmies=17;
				break;
			case (40):
				noEnmies=13;
				break;
			case (41):
				noEnmies=16;
				break;
			case (42):
				noEnmies=9;
				break;
			case (43):
				noEnmies=12;
				break;
			case (44):
				noEnmies=16;
				break;
			case (45):
				noEnmies=11;
				break;
			case (46):
				noEnmies=18;
				break;
			case (47):
				noEnmies=8;
				break;
			case (48):
				noEnmies=18;
				break;
			case (49):
				noEnmies=18;
				break;
			case (50):
				noEnmies=18;
				break;
		}
		return noEnmies;

	}
}
