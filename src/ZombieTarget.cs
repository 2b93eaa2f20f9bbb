/*
 * Sets a kill target for the current level, polls a shared kill count every frame, and switches to
 * the "LevelCompletePage" scene two seconds after the target is reached. Start reads the level
 * from PlayerPrefs and picks the target from a fixed table. Update compares that target with
 * Status.zombieCount and starts the delayed load only once.
 */
using UnityEngine;
using System.Collections;

public class ZombieTarget : MonoBehaviour {

	//zombie Target
	public int ZombiesTarget;
	/// <summary>
	/// Latches once the target is met; without it every later frame would start another wait
	/// coroutine and queue repeated scene loads.
	/// </summary>
	bool lvlCompleteBool;
	bool gameWinBool;
	
	// Use this for initialization
	void Start () 
	{
		lvlCompleteBool = false;
		ZombiesTarget = getenmiesList(); 
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Uses <= so overshooting still counts, e.g. a target of 4 is met by a count of 4 or 5.
		if(ZombiesTarget <= Status.zombieCount && !lvlCompleteBool)
			{
			lvlCompleteBool = true;
				
				StartCoroutine (wait ());                       // lets wait up to a bullet hits the zombie after kills count has got target
				
			
			}
	}
	
	IEnumerator wait()
	{
		// The two-second pause comes before the scene change.
		yield return new WaitForSeconds(2);
		if(lvlCompleteBool)
		{
			Application.LoadLevel("LevelCompletePage");
			lvlCompleteBool = false;
		}
		if(gameWinBool)
		{
			gameWinBool = false;
		
		}
		
	}
	
	
	int getenmiesList()
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing.
		int currentLevel = PlayerPrefs.GetInt("currentlevel");  //getting the current level
		// Fallback target for any level outside 1 to 50, including the missing-key value of 0; for
		// example, level 7 gives 5 and level 60 gives 3.
		int num=3;
		
		switch(currentLevel)
		{
		
		case 1:
			num = 1;
		
			break;
			
		case 2:
			num = 2;
		
			break;
			
		case 3: 
			num = 4;
		
			break;
		
		case 4:
			num = 4;
		
			break;
			
		case 5:
			num = 3;
			
			break;
			
		case 6:
			num = 3;
		
			break;
			
		case 7:
			num = 5;
			
			break;
			
		case 8:
			num = 4;
			
			break;
			
		case 9:
			num = 5;
			
			break;
			
		case 10:
			num = 5;
			
			break;
			
		case 11:
			num = 4;
			
			break;
			
		case 12:
			num = 3;
			
			break;
			
		case 13:
			num = 4;
			
			break;
			
		case 14:
			num = 5;
			
			break;
			
		case 15:
			num = 6;
			
			break;
			
		case 16:
			num = 7;
			
			break;
			
		case 17:
			num = 8;
			
			break;
			
		case 18:
			num = 8;
			
			break;
			
		case 19:
			num = 9;
			
			break;
			
		case 20:
			num = 9;
			
			break;

		case 21:
			num = 10;
		
			break;
		
		case 22:
			num = 12;
		
			break;
		
		case 23:
			num = 13;
		
			break;
		
		case 24:
			num = 13;
		
			break;
		
		case 25:
			num = 12;
		
			break;
		
		case 26:
			num = 3;
		
			break;
		
		case 27:
			num = 13;
		
			break;
		
		case 28:
			num = 14;
		
			break;
		
		case 29:
			num = 15;
		
			break;
		
		case 30:
			num = 16;
		
			break;
		
		case 31:
			num = 17;
		
			break;
		
		case 32:
			num = 18;
		
			break;
		
		case 33:
			num = 16;
		
			break;
		
		case 34:
			num = 17;
		
			break;
		
		case 35:
			num = 18;
		
			break;
			
		case 36:
			num = 14;
		
			break;
		
		case 37:
			num = 12;
		
			break;
		
		case 38:
			num = 15;
		
			break;
		
		case 39:
			num = 17;
		
			break;
		
		case 40:
			num = 13;
		
			break;
		
		case 41:
			num = 16;
		
			break;
		
		case 42:
			num = 9;
		
			break;
		
		case 43:
			num = 12;
		
			break;
		
		case 44:
			num = 16;
		
			break;
		
		case 45:
			num = 11;
		
			break;
		
		case 46:
			num = 18;
		
			break;
		case 47:
			num = 8;
		
			break;
		case 48:
			num = 18;
		
			break;
		case 49:
			num = 18;
		
			break;
			
		case 50:
			num = 18;
		
			break;
		
			
		}
		return num;
	
	
	
	}
	
}
