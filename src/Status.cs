/// <summary>
/// The mission in play and its counts. The shooting part of the game, which counts kills and
/// scores, is not in this program.
/// </summary>
public class Status {
	public static int zombieCount;
	public static int currentlevel;
	public static int pointsScore;
	public static int bonus;
	public static int headShotsScore;
}
