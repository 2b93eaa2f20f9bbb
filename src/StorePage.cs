/*
 * Shows a store screen and starts in-app purchases when its buttons are clicked. Start animates
 * the background, title, product buttons and bottom buttons with iTween, then runs checkLocks.
 * Update raycasts each left click and compares the name of the hit object with fixed button names.
 * Each buy button passes its own product identifier string to GoogleIAB.purchaseProduct from the
 * Prime31 plugin.
 */
using UnityEngine;
using Prime31;

public class StorePage : MonoBehaviour
{

    public GameObject _storeBg;
    public GameObject _title;
    public GameObject _homeBtn;
    public GameObject _moregames;
    public GameObject _storebtns;

    public GameObject _restore;
    private bool onTimeclick;

    private bool mgamesclicked;

    // Use this for initialization

    void Start()
    {
        iTween.FadeFrom(_storeBg.gameObject, iTween.Hash("alpha", 0, "time", 1F, "delay", 0.1, "easetype", "easeIn"));
        iTween.MoveFrom(_title.gameObject, iTween.Hash("y", 10f, "time", 0.3f, "delay", 0.2, "easetype", "easeIn"));

        // Moves the product button group in from x = 15 to its placed position; the home,
        // more-games and restore buttons then move to y = -3.19.
        iTween.MoveFrom(_storebtns.gameObject, iTween.Hash("x", 15, "time", 1, "delay", 0.3, "esetype", "easeIn"));

        iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -3.19, "time", 1, "delay", 0.7, "esetype", "easeIn"));
        iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -3.19, "time", 1, "delay", 0.8, "esetype", "easeIn"));
        iTween.MoveTo(_restore.gameObject, iTween.Hash("y", -3.19, "time", 1, "delay", 0.7, "esetype", "easeIn"));

        // Runs checkLocks after the animations have started, so the PlayerPrefs checks happen once
        // each time the page opens.
        checkLocks();

        onTimeclick = false;
    }
    private void checkLocks()
    {

        if (PlayerPrefs.GetString(GameEnums.NoAdsDone) == "true")
        {


        }

        if (PlayerPrefs.GetInt("archerylocks") >= 12)
        {


        }
        if (PlayerPrefs.GetInt("archerylocks") >= 15 && PlayerPrefs.GetInt("bow2buy") == 1 && PlayerPrefs.GetInt("bow3buy") == 1 && PlayerPrefs.GetInt("bow4buy") == 1 && PlayerPrefs.GetInt("bow5buy") == 1 && PlayerPrefs.GetInt("bow6buy") == 1)
        {

        }

    }
    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit;

            // The ray reaches 10000 units here, compared with 1000 on the other pages. The
            // separate ifs mean only one branch matches, because each name is different.
            if ((Physics.Raycast(ray, out hit, 10000)))
            {

                if (hit.collider.gameObject.name == "homebtn")
                {

                    Application.LoadLevel("Menupage");

                }

                // "Buybtn1", "Buybtn2", "Buybtn3" and "noadsbtn" each start a purchase for a
                // different product identifier; nothing in this class handles the purchase result.
                if (hit.collider.gameObject.name == "Buybtn1")
                {
                    GoogleIAB.purchaseProduct("com.callalor.citysniper.unlockguns2");
                }

                if (hit.collider.gameObject.name == "Buybtn2")
                {
                    GoogleIAB.purchaseProduct("com.callalor.citysniper.unlocklevels2");
                }

                if (hit.collider.gameObject.name == "Buybtn3")
                {
                    GoogleIAB.purchaseProduct("com.callalor.citysniper.unlockall2");
                }

                if (hit.collider.gameObject.name == "noadsbtn")
                {
                    GoogleIAB.purchaseProduct("com.callalor.citysniper.noads");
                }

                if (hit.collider.gameObject.name == "restore")
                {
                    Debug.Log("restore btn action");
                }



            }
        }
    }

    /// <summary>
    /// Rebuilds the GUITexture's pixelInset at origin (0, 0) with its current width and height,
    /// passed through ScaleController.scaledRect.
    /// </summary>
    void SetToScaleController(GUITexture guiObject)
    {
        guiObject.pixelInset = ScaleController.scaledRect(0, 0, guiObject.pixelInset.width, guiObject.pixelInset.height);
    }
}
