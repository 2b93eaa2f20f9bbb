using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Ads and the more-games link, shared by every screen through mee.
/// </summary>
public class GameConfigs {
	public static GameConfigs mee = new GameConfigs();

	const string moreGamesUrl = "market://search?q=pub:YOUR_PUBLISHER_NAME";

	// No ad once the player has bought ad removal.
	public void ShowAd () {
		if (PlayerPrefs.GetString(GameEnums.NoAdsDone) != "true")
		{
			Advertisement.Show();
		}
	}

	public void showOurAd () {
		ShowAd();
	}

	public void ShowMoreGames () {
		Application.OpenURL(moreGamesUrl);
	}
}
