/*
 * Drives the main menu by turning UI panels on and off from button callbacks: main menu, then car
 * selection, then a level page, then a loading panel once a level is picked. The chosen level, car
 * and control scheme go into static fields, so they are not tied to this instance. The coin total
 * and car ownership flags live in PlayerPrefs. Update re-reads those preferences every frame to
 * refresh the score label, the cached total the buy methods compare against, and which buy buttons
 * are visible. Ads are requested at several steps unless the adsRemove preference is exactly
 * "yes", and a fully watched rewarded video adds coins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class main_menu : MonoBehaviour {
	public GameObject guds1;
	public GameObject gudr2;
	/// <summary>
	/// Copy of the Totalscr preference that Update refreshes every frame; the buy methods test
	/// prices against this copy instead of reading the preference.
	/// </summary>
	public  int xx;
	public Text Totalscore;
	public GameObject loading;
	public GameObject Main_menu;
	public GameObject soundON;
	public GameObject soundOFF;
	public GameObject setting;

	public GameObject quitshow;
	/// <summary>
	/// True while the quit panel is showing; quit flips it and quitno clears it.
	/// </summary>
	public bool quitbool;
	public GameObject selection;
	public GameObject carselection;
	/// <summary>
	/// Level picked on the level page, 1 to 15, set by level_1 through level_15.
	/// </summary>
	public static int levelNo;
	public GameObject controllselect;
	/// <summary>
	/// Car picked, 1 to 4, set by Car1 through Car4.
	/// </summary>
	public static int CarSelect;
	/// <summary>
	/// Control scheme: staringcontrol sets 1 and btncontrol sets 2.
	/// </summary>
	public static int control;

	public GameObject playergreen;
	public GameObject playerred;
	public GameObject playeryellow;
	public GameObject playerblue;

	public GameObject pbgreen;
	public GameObject pbred;
	public GameObject pbyellow;
	public GameObject pbblue;


	public GameObject nbgreen;
	public GameObject nbred;
	public GameObject nbyellow;
	public GameObject nbblue;


	public GameObject select1;
	public GameObject select2;
	public GameObject select3;
	public GameObject select4;

	public GameObject lv5;
	public GameObject lv10;
	public GameObject lv15;

	public GameObject pblv5;
	public GameObject pblv10;
	public GameObject pblv15;

	public GameObject nblv5;
	public GameObject nblv10;
	public GameObject nblv15;

	public GameObject red_player_cash;
	public GameObject yellow_player_cash;
	public GameObject blue_player_cash;


	public GameObject buy1;
	public GameObject buy2;
	public GameObject buy3;

	public GameObject cash;
	public GameObject enough;

	/// <summary>
	/// Local copies of the ownership flags val5, val1 and val2. A bought car stores 5, 1 or 2, and
	/// these are refreshed after each purchase.
	/// </summary>
	public int bred;
	public int bylo;
	public int bblu;

	/// <summary>
	/// Index 0 is shown while sound is on and index 1 while muted, so the array needs at least two
	/// sprites.
	/// </summary>
	public Sprite[]  sound_img;
	public GameObject sound_btn;
	/// <summary>
	/// True means muted. It starts false, so the first sound() call mutes.
	/// </summary>
	public bool awaaz;

	void Start(){
		if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			AdsManager.Instance.ShowBannerAtTop();
		}
		// GetInt returns 0 for a missing key, so a new player owns none of the three paid cars.
		bred=PlayerPrefs.GetInt ("val5");
		bylo=PlayerPrefs.GetInt ("val1");
		bblu=PlayerPrefs.GetInt ("val2");

	}
	
	/// <summary>
	/// Each frame this handles Escape, mirrors the coin total into the label and xx, and hides the
	/// buy button of every owned car.
	/// </summary>
	void Update () {

		print (PlayerPrefs.GetInt ("val5")+"..."+PlayerPrefs.GetInt ("val1")+"...."+PlayerPrefs.GetInt ("val2"));


		// quit hides Main_menu, so the next Escape fails the activeInHierarchy check. Escape
		// therefore only opens the quit panel, and quitno closes it.
		if (Input.GetKeyDown (KeyCode.Escape) && Main_menu.activeInHierarchy) {
			quit ();
			if (PlayerPrefs.GetString ("adsRemove") != "yes") {
				AdsManager.Instance.ShowApplovinHeyzap();
			}
		}


		  Totalscore.text = PlayerPrefs.GetInt ("Totalscr").ToString ();
		   xx=PlayerPrefs.GetInt ("Totalscr");//for comparison with the total pkr 

		// The hiding is repeated every frame, so a buy button that a carousel method turns on
		// vanishes on the next frame once that car is owned. For example, after red is bought
		// (val5 = 5), nbntgreen shows buy1 and this check hides it again.
		if (PlayerPrefs.GetInt ("val5") == 5) {
			buy1.SetActive (false);
			print ("??????????????????????");
		
	}
		if (PlayerPrefs.GetInt ("val1") == 1) {
			buy2.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("val2") == 2) {
			buy3.SetActive (false);
		}




	}
		
	/// <summary>
	/// These three open an external store page and then play the click sound. They need an
	/// AudioSource on this object, or GetComponent returns null.
	/// </summary>
	public void more(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
		GetComponent<AudioSource> ().Play ();
	}
	public void GameOne(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.monster.truck");
		GetComponent<AudioSource> ().Play ();
	}
	public void Gametwo(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.motor.bike");
		GetComponent<AudioSource> ().Play ();

	}
	//levelsselect-------------------------------------------------------------------------------



	public void backlevels(){//back Btn
		// Goes back from the level page to car selection.
		selection.SetActive (false);
		carselection.SetActive (true);
		GetComponent<AudioSource> ().Play ();
	
	}



	public void backcar(){//back btn
		carselection.SetActive (false);
		Main_menu.SetActive (true);
		GetComponent<AudioSource> ().Play ();
	}


	/// <summary>
	/// Closes the not-enough-cash panel and resets the car carousel to its first (green) page. It
	/// hides every other car's preview, arrows, buy button and price panel.
	/// </summary>
	public void vedioback()//back btn vedio
	{
		cash.SetActive (false);
		carselection.SetActive (true);
	
		playergreen.SetActive (true);
		select1.SetActive (true);
		select3.SetActive (false);
		select4.SetActive (false);

		pbgreen.SetActive (true);
		nbgreen.SetActive (true);

		nbred.SetActive (false);
		nbyellow.SetActive (false);
		nbblue.SetActive (false);

		pbred.SetActive (false);
		pbyellow.SetActive (false);
		pbblue.SetActive (false);

		playerred.SetActive (false);
		playeryellow.SetActive (false);
		playerblue.SetActive (false);

		buy1.SetActive (false);
		buy2.SetActive (false);
		buy3.SetActive (false);


		red_player_cash.SetActive (false);
		yellow_player_cash.SetActive (false);
		blue_player_cash.SetActive (false);



	}


	/// <summary>
	/// Flips awaaz, sets the global listener volume to 0 or 1 to match, and swaps the button
	/// sprite.
	/// </summary>
	public void sound(){
		if (!awaaz) {
			sound_btn.GetComponent<Image> ().sprite=sound_img[1];
			AudioListener.volume=0;
			awaaz=true;
		}
		else {
			sound_btn.GetComponent<Image> ().sprite=sound_img[0];
			AudioListener.volume=1;
			awaaz=false;
		}
	}

	/// <summary>
	/// Nothing happens when no ad is ready. Otherwise the outcome arrives later through
	/// HandleShowResult.
	/// </summary>
	public void WatchVideo()
	{
		if(Advertisement.IsReady())
		{
			ShowOptions options=new ShowOptions(); 
			options.resultCallback=HandleShowResult;
			Advertisement.Show("rewardedVideo",options);
		}
	}

	/// <summary>
	/// Only a finished video pays. Totalscr rises by 10000, so 4000 becomes 14000; skipped and
	/// failed results leave it unchanged.
	/// </summary>
	void HandleShowResult (ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
			PlayerPrefs.SetInt ("Totalscr", PlayerPrefs.GetInt ("Totalscr") + 10000);
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			break;

		}

	}

	/// <summary>
	/// Goes back from the control panel to car selection.
	/// </summary>
	public void backcontrol(){//back btn
		controllselect.SetActive (false);
		carselection.SetActive (true);
		GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// These two set the global volume directly and leave awaaz and the sound button sprite as they
	/// are.
	/// </summary>
	public void soundon(){
		AudioListener.volume = 0;
	
	}
	public void soundof(){
		AudioListener.volume = 1;
		GetComponent<AudioSource> ().Play ();


		GetComponent<AudioSource> ().Play ();
	
	}





	/// <summary>
	/// Toggles the quit panel: one call shows it over the main menu, the next hides it again.
	/// </summary>
	public void quit(){
		if(!quitbool){
			quitshow.SetActive (true);
			Main_menu.SetActive (false);
			quitbool = true;
		}else if (quitbool) {
			quitshow.SetActive (false);
			Main_menu.SetActive (true);
			quitbool = false;
		}
	}
	public void quityes(){
		// Application.Quit has no effect when running inside the editor.
		Application.Quit ();
	}
	public void quitno(){
		quitshow.SetActive (false);
		Main_menu.SetActive (true);
		quitbool = false;
	}




	/// <summary>
	/// Opens car selection and requests an interstitial unless the adsRemove preference is "yes".
	/// </summary>
	public void play(){
		Main_menu.SetActive (false);
		carselection.SetActive (true);
		GetComponent<AudioSource> ().Play ();


		if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			AdsManager.Instance.ShowInterstitial ();
		}
	
	}





	/// <summary>
	/// Each level_N shows the loading panel, hides the level page and stores N in levelNo; nothing
	/// in this class loads a scene.
	/// </summary>
	public void level_1(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 1;


	}
	public void level_2(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 2;
	}
	public void level_3(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 3;
	}
	public void level_4(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 4;
	}
	public void level_5(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 5;
	}
	public void level_6(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 6;
	}
	public void level_7(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 7;
	}
	public void level_8(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 8;
	}
	public void level_9(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 9;
	}
	public void level_10(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 10;
	}
	public void level_11(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 11;
	}
	public void level_12(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 12;
	}
	public void level_13(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 13;
	}
	public void level_14(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 14;
	}
	public void level_15(){
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo= 15;
	}
	//car Selections**
	public void Car1(){
		// Records the car and moves on to the level page.
		CarSelect = 1;
		carselection.SetActive (false);
		selection.SetActive (true);
	}
	public void Car2(){
		CarSelect = 2;
		carselection.SetActive (false);
		selection.SetActive (true);
	}
	public void Car3(){
		CarSelect = 3;
		carselection.SetActive (false);
		selection.SetActive (true);
	}
	public void Car4(){
		CarSelect = 4;
		carselection.SetActive (false);
		selection.SetActive (true);
	}
	//control Selections / btnflow*****
	public void staringcontrol(){
		// Sets the control scheme and shows the matching indicator (guds1 for 1, gudr2 for 2). It
		// then returns to the level page and requests an interstitial unless ads are removed.
		control = 1;
		guds1.SetActive (true);
		gudr2.SetActive (false);
		controllselect.SetActive (false);
		selection.SetActive (true);
		if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			AdsManager.Instance.ShowInterstitial();
		}
	}
	public void btncontrol(){
		control = 2;
		gudr2.SetActive (true);
		guds1.SetActive (false);
		controllselect.SetActive (false);
		selection.SetActive (true);
		if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			AdsManager.Instance.ShowInterstitial();
		}
	}


	/// <summary>
	/// The carousel runs green, red, yellow, blue. Each next or previous method hides the current
	/// car's preview, arrows, buy button and price panel, and shows the neighbour's. This one moves
	/// from green to red, and shows select2 only if val5 is 5.
	/// </summary>
	public void nbntgreen()//NXT
	{
		playergreen.SetActive (false);
		nbgreen.SetActive (false);
		pbgreen.SetActive (false);


		playerred.SetActive (true);
		nbred.SetActive (true);
		pbred.SetActive (true);

		select1.SetActive (false);
		buy1.SetActive (true);

		red_player_cash.SetActive (true);

	
		if (PlayerPrefs.GetInt ("val5") == 5) {
			select2.SetActive (true);
		}
	}


	/// <summary>
	/// Moves from red back to green.
	/// </summary>
	public void pbtnred()//previous
	{
		playergreen.SetActive (true);
		nbgreen.SetActive (true);
		pbgreen.SetActive (true);

		select1.SetActive (true);

		select2.SetActive (false);

		red_player_cash.SetActive (false);

		playerred.SetActive (false);
		nbred.SetActive (false);
		pbred.SetActive (false);
		buy1.SetActive (false);




	}
	/// <summary>
	/// Moves from red to yellow; Update hides buy2 again if val1 is 1.
	/// </summary>
	public void nbtnred()//NXT
	{
		playeryellow.SetActive (true);

		pbyellow.SetActive (true);
		nbyellow.SetActive (true);

		select2.SetActive (false);
		select3.SetActive (true);

		buy2.SetActive (true);

		yellow_player_cash.SetActive (true);

		playerred.SetActive (false);
		nbred.SetActive (false);
		pbred.SetActive (false);
		buy1.SetActive (false);
		red_player_cash.SetActive (false);
	}

	/// <summary>
	/// Moves from blue back to yellow.
	/// </summary>
	public void pbtnblue()//previous
	{
		playeryellow.SetActive (true);
		nbyellow.SetActive (true);
		pbyellow.SetActive (true);

		select4.SetActive (false);
		select3.SetActive (true);

		buy2.SetActive (true);

		yellow_player_cash.SetActive (true);

		playerblue.SetActive (false);
		nbblue.SetActive (false);
		pbblue.SetActive (false);
		buy3.SetActive (false);
		blue_player_cash.SetActive (false);
	}

	/// <summary>
	/// Moves from yellow to blue; Update hides buy3 again if val2 is 2.
	/// </summary>
	public void nbtnyellow()//NXT
	{
		playeryellow.SetActive (false);

		pbyellow.SetActive (false);
		nbyellow.SetActive (false);



		buy2.SetActive (false);

		select3.SetActive (false);
		select4.SetActive (true);

		yellow_player_cash.SetActive (false);

		playerblue.SetActive (true);
		nbblue.SetActive (true);
		pbblue.SetActive (true);

		buy3.SetActive (true);
		blue_player_cash.SetActive (true);
	}

	/// <summary>
	/// Moves from yellow back to red, with the same val5 check for select2 as nbntgreen.
	/// </summary>
	public void pbtnyellow()//previous
	{
		playeryellow.SetActive (false);
		pbyellow.SetActive (false);
		nbyellow.SetActive (false);

		buy2.SetActive (false);

		select3.SetActive (false);

		yellow_player_cash.SetActive (false);

		playerred.SetActive (true);
		nbred.SetActive (true);
		pbred.SetActive (true);

		buy1.SetActive (true);
		red_player_cash.SetActive (true);

		if (PlayerPrefs.GetInt ("val5") == 5) {
			select2.SetActive (true);
		}
	}
	//level pages--------------------------------
	public void nextbtnlevl1_5(){
		// The levels sit on three pages of five (lv5, lv10, lv15), each with its own previous and
		// next buttons. This one moves from page one to page two.
		lv5.SetActive (false);
		pblv5.SetActive (false);
		nblv5.SetActive (false);

		lv10.SetActive (true);
		pblv10.SetActive (true);
		nblv10.SetActive (true);
	}
	/// <summary>
	/// Moves from page two to page three.
	/// </summary>
	public void nextbtnlevl6_10(){
		lv10.SetActive (false);
		pblv10.SetActive (false);
		nblv10.SetActive (false);

		lv15.SetActive (true);
		pblv15.SetActive (true);
		nblv15.SetActive (true);
	}
	/// <summary>
	/// Moves from page three back to page two.
	/// </summary>
	public void previousbtnlevl11_15(){
		lv15.SetActive (false);
		pblv15.SetActive (false);
		nblv15.SetActive (false);

		lv10.SetActive (true);
		pblv10.SetActive (true);
		nblv10.SetActive (true);
	}
	/// <summary>
	/// Moves from page two back to page one.
	/// </summary>
	public void previousbtnlevl6_10(){
		lv10.SetActive (false);
		pblv10.SetActive (false);
		nblv10.SetActive (false);

		lv5.SetActive (true);
		pblv5.SetActive (true);
		nblv5.SetActive (true);
	}
	//Setting----------------------------------------
	public void settingbtn(){
		// Swaps the main menu for the settings panel; settingback reverses it.
		Main_menu.SetActive (false);
		setting.SetActive (true);
	}
	public void settingback(){
		Main_menu.SetActive (true);
		setting.SetActive (false);
	}

	public void buyredcar(){

		// The price of 50000 is tested against xx as of the last Update. With 60000 coins the
		// total becomes 10000, val5 becomes 5 and select2 appears. With 30000 the red preview is
		// hidden and the cash and enough panels appear, until vedioback resets the carousel.
		if (xx >= 50000) {
			buy1.SetActive (false);

			select2.SetActive (true);

			// The new total is read fresh from PlayerPrefs, so it matches xx unless the total
			// changed after the last Update.
			PlayerPrefs.SetInt ("Totalscr", PlayerPrefs.GetInt ("Totalscr") - 50000);//for comparison with the total pkr 
			print (".........................");
			PlayerPrefs.SetInt ("val5",5);
		    bred = PlayerPrefs.GetInt ("val5");
			print ("............"+PlayerPrefs.GetInt ("val5"));
			print ("............"+bred);

		} 
		else {
			playerred.SetActive (false);
			cash.SetActive (true);
			enough.SetActive (true);
		}
	}



	public void buyyellowcar(){

		// Same pattern at 100000: success sets val1 to 1 and shows select3.
		if (xx >= 100000) {
			buy2.SetActive (false);

			select3.SetActive (true);

			PlayerPrefs.SetInt ("Totalscr", PlayerPrefs.GetInt ("Totalscr") - 100000);//for comparison with the total pkr 
			PlayerPrefs.SetInt ("val1",1);
			bylo = PlayerPrefs.GetInt ("val1");

		} 
		else {

			cash.SetActive (true);
			enough.SetActive (true);
			playeryellow.SetActive (false);

		}
	}


	public void buybluecar(){

		// Same pattern at 200000: exactly 200000 passes and leaves 0, and success sets val2 to 2.
		if (xx >= 200000) {
			buy3.SetActive (false);

			select4.SetActive (true);

			PlayerPrefs.SetInt ("Totalscr", PlayerPrefs.GetInt ("Totalscr") - 200000);//for comparison with the total pkr 
			PlayerPrefs.SetInt ("val2",2);
			bblu = PlayerPrefs.GetInt ("val2");

		} 
		else {

			cash.SetActive (true);
			enough.SetActive (true);
			playerblue.SetActive (false);
		}
	}


	public void likeus(){
		// Unlike the store links, this one and rateus play no click sound.
		Application.OpenURL ("https://www.facebook.com/Sample-Studio-000000000000000/");
	}
	public void rateus(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.tractor.game");

	}
}
