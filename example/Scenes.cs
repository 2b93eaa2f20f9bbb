/*
 * Builds, in code, each scene that the example and the tests load. Register maps scene names to
 * builder methods, and Engine.Load runs a builder after clearing the previous scene's objects.
 * Most builders make a main camera, add the page's script and fill its object fields with plain
 * objects, BoxCollider buttons or GUITextures. Obj, Button and Gui share the placement rules:
 * world units for Obj and Button, and viewport fractions with a pixel size for Gui. Every new
 * GameObject joins Engine.objects, so whatever a builder makes belongs to the loaded scene, and
 * Awake and OnEnable run on it once the builder returns.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes that the scripts load, built in code. Textures are blank placeholders; buttons are
/// objects with a BoxCollider, or GUITextures on the gun page.
/// </summary>
public static class Scenes {

	public static void Register () {
		Engine.Register("MenuPage", MenuPage);
		Engine.Register("SettingPage", SettingPage);
		Engine.Register("Store", Store);
		Engine.Register("UpgradePage", UpgradePage);
		Engine.Register("MissionSelectPage", MissionSelectPage);
		// The Loading scene holds only its script, with no camera or buttons.
		Engine.Register("Loading", () => Script<Loading>("Loading"));
		// Twelve scene names, level1 to level12, share one builder, so every mission scene has the
		// same layout.
		for (int n = 1; n <= 12; n++)
			Engine.Register("level" + n, Level);
		Engine.Register("LevelCompletePage", LevelCompletePage);
		Engine.Register("LevelFailPage", LevelFailPage);
	}

	static void MenuPage () {
		// First, so that the ads are initialised before the menu asks for one.
		Script<UnityAdsExample>("UnityAdsExample");
		MainCamera();
		MenuPage menu = Script<MenuPage>("MenuPage");
		menu._menuBg = Obj("MenuBg", 0, 0);
		menu._title = Obj("Title", 0, 3.5f);
		menu._playBtn = Button("PlayBtn", 0, 1.5f);
		menu._settingBtn = Button("SettingBtn", 0, 0);
		menu._storebtn = Button("StoreBtn", 0, -1.5f);
		menu._moregames = Button("MoregamesBtn", 0, -3);
	}

	static void SettingPage () {
		MainCamera();
		SettingPage page = Script<SettingPage>("SettingPage");
		page._title = Obj("Title", 0, 3.5f);
		page._logoBg = Obj("LogoBg", 0, 0);
		page._homebtn = Button("Homebtn", -3, -3);
		page._soundBtn = Button("SoundBtn", 0, -3);
		page._moregames = Button("Moregamesbtn", 3, -3);
	}

	static void Store () {
		MainCamera();
		StorePage store = Script<StorePage>("StorePage");
		store._storeBg = Obj("StoreBg", 0, 0);
		store._title = Obj("Title", 0, 3.5f);
		// The four buy buttons are children of StoreBtns, so anything that moves the group moves
		// them with it.
		store._storebtns = Obj("StoreBtns", 0, 0);
		Transform group = store._storebtns.transform;
		Button("Buybtn1", -4.5f, 1, group);
		Button("Buybtn2", -1.5f, 1, group);
		Button("Buybtn3", 1.5f, 1, group);
		Button("noadsbtn", 4.5f, 1, group);
		// Below the screen; the page moves them up to y -3.19.
		store._homeBtn = Button("homebtn", -4, -6);
		store._moregames = Button("moregames", 0, -6);
		store._restore = Button("restore", 4, -6);
	}

	static void UpgradePage () {
		MainCamera();
		// Guns starts at x 5, the value the tests expect while the first gun is shown.
		Obj("Guns", 5, 0);
		Gui("Lock2", 0.45f, 0.4f, 120, 120);
		Gui("GunTitle", 0.4f, 0.65f, 250, 60);
		Gui("UnlockMessage", 0.35f, 0.2f, 400, 60);
		for (int i = 1; i <= 5; i++)
			Gui("gun" + i + "Info", 0.3f, 0.3f, 400, 60);
		Gui("Title", 0.39f, 0.8f, 300, 100);
		Gui("BackBtn", 0.02f, 0.85f, 150, 80);
		// Gui positions are fractions of the 1280 by 720 stub screen; NextBtn's rect starts at
		// 0.85 * 1280 = 1088, 0.05 * 720 = 36, and spans 150 by 80 pixels, so a tap lands at its
		// centre, 1163, 76.
		Gui("NextBtn", 0.85f, 0.05f, 150, 80);
		Gui("ScrollNextBtn", 0.88f, 0.45f, 100, 100);
		Gui("ScrollPrewBtn", 0.04f, 0.45f, 100, 100);
		UpgradePage page = Script<UpgradePage>("UpgradePage");
		// Five gun titles but four unlock messages, named gunTitle0 to gunTitle4 and
		// unlockMessage0 to unlockMessage3.
		page.gunTitlesArray = Blanks("gunTitle", 5);
		page.gunUnlockMessage = Blanks("unlockMessage", 4);
	}

	static void MissionSelectPage () {
		Camera camera = MainCamera();
		MissionSelectPage1 page = camera.gameObject.AddComponent<MissionSelectPage1>();
		page._title = Obj("Title", 0, 4);
		page._levels = page.LevelsGroup1 = Obj("LevelsGroup1", 0, 0);
		page.AllLevels = new GameObject[50];
		// Five rows of five a page; missions 26 to 50 on the second page, 11 units to the right.
		for (int i = 0; i < 50; i++)
		{
			// Integer division picks the page and row. For i = 26 (mission 27): 26 / 25 = 1 gives
			// 11, 26 % 5 = 1 gives 1.5, so x = 9.5; 26 % 25 / 5 = 0 gives y = 2.4. For i = 24: x =
			// 4 * 1.5 - 3 = 3 and y = 2.4 - 4 * 1.2 = -2.4.
			float x = i / 25 * 11 + i % 5 * 1.5f - 3, y = 2.4f - i % 25 / 5 * 1.2f;
			GameObject lockObject = Button("lock" + (i + 1), x, y, page.LevelsGroup1.transform);
			lockObject.AddComponent<SpriteRenderer>();
			// Each level button sits on its lock, with the same box and distance from the camera.
			// It is made after the lock, so Raycast's t <= distance test keeps it as the hit, and
			// a tap reaches the level rather than the lock.
			page.AllLevels[i] = Button("level" + (i + 1), x, y, lockObject.transform);
		}
		page.LeftArrow = Button("LeftArrow", -6, 0);
		page.RightArrow = Button("RightArrow", 6, 0);
		page._homeBtn = Button("homebtn", -6, -6);
		page._moregamesBtn = Button("moregames", 6, -6);
	}

	static void Level () {
		Script<ZombieTarget>("ZombieTarget");
		// Each counter gets nineteen blank textures, count0 to count18, so a count of n shows the
		// texture named count + n.
		Gui("ToKill", 0.8f, 0.9f, 64, 64).gameObject.AddComponent<killeCount>().killCount = Blanks("count", 19);
		Gui("killed", 0.9f, 0.9f, 64, 64).gameObject.AddComponent<killeCount>().killCount = Blanks("count", 19);
		GameObject player = Obj("Player", 0, 1);
		// The follow script sits on the camera and tracks the player, which starts one unit above
		// the origin.
		SmoothFollow follow = MainCamera().gameObject.AddComponent<SmoothFollow>();
		follow.target = player.transform;
		follow.minDistance = 2;
	}

	static void LevelCompletePage () {
		LevelCompletPage page = MainCamera().gameObject.AddComponent<LevelCompletPage>();
		page._LCBg = Obj("LCBg", 0, 0);
		page._title = Obj("Title", 0, 3.5f);
		page._nextBtn = Button("nextbtn", 4, -3);
		page._homeBtn = Button("homeBtn", -4, -3);
		page._moregames = Button("moregames", 0, -3);
		page._shareBtn = Button("sharebtn", 6, 3);
		page.guiStyle = new GUIStyle();
	}

	static void LevelFailPage () {
		LevelFailPage page = MainCamera().gameObject.AddComponent<LevelFailPage>();
		page._LFBg = Obj("LFBg", 0, 0);
		page._title = Obj("Title", 0, 3.5f);
		page._retryBtn = Button("Retrybtn", 0, 0);
		page._homeBtn = Button("homebtn", -3, -3);
		page._moregames = Button("moregames", 3, -3);
	}

	static Camera MainCamera () {
		GameObject camera = Obj("Main Camera", 0, 0);
		// The tag lets Camera.main find this camera, which collider taps use to turn a world
		// position into a screen point.
		camera.tag = "MainCamera";
		// At z -10 the camera's rays along +z meet buttons at z 0 at distance 10 minus half the
		// box depth.
		camera.transform.position = new Vector3(0, 0, -10);
		return camera.AddComponent<Camera>();
	}

	static T Script<T> (string name) where T : MonoBehaviour, new() {
		// The new GameObject registers itself with Engine.objects, so the returned script is live
		// in the scene.
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Obj (string name, float x, float y, Transform parent = null) {
		GameObject o = new GameObject(name);
		// The parent is set before the position, because the position setter subtracts the
		// parent's position. In the other order a level button under a lock at 3, 2.4 would end up
		// at 6, 4.8.
		o.transform.parent = parent;
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Button (string name, float x, float y, Transform parent = null) {
		GameObject o = Obj(name, x, y, parent);
		// The default box is one unit on each side, centred on the object.
		o.AddComponent<BoxCollider>();
		return o;
	}

	// A GUITexture at a viewport position with its size in pixels.
	static GUITexture Gui (string name, float x, float y, float width, float height) {
		GUITexture texture = Obj(name, x, y).AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0, 0, width, height);
		// Naming each texture after its object lets show and the tests tell textures apart.
		texture.texture = new Texture { name = name };
		return texture;
	}

	static Texture[] Blanks (string name, int count) {
		// For example, Blanks("count", 3) gives textures named count0, count1 and count2.
		return Enumerable.Range(0, count).Select(i => new Texture { name = name + i }).ToArray();
	}
}
