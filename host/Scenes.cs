/*
 * Builds each of the two scenes by hand. Program registers MainMenu and Game with Engine.AddScene,
 * and Engine.LoadScene destroys the old scene's objects before calling one of them. Each builder
 * creates objects through obj and add, fills the fields the scripts read and links scripts to one
 * another, such as the game to its popups and the popups back to the game. All of this happens
 * before the next Engine.Frame wakes and starts the behaviours. pipePrefab, episodes, tooltip and
 * texture build reusable parts and return them for the caller to store.
 */
using UnityEngine;

/// <summary>
/// Builds the scenes MainMenu and Game in code, with every serialized field that the scripts read
/// and the prefabs they instantiate. Popups and hints start inactive; prefabs lie under an inactive
/// holder, so only their copies run.
/// </summary>
public static class Scenes
{
	public static void MainMenu()
	{
		// Built first so that later parts can put their prefabs under it; Program.show never lists
		// anything below it, since its walk stops at any inactive object.
		GameObject prefabs = obj("prefabs", null, false);
		Mainmenu m = add<Mainmenu>("Mainmenu", null);
		m.bg = texture("bg", m.gameObject);
		m.bg1 = texture("bg1", m.gameObject);
		m.mainmenu = obj("mainmenu", m.gameObject);
		m.sound = obj("sound", m.mainmenu);
		m.mute = obj("mute", m.mainmenu);
		m.tooltip = tooltip(m.gameObject, m.bg);
		// Here SelecLevel gets this Mainmenu and a null game, and the Game scene passes the
		// reverse, so only one of the two is set in either scene. Mainmenu keeps the popup's
		// GameObject, while Game keeps the EpisodeSelect component.
		m.episodeSelect = episodes(m.gameObject, prefabs, m, null).gameObject;
	}

	public static void Game()
	{
		GameObject prefabs = obj("prefabs", null, false);
		Game g = add<Game>("Game", null);
		GameObject root = g.gameObject;
		g.bg = texture("bg", root);
		g.goTop = obj("goTop", root);
		g.goTop.transform.localPosition = new Vector3(0, 200);
		g.lblTitleDiem = add<UILabel>("lblTitleDiem", g.goTop);
		g.lblDiemTopNhat = add<UILabel>("lblDiemTopNhat", g.goTop);
		g.lblDiem = add<UILabel>("lblDiem", g.goTop);
		g.lblLv = add<UILabel>("lblLv", g.goTop);
		g.lblKimcuong = add<UILabel>("lblKimcuong", g.goTop);
		g.goLeft = obj("goLeft", root);
		g.goLeft.transform.localPosition = new Vector3(-200, 0);
		g.goThemLuotQuay1 = obj("goThemLuotQuay1", g.goLeft);
		g.goRight = obj("goRight", root);
		g.goRight.transform.localPosition = new Vector3(200, 0);
		g.lblSoLanQuay = add<UILabel>("lblSoLanQuay", g.goRight);
		g.goThemLuotQuay2 = obj("goThemLuotQuay2", g.goRight);
		// Program.show reads the first child of this grid as the next pipe.
		g.gOngMoi = add<UIGrid>("gOngMoi", g.goRight);
		g.gobutom = obj("gobutom", root);
		g.gobutom.transform.localPosition = new Vector3(0, -200);
		g.goThietkechoi = obj("goThietkechoi", root);

		// The one pipe prefab is made before the falling pipe and the board, which both take it as
		// prefOngNuoc; the game keeps it as prefOng.
		GameObject pipe = pipePrefab(prefabs);
		g.prefOng = pipe;
		OngNuocRoi falling = add<OngNuocRoi>("OngNuocRoi", prefabs);
		falling.prefOngNuoc = pipe;
		g.prefOngNuocRoi = falling.gameObject;
		OChua cell = add<OChua>("OChua", prefabs);
		cell._rotate = add<UISprite>("_rotate", cell.gameObject, false);
		BeChua board = add<BeChua>("BeChua", g.goThietkechoi);
		// The grid sits on the board's own object, with square cells of BeChua.DO_RONG. maxPerLine
		// stays 0, which the UIGrid here reads as one row holding every laid-out child.
		board.beChua = board.gameObject.AddComponent<UIGrid>();
		board.beChua.cellWidth = BeChua.DO_RONG;
		board.beChua.cellHeight = BeChua.DO_RONG;
		board.prefOchua = cell.gameObject;
		board.prefOngNuoc = pipe;
		// Board and game refer to each other, so both links can be set only once both exist.
		board._game = g;
		g.beChua = board;

		// Hints start inactive; Program.show lists nothing under an inactive object, so they show
		// only once a script activates them.
		g.goAnNhannut = obj("goAnNhannut", root, false);
		g.goMuiTen = obj("goMuiTen", root, false);
		// modan drives a UISprite on the same object, not on a child.
		g.goMuiTen.AddComponent<modan>().widget = g.goMuiTen.AddComponent<UISprite>();
		g.goSkip = obj("goSkip", root, false);
		g.lblTouch = add<UILabel>("lblTouch", root, false);
		g.lblSpinsPlus = add<UILabel>("lblSpinsPlus", root, false);
		g.tooltip = tooltip(root, g.bg);

		// The popup object is inactive while its children are active, so activating the popup
		// alone shows all its parts; Program.show lists it under open only then.
		EndGame end = add<EndGame>("EndGame", root, false);
		end.game = g;
		end.start1 = obj("start1", end.gameObject);
		end.start2 = obj("start2", end.gameObject);
		end.start3 = obj("start3", end.gameObject);
		end.btnNext = obj("btnNext", end.gameObject);
		end.lblTitle = add<UILabel>("lblTitle", end.gameObject);
		end.lblScore = add<UILabel>("lblScore", end.gameObject);
		end.lblHeightScore = add<UILabel>("lblHeightScore", end.gameObject);
		g.endGame = end;

		// One Shop serves both Complete and MoreTurn.
		Shop shop = add<Shop>("Shop", root, false);
		PopupPause pause = add<PopupPause>("PopupPause", root, false);
		pause.game = g;
		pause.sound = obj("sound", pause.gameObject);
		pause.mute = obj("mute", pause.gameObject);
		pause.button = obj("button", pause.gameObject);
		pause.touch = obj("touch", pause.gameObject);
		pause.btnTouch = obj("btnTouch", pause.gameObject);
		pause.btnComplete = obj("btnComplete", pause.gameObject);
		g.pause = pause;
		Complete complete = add<Complete>("Complete", root, false);
		complete.game = g;
		complete.shop = shop;
		complete.lblMsg = add<UILabel>("lblMsg", complete.gameObject);
		// Complete is built after PopupPause, so the pause popup's link to it is set here.
		pause.completePopup = complete;
		MoreTurn more = add<MoreTurn>("MoreTurn", root, false);
		more.game = g;
		more.shop = shop;
		more.btMoreTrun = add<UIButton>("btMoreTrun", more.gameObject);
		more.btWatchAsd = add<UIButton>("btWatchAsd", more.gameObject);
		more.btShare = add<UIButton>("btShare", more.gameObject);
		more.buyDiamons = add<BuyDiamons>("BuyDiamons", more.gameObject);
		g.moreTurn = more;
		g.episodeSelect = episodes(root, prefabs, null, g);
	}

