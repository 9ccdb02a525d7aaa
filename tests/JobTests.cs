// One short test a job of shared/jobs.md, through the scenes that example/ builds. The engine's state
// is static, so the tests sit in one class, which xunit runs one test at a time.
using UnityEngine;
using Xunit;

public class JobTests {
	readonly GameObject scene;
	readonly main_menu menu;

	public JobTests() {
		PlayerPrefs.DeleteAll();
		scene = Program.MenuScene();
		menu = scene.GetComponent<main_menu>();
		scene.SendMessage("Start");
	}

	[Fact]
	public void BalanceShowsAndOwnedCarsHideTheirBuyButtons() {
		PlayerPrefs.SetInt("Totalscr", 1234);
		PlayerPrefs.SetInt("val5", 5);
		PlayerPrefs.SetInt("val2", 2);
		Program.Frame(scene, "nbntgreen");
		Assert.False(menu.buy1.activeSelf);
		Program.Frame(scene, "nbtnred");
		Assert.True(menu.buy2.activeSelf);
		Program.Frame(scene, "nbtnyellow");
		Assert.False(menu.buy3.activeSelf);
		Assert.Equal("1234", menu.Totalscore.text);
		Assert.Equal(1234, menu.xx);
	}
}
