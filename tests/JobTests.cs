// One short test for each thing the game does, through the scenes that example/ builds. The engine's state
// is static, so the tests sit in one class, which xunit runs one test at a time.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class JobTests {
	readonly GameObject scene;
	readonly main_menu menu;

	public JobTests() {
		// DeleteAll also rewrites the prefs file empty, so values saved by an earlier test or run
		// can't leak into this one.
		PlayerPrefs.DeleteAll();
		AdsManager.Instance.lastAd = null;
		// AFinishedVideoPaysTenThousandCoins changes both ad settings, so they go back to ready
		// and Finished here.
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		scene = Program.MenuScene();
		menu = scene.GetComponent<main_menu>();
		// Start runs before any press, as the engine would run it on scene load.
		scene.SendMessage("Start");
	}

	void Press(string line) {
		// Frame presses the button, runs Update and then clears the pressed keys, so an "escape"
		// press lasts exactly one frame.
		Program.Frame(scene, line);
	}

	/// <summary>
	/// Returns activeSelf for each object in order, so one bool array checks several panels at
	/// once.
	/// </summary>
	static bool[] Active(params GameObject[] objects) {
		return System.Array.ConvertAll(objects, o => o.activeSelf);
	}

	[Fact]
	public void StartShowsTheBannerAndReadsOwnedCars() {
		Assert.Equal("banner at top", AdsManager.Instance.lastAd);
		// lastAd is cleared so the Null check below shows that the second Start asked for no ad
		// once adsRemove is "yes".
		AdsManager.Instance.lastAd = null;
		PlayerPrefs.SetString("adsRemove", "yes");
		PlayerPrefs.SetInt("val5", 5);
		PlayerPrefs.SetInt("val1", 1);
		PlayerPrefs.SetInt("val2", 2);
		GameObject restarted = Program.MenuScene();
		restarted.SendMessage("Start");
		main_menu started = restarted.GetComponent<main_menu>();
		Assert.Null(AdsManager.Instance.lastAd);
		// The saved values 5, 1 and 2 are what buying red, yellow and blue stores; see
		// BuyingACarTakesItsPriceAndKeepsItOwned.
		Assert.Equal(new[] { 5, 1, 2 }, new[] { started.bred, started.bylo, started.bblu });
	}

	[Fact]
	public void BalanceShowsAndOwnedCarsHideTheirBuyButtons() {
		PlayerPrefs.SetInt("Totalscr", 1234);
		PlayerPrefs.SetInt("val5", 5);
		PlayerPrefs.SetInt("val2", 2);
		// val1 is left unset, so yellow counts as unowned and buy2 stays shown, while red and blue
		// hide their buy buttons.
		Press("nbntgreen");
		Assert.False(menu.buy1.activeSelf);
		Press("nbtnred");
		Assert.True(menu.buy2.activeSelf);
		Press("nbtnyellow");
		Assert.False(menu.buy3.activeSelf);
		// The Update run inside the same Frame is expected to copy the saved 1234 into both the
		// text and xx.
		Assert.Equal("1234", menu.Totalscore.text);
		Assert.Equal(1234, menu.xx);
	}

	[Fact]
	public void EscapeTogglesTheQuitPanelOnlyOnTheMainMenu() {
		Press("escape");
		Assert.True(menu.quitshow.activeSelf);
		Assert.False(menu.Main_menu.activeSelf);
		Assert.Equal("Applovin/Heyzap", AdsManager.Instance.lastAd);
		Press("quitno");
		Assert.False(menu.quitshow.activeSelf);
		Assert.True(menu.Main_menu.activeSelf);
		Press("escape");
		Assert.True(menu.quitshow.activeSelf);
		// The quit panel is another screen: Escape does nothing there.
		AdsManager.Instance.lastAd = null;
		Press("escape");
		Assert.True(menu.quitshow.activeSelf);
		Assert.Null(AdsManager.Instance.lastAd);
	}

	[Fact]
	public void NavigationMovesBetweenScreens() {
		Press("play");
		Assert.False(menu.Main_menu.activeSelf);
		Assert.True(menu.carselection.activeSelf);
		// Play is expected to start the scene's AudioSource and request an interstitial.
		Assert.True(scene.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("interstitial", AdsManager.Instance.lastAd);
		Press("backcar");
		Assert.True(menu.Main_menu.activeSelf);
		Assert.False(menu.carselection.activeSelf);
		Press("play");
		Press("Car1");
		Press("backlevels");
		Assert.True(menu.carselection.activeSelf);
		Assert.False(menu.selection.activeSelf);
		// Nothing in these scripts opens the control screen; the scene's own button does.
		menu.controllselect.SetActive(true);
		menu.carselection.SetActive(false);
		Press("backcontrol");
		Assert.False(menu.controllselect.activeSelf);
		Assert.True(menu.carselection.activeSelf);
		Press("backcar");
		Press("settingbtn");
		Assert.False(menu.Main_menu.activeSelf);
		Assert.True(menu.setting.activeSelf);
		Press("settingback");
		Assert.True(menu.Main_menu.activeSelf);
		Assert.False(menu.setting.activeSelf);
	}

	[Fact]
	public void BrowsingCarsShowsEachCarWithItsPriceAndBuyButton() {
		Press("nbntgreen");
		// Stepping from green to red hides green and shows red with its arrows and price; red is
		// unowned here, so select2 stays hidden.
		Assert.Equal(new[] { false, true, true, true, true, false }, Active(menu.playergreen, menu.playerred, menu.nbred, menu.pbred, menu.red_player_cash, menu.select2));
		Press("nbtnred");
		Assert.Equal(new[] { false, true, true, true, true, true }, Active(menu.playerred, menu.playeryellow, menu.nbyellow, menu.pbyellow, menu.yellow_player_cash, menu.buy2));
		Press("nbtnyellow");
		Assert.Equal(new[] { false, true, true, true, true, true }, Active(menu.playeryellow, menu.playerblue, menu.nbblue, menu.pbblue, menu.blue_player_cash, menu.buy3));
		Press("pbtnblue");
		Assert.Equal(new[] { false, true }, Active(menu.playerblue, menu.playeryellow));
		// Saving val5 between presses checks that ownership is read again when a page is shown:
		// returning to red now shows select2, not buy1.
		PlayerPrefs.SetInt("val5", 5);
		Press("pbtnyellow");
		Assert.Equal(new[] { false, true, true, false }, Active(menu.playeryellow, menu.playerred, menu.select2, menu.buy1));
		Press("pbtnred");
		Assert.Equal(new[] { false, true, true, false }, Active(menu.playerred, menu.playergreen, menu.select1, menu.select2));
		Press("nbntgreen");
		Assert.True(menu.select2.activeSelf);
	}

	[Fact]
	public void PickingACarSetsCarSelectAndOpensLevels() {
		Press("play");
		// Each car button is tried in turn, and backlevels returns to car selection before the
		// next one.
		for (int car = 1; car <= 4; car++) {
			Press("Car" + car);
			Assert.Equal(car, main_menu.CarSelect);
			Assert.True(menu.selection.activeSelf);
			Assert.False(menu.carselection.activeSelf);
			Press("backlevels");
		}
	}

	[Fact]
	public void PickingControlsSetsControlAndOpensLevels() {
		menu.controllselect.SetActive(true);
		Press("staringcontrol");
		Assert.Equal(1, main_menu.control);
		// The Active check expects guds1 shown for control 1, and the btncontrol check below
		// expects gudr2 for control 2.
		Assert.Equal(new[] { true, false, false, true }, Active(menu.guds1, menu.gudr2, menu.controllselect, menu.selection));
		Assert.Equal("interstitial", AdsManager.Instance.lastAd);
		AdsManager.Instance.lastAd = null;
		// With adsRemove set to "yes", btncontrol is expected to skip the interstitial that
		// staringcontrol asked for.
		PlayerPrefs.SetString("adsRemove", "yes");
		Press("btncontrol");
		Assert.Equal(2, main_menu.control);
		Assert.Equal(new[] { false, true }, Active(menu.guds1, menu.gudr2));
		Assert.Null(AdsManager.Instance.lastAd);
	}

	[Fact]
	public void LevelPagesTurn() {
		Press("nextbtnlevl1_5");
		// There are three level pages, lv5, lv10 and lv15; each turn hides one page with its
		// arrows and shows the next.
		Assert.Equal(new[] { false, false, false, true, true, true }, Active(menu.lv5, menu.pblv5, menu.nblv5, menu.lv10, menu.pblv10, menu.nblv10));
		Press("nextbtnlevl6_10");
		Assert.Equal(new[] { false, false, false, true, true, true }, Active(menu.lv10, menu.pblv10, menu.nblv10, menu.lv15, menu.pblv15, menu.nblv15));
		Press("previousbtnlevl11_15");
		Assert.Equal(new[] { false, false, false, true, true, true }, Active(menu.lv15, menu.pblv15, menu.nblv15, menu.lv10, menu.pblv10, menu.nblv10));
		Press("previousbtnlevl6_10");
		Assert.Equal(new[] { false, false, false, true, true, true }, Active(menu.lv10, menu.pblv10, menu.nblv10, menu.lv5, menu.pblv5, menu.nblv5));
	}

	[Fact]
	public void PickingALevelSetsLevelNoAndShowsLoading() {
		for (int level = 1; level <= 15; level++) {
			// A level press hides selection, so it is shown again and loading is hidden before
			// each pass.
			menu.selection.SetActive(true);
			menu.loading.SetActive(false);
			Press("level_" + level);
			Assert.Equal(level, main_menu.levelNo);
			Assert.True(menu.loading.activeSelf);
			Assert.False(menu.selection.activeSelf);
		}
	}

	[Fact]
	public void BuyingACarTakesItsPriceAndKeepsItOwned() {
		// 49999 is below the red price of 50000, so each buy attempt shows the cash and enough
		// panels and changes no prefs.
		PlayerPrefs.SetInt("Totalscr", 49999);
		Press("nbntgreen");
		Press("buyredcar");
		Assert.Equal(new[] { true, true, false }, Active(menu.cash, menu.enough, menu.playerred));
		Press("nbtnred");
		Press("buyyellowcar");
		Assert.False(menu.playeryellow.activeSelf);
		Press("nbtnyellow");
		Press("buybluecar");
		Assert.False(menu.playerblue.activeSelf);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { PlayerPrefs.GetInt("val5"), PlayerPrefs.GetInt("val1"), PlayerPrefs.GetInt("val2") });
		Press("vedioback");
		Assert.Equal(new[] { false, true, true, false, false }, Active(menu.cash, menu.carselection, menu.playergreen, menu.playerblue, menu.buy3));
		PlayerPrefs.SetInt("Totalscr", 350000);
		Press("nbntgreen");
		Press("buyredcar");
		// The prices follow from these numbers: 350000 − 50000 = 300000, − 100000 = 200000, −
		// 200000 = 0.
		Assert.Equal(300000, PlayerPrefs.GetInt("Totalscr"));
		Assert.Equal(new[] { true, false }, Active(menu.select2, menu.buy1));
		Press("nbtnred");
		Press("buyyellowcar");
		Assert.Equal(200000, PlayerPrefs.GetInt("Totalscr"));
		Assert.True(menu.select3.activeSelf);
		Press("nbtnyellow");
		Press("buybluecar");
		Assert.Equal(new[] { 0, 5, 1, 2 }, new[] { PlayerPrefs.GetInt("Totalscr"), PlayerPrefs.GetInt("val5"), PlayerPrefs.GetInt("val1"), PlayerPrefs.GetInt("val2") });
		Assert.True(menu.select4.activeSelf);
	}

	[Fact]
	public void AFinishedVideoPaysTenThousandCoins() {
		// Advertisement.Show calls back at once, so one Finished video raises the balance from 0
		// to 10000 within this Frame; Skipped, Failed and not-ready add nothing.
		Press("WatchVideo");
		Assert.Equal("10000", menu.Totalscore.text);
		Advertisement.result = ShowResult.Skipped;
		Press("WatchVideo");
		Advertisement.result = ShowResult.Failed;
		Press("WatchVideo");
		Advertisement.result = ShowResult.Finished;
		Advertisement.ready = false;
		Press("WatchVideo");
		Assert.Equal("10000", menu.Totalscore.text);
	}

	[Fact]
	public void SoundMutesAndSwapsTheIcon() {
		Image icon = menu.sound_btn.GetComponent<Image>();
		// sound toggles the volume between 0 and 1 and swaps the icon between sound_img[1] and
		// sound_img[0]; soundon sets 0 and soundof sets 1.
		Press("sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(menu.sound_img[1], icon.sprite);
		Press("sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(menu.sound_img[0], icon.sprite);
		Press("soundon");
		Assert.Equal(0, AudioListener.volume);
		Press("soundof");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void LinksOpenTheirURLs() {
		// The set counts distinct URLs, so a count of 5 means each link opened a different
		// address.
		HashSet<string> opened = new HashSet<string>();
		foreach (string link in new[] { "more", "GameOne", "Gametwo", "likeus", "rateus" }) {
			Application.lastURL = null;
			Press(link);
			Assert.StartsWith("https://", Application.lastURL);
			opened.Add(Application.lastURL);
		}
		Assert.Equal(5, opened.Count);
	}

	[Fact]
	public void BreakingRope1FailsTheLevelOnce() {
		UltimateRope[] ropes;
		// The level scene is built on its own; the menu scene from the constructor plays no part
		// here.
		GameObject level = Program.LevelScene(out ropes);
		MyLogicBreakableRope logic = level.GetComponent<MyLogicBreakableRope>();
		level.SendMessage("Start");
		// Rope2 is not logic.Rope1, so breaking it only hides limk1 and leaves the level running.
		ropes[1].BreakLink();
		level.SendMessage("OnGUI");
		Assert.Equal(new[] { true, false }, Active(logic.limk1, logic.level_fail));
		Assert.Equal(1, Time.timeScale);
		ropes[0].BreakLink();
		level.SendMessage("OnGUI");
		Assert.Equal(new[] { false, true }, Active(logic.limk1, logic.level_fail));
		Assert.Equal(0, Time.timeScale);
		// With timeScale put back to 1, a further OnGUI leaves it at 1, so the failure pauses the
		// game only once.
		Time.timeScale = 1;
		level.SendMessage("OnGUI");
		Assert.Equal(1, Time.timeScale);
	}
}
