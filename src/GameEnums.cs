/// <summary>
/// The PlayerPrefs key names that the screens share.
/// </summary>
public class GameEnums {
	public const string TotalUnlockedMissions = "TotalUnlockedMissions";
	public const string unlockdGuns = "unlockdGuns";
	public const string playerHealth = "playerHealth";
	public const string NoAdsDone = "NoAdsDone";
	public const string currentGunActive = "currentGunActive";
}