	/// <summary>
	/// The pipe with its sprite, coating and lock sprites, click hint and break effect.
	/// </summary>
	static GameObject pipePrefab(GameObject prefabs)
	{
		Ong o = add<Ong>("Ong", prefabs);
		o._vatLieu = add<UISprite>("_vatLieu", o.gameObject);
		o._lopBam = add<UISprite>("_lopBam", o.gameObject, false);
		o._ghimkhoa = add<UISprite>("_ghimkhoa", o.gameObject, false);
		// The click hint and the break effect are separate prefabs under the same holder, which
		// the pipe only references.
		clickong hint = add<clickong>("clickong", prefabs);
		hint.vongtrong = obj("vongtrong", hint.gameObject);
		hint.tay = obj("tay", hint.gameObject);
		o.prefClick = hint.gameObject;
		o.prefBreak = add<RenderQueueModifier>("RenderQueueModifier", prefabs).gameObject;
		return o.gameObject;
	}

	/// <summary>
	/// Both the popup and its nested SelecLevel start inactive. The Level prefab's three stars
	/// start hidden, and Program.show counts stars by which of goStart1 to goStart3 are active.
	/// </summary>
	static EpisodeSelect episodes(GameObject parent, GameObject prefabs, Mainmenu mainmenu, Game game)
	{
		EpisodeSelect e = add<EpisodeSelect>("EpisodeSelect", parent, false);
		SelecLevel s = add<SelecLevel>("SelecLevel", e.gameObject, false);
		e.selecLevel = s;
		s.mainmenu = mainmenu;
		s.game = game;
		s.bgCity = obj("bgCity", s.gameObject);
		s.bgBeach = obj("bgBeach", s.gameObject);
		s.bgGalaxy = obj("bgGalaxy", s.gameObject);
		s.scrollVew = add<UIScrollView>("scrollVew", s.gameObject);
		s.listLevels = add<UIGrid>("listLevels", s.scrollVew.gameObject);
		// In the UIGrid here, child i goes to column i % 5 and row i / 5, so with the default 200
		// cells the eighth child (i = 7) sits at (400, -200).
		s.listLevels.maxPerLine = 5;
		Level item = add<Level>("Level", prefabs);
		item.btnChick = item.gameObject.AddComponent<UIButton>();
		item.lblIndex = add<UILabel>("lblIndex", item.gameObject);
		item.goStart1 = obj("goStart1", item.gameObject, false);
		item.goStart2 = obj("goStart2", item.gameObject, false);
		item.goStart3 = obj("goStart3", item.gameObject, false);
		s.prepatLever = item.gameObject;
		return e;
	}

	static Tooltip tooltip(GameObject parent, UITexture bgScene)
	{
		Tooltip t = add<Tooltip>("Tooltip", parent);
		t.bgScene = bgScene;
		t.bg = add<UISprite>("bg", t.gameObject);
		t.text = add<UILabel>("text", t.gameObject);
		t.dentaY = -100;
		// Places the tooltip 50 above the top edge of the background, so bgScene must already be
		// sized, as texture does. height is an int: a height of 1280 gives y = 1280 / 2 + 50 =
		// 690.
		t.transform.localPosition = new Vector3(0, bgScene.height / 2 + 50);
		return t;
	}

	static UITexture texture(string name, GameObject parent)
	{
		UITexture t = add<UITexture>(name, parent);
		t.width = Screen.width;
		t.height = Screen.height;
		return t;
	}

	static GameObject obj(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		go.SetActive(active);
		return go;
	}

	static T add<T>(string name, GameObject parent, bool active = true) where T : Component, new()
	{
		// Each call makes a new object named name for its component; where a component must share
		// an existing object, as with the board's UIGrid or the Level's UIButton, the builders
		// call AddComponent directly.
		return obj(name, parent, active).AddComponent<T>();
	}
}
