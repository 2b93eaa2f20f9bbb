using UnityEngine;
using UnityEngine.Advertisements;
 
public class UnityAdsExample : MonoBehaviour {
	
    [SerializeField] private bool testMode;
 
    [SerializeField] private string androidGameId = "YOUR_ANDROID_GAME_ID";
    [SerializeField] private string iosGameId = "YOUR_IOS_GAME_ID";
   	
	
    void Start () {
        string gameId = null;
		#if(UNITY_IOS)
        gameId = iosGameId;
		#else
        gameId = androidGameId;
		#endif
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
			Advertisement.Initialize (gameId, testMode);
        }
    }
}
