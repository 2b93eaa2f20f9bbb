/*
 * Drives a level-select screen whose unlocked levels come from a count saved in PlayerPrefs. Start
 * plays the intro animations and shows or hides each level entry against that count. Update turns
 * a left click into a raycast and acts on the name of whatever was hit. A level button stores the
 * chosen level and hands a scene name to Loading. The arrow buttons slide LevelsGroup1 between two
 * positions, and levels above 12 reuse earlier scenes through getLevelScene.
 */
using UnityEngine;

public class MissionSelectPage1 : MonoBehaviour
{
    private GameObject levels;
    /// <summary>
    /// Start indexes this array from 0 through 49, so it needs at least 50 entries, each with a
    /// parent that has a SpriteRenderer and a BoxCollider; entry i belongs to level i+1.
    /// </summary>
    public GameObject[] AllLevels;

    public GameObject _levels;
    public GameObject _homeBtn;
    public GameObject _moregamesBtn;
    public GameObject _title;

    public GameObject LeftArrow;
    public GameObject RightArrow;
    public GameObject LevelsGroup1;

    private int totalMissions = 12;
    [HideInInspector]
    public int totalUnlockedLevels;
    public static string lvlName;


    #region Unity_Functions
    /// <summary>
    /// Hides the left arrow at launch, so the first page can only be left with the right arrow;
    /// Update later swaps the two arrows.
    /// </summary>
    void Awake()
    {
        LeftArrow.gameObject.SetActive(false);

    }
    void Start()
    {

        // MoveFrom starts the object at the given value and animates it back to its placed
        // position, while MoveTo animates it to the given value; the rising delays make the
        // elements appear one after another.
        iTween.MoveFrom(_title.gameObject, iTween.Hash("y", 10, "time", 1f, "delay", 0.1, "easetype", "easeIn"));
        iTween.FadeFrom(_levels.gameObject, iTween.Hash("alpha", 0, "time", 1f, "delay", 0.5, "easetype", "easeIn"));
        iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -2.8, "time", 1f, "delay", 0.7, "easetype", "easeIn"));
        iTween.MoveTo(_moregamesBtn.gameObject, iTween.Hash("y", -2.8, "time", 1f, "delay", 0.8, "easetype", "easeIn"));

        // PlayerPrefs.GetInt returns 0 when the key was never saved, so a fresh install unlocks
        // nothing here.
        totalUnlockedLevels = PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions);

        // With totalUnlockedLevels = 3, indices 0–2 (levels 1–3) are shown and their parent's
        // sprite and collider are turned off, while indices 3–49 are hidden and their parent's
        // sprite and collider are turned on.
        for (int i = 0; i <= 49; i++)
        {
            if (i < totalUnlockedLevels)
            {
                print("fals::"+totalUnlockedLevels);
                AllLevels[i].SetActive(true);
                AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                print("truee ...");
                AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;

                AllLevels[i].SetActive(false);
            }
        }





        GameConfigs.mee.showOurAd();
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The camera property reads the Camera component on this same GameObject, unlike
            // SettingPage and StorePage, which use Camera.main.
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000))
            {
                // Compares the hit name with "level1" through "level50"; a matching level number
                // above totalUnlockedLevels is ignored, so a locked entry cannot start a level.
                for (int a = 1; a <= 50; a++)
                {
                    if (hit.transform.name == "level" + a && a <= totalUnlockedLevels)
                    { 
                        // Saves the level number both to PlayerPrefs and to the static
                        // Status.currentlevel before the scene changes.
                        PlayerPrefs.SetInt("currentlevel", a);
                        Status.currentlevel = a;

                        int name= a;
                        // Levels 1–12 load the scene with their own number; higher levels are
                        // mapped onto one of those scenes. For example, level 18 gives
                        // getLevelScene(18) = 7, so "level7" is loaded.
                        if (a > 12)
                        {
                            name = getLevelScene(a);


                        }
                        // Loading is only told which scene to open next; the Loading scene itself
                        // is loaded on the line after.
                        Loading.levelName = "level"+name;

                        Application.LoadLevel("Loading");
                    }
                }

                if (hit.transform.name == "homebtn")
                {
                    Application.LoadLevel("MenuPage");
                }

                // The two arrows act as a two-page toggle: the left one slides LevelsGroup1 back
                // to x = 0 and the right one slides it to x = -11, and each hides itself and shows
                // the other.
                if (hit.transform.name == "LeftArrow")
                {
                    RightArrow.gameObject.SetActive(true);
                    LeftArrow.gameObject.SetActive(false);
                    iTween.MoveTo(LevelsGroup1.gameObject, iTween.Hash("x", 0, "time", 0.3f, "delay", 0, "easetype", "easeIn"));
                    print("LeftArrow............");

                }
                if (hit.transform.name == "RightArrow")
                {
                    RightArrow.gameObject.SetActive(false);
                    LeftArrow.gameObject.SetActive(true);
                    iTween.MoveTo(LevelsGroup1.gameObject, iTween.Hash("x", -11, "time", 0.3f, "delay", 0, "easetype", "easeIn"));
                    print("RightArrow............");
                }

                if (hit.transform.name == "moregames")
                {
                    print("moregame............");
                }
            }
        }
    }
    /// <summary>
    /// Maps a level number from 13 to 50 onto a scene number from 1 to 8 through a fixed table, so
    /// several levels share a scene; for example, 13 and 25 both give 1. Any number with no case,
    /// including 1–12, falls through and returns the initial 1.
    /// </summary>
    private int getLevelScene(int number)
    {

        int value = 1;
        switch (number)
        {
            case 13:
                value = 1;
                break;
            case 14:
                value = 2;
                break;
            case 15:
                value = 3;
                break;
            case 16:
                value = 4;
                break;
            case 17:
                value = 5;
                break;
            case 18:
                value = 7;
                break;
            case 19:
                value = 8;
                break;
            case 20:
                value = 5;
                break;
            case 21:
                value = 4;
                break;
            case 22:
                value = 2;
                break;
            case 23:
                value = 7;
                break;
            case 24:
                value = 3;
                break;
            case 25:
                value = 1;
                break;
            case 26:
                value = 6;
                break;
            case 27:
                value = 7;
                break;
            case 28:
                value = 8;
                break;
            case 29:
                value = 5;
                break;
            case 30:
                value = 4;
                break;
            case 31:
                value = 3;
                break;
            case 32:
                value = 1;
                break;
            case 33:
                value = 2;
                break;
            case 34:
                value = 4;
                break;
            case 35:
                value = 5;
                break;
            case 36:
                value = 7;
                break;
            case 37:
                value = 8;
                break;
            case 38:
                value = 5;
                break;
            case 39:
                value = 7;
                break;
            case 40:
                value = 4;
                break;
            case 41:
                value = 3;
                break;
            case 42:
                value = 2;
                break;
            case 43:
                value = 1;
                break;
            case 44:
                value = 8;
                break;
            case 45:
                value = 7;
                break;
            case 46:
                value = 5;
                break;
            case 47:
                value = 4;
                break;
            case 48:
                value = 3;
                break;
            case 49:
                value = 2;
                break;
            case 50:
            	value = 1;
                break;

        }

        return value;

    }

    #endregion
}
