/*
 * Checks the menu and navigation scripts by tapping buttons or calling their public methods, then
 * reading Application.loadedLevelName, Application.openedURL, PlayerPrefs and Debug.logs. The
 * level name stays empty when nothing is loaded, which is how a refused button shows. Several
 * buttons are told apart only by their object name, which Tap<T> gives them. Unlock counts are
 * seeded under the key each script reads: TotalLevelsUnlocked for the level grid, and
 * TrucksUnlocked and TotalUnlockedLevels for OnBtnClick.
 */
using System.Linq;
using System.Reflection;
using RoadCrossing;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
	/// <summary>
	/// Nine lock objects, Lock2 to Lock10; level 1 has none.
	/// </summary>
	static GameObject[] Locks() { return Enumerable.Range(2, 9).Select(i => Round.Make("Lock" + i)).ToArray(); }

	[Fact]
	public void LevelLocksHidesTheLockOfEachUnlockedLevel()
	{
		var locks = Locks();
		// With 3 levels unlocked, the locks of levels 2 and 3 must hide and the rest must stay.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		Add<LevelLocks1>("Locks");
		Host.Frame(0.1f);
		Assert.Equal(new[] { false, false, true, true, true, true, true, true, true }, locks.Select(l => l.activeSelf));
	}

	[Fact]
	public void LevelLocksUnlocksLevelOneOnAFreshInstall()
	{
		var locks = Locks();
		Add<LevelLocks1>("Locks");
		Host.Frame(0.1f);
		// A missing key is expected to be written as 1, leaving every lock shown.
		Assert.Equal(1, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.All(locks, l => Assert.True(l.activeSelf));
	}

	[Fact]
	public void MenuOpensAnUnlockedLevelThroughLoading()
	{
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		// Level3 is chosen by object name. It must open through the Loading scene, with level ID 3
		// and SS_Lvl1 as the level to load.
		Tap<Menu>("Level3");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelID"));
		Assert.Equal("SS_Lvl1", LoadingMenu.Levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void MenuIgnoresALockedLevelButAlwaysOpensLevelOne()
	{
		// With no unlock key, Level2 is ignored, yet Level1 still opens.
		Tap<Menu>("Level2");
		Assert.Equal("", Application.loadedLevelName);
		Tap<Menu>("Level1");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void MenuTwoButtonsOpenOnlyUnlockedLevels()
	{
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 11);
		var menu = Add<MenuTwo>("Menu");
		// With 11 unlocked, level 12 must be refused and level 11 opened.
		menu.Level_12();
		Assert.Equal("", Application.loadedLevelName);
		menu.Level_11();
		Assert.Equal(11, PlayerPrefs.GetInt("LevelID"));
		Assert.Equal("SS_Lvl1", LoadingMenu.Levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingMenuLoadsTheNamedLevel()
	{
		LoadingMenu.Levelname = "TruckSelectionPage";
		Add<LoadingMenu>("Loading");
		Host.Frame(0.1f);
		Assert.Equal("TruckSelectionPage", Application.loadedLevelName);
	}

	[Fact]
	public void OnBtnClickNavigatesAndLogs()
	{
		// Buttons that navigate. Each is checked right after its tap, since every tap overwrites
		// the level name.
		foreach (var (button, level) in new[] { ("Play", "TruckSelection"), ("Store", "Store"), ("Home", "Menu_New"), ("TRUCK1", "Theme01") })
		{
			Tap<OnBtnClick>(button);
			Assert.Equal(level, Application.loadedLevelName);
		}
		// The remaining buttons only log, and the last four log entries must match in tap order.
		foreach (var button in new[] { "More", "NoAds", "Buy", "Rateus" }) Tap<OnBtnClick>(button);
		Assert.Equal(new[] { "More games", "Noads", "buybtn", "rateusbtn" }, Debug.logs.TakeLast(4));
	}

	[Fact]
	public void OnBtnClickOpensOnlyUnlockedTrucksAndLevels()
	{
		PlayerPrefs.SetInt("TrucksUnlocked", 3);
		PlayerPrefs.SetInt("TotalUnlockedLevels", 5);
		// Truck 4 and level 06 lie above the unlocked counts of 3 and 5, so neither loads a level
		// nor writes CurrentLevel.
		Tap<OnBtnClick>("TRUCK4");
		Tap<OnBtnClick>("06");
		Assert.Equal("", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("CurrentLevel"));
		Tap<OnBtnClick>("TRUCK3");
		Assert.Equal("Theme01", Application.loadedLevelName);
		// The level button's name, 05, is stored as the integer 5.
		Tap<OnBtnClick>("05");
		Assert.Equal(5, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void OnBtnClickRestartsAndGoesNextOnlyWhenAHigherLevelIsUnlocked()
	{
		PlayerPrefs.SetInt("CurrentLevel", 3);
		PlayerPrefs.SetInt("TotalUnlockedLevels", 3);
		// Next needs a level above CurrentLevel to be unlocked, so at 3 of 3 it does nothing,
		// while Restart reloads level3. Raising the count to 4 lets Next open level4.
		Tap<OnBtnClick>("Next");
		Assert.Equal("", Application.loadedLevelName);
		Tap<OnBtnClick>("Restart");
		Assert.Equal("level3", Application.loadedLevelName);
		PlayerPrefs.SetInt("TotalUnlockedLevels", 4);
		Tap<OnBtnClick>("Next");
		Assert.Equal("level4", Application.loadedLevelName);
	}

	[Fact]
	public void MainmenuButtons()
	{
		// The GameConfigs object is in the scene before the first frame, when the menu starts.
		Add<GameConfigs>("GameConfigs");
		var menu = Add<Mainmenu>("Menu");
		Host.Frame(0.1f);
		menu.StartGame();
		Assert.Equal("TruckSelectionPage", LoadingMenu.Levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
		menu.Settings();
		Assert.Equal("SettingsPage", Application.loadedLevelName);
		menu.Store();
		Assert.Equal("Storepage", Application.loadedLevelName);
		menu.Rate();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.games.taxi.sim2018", Application.openedURL);
		menu.More();
		Assert.Equal("https://play.google.com/store/apps/developer?id=com.example.games", Application.openedURL);
		// Quit is checked through the flag that Application records.
		menu.Quit();
		Assert.True(Application.quitCalled);
		menu.Ach();
		menu.Lb();
		menu.Share();
		Assert.Equal(new[] { "Ach Here", "Lb Here", "Share Here" }, Debug.logs.TakeLast(3));
	}

	[Fact]
	public void SettingsMuteFlipsTheVolumeAndTheLabel()
	{
		var label = Add<Text>("Label");
		var settings = Add<Settingsmenu>("Settings");
		// The label field is private, so it is set by reflection before the first frame, when the
		// settings start at volume 1 with the Mute label.
		typeof(Settingsmenu).GetField("mutetext", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, label);
		Host.Frame(0.1f);
		Assert.Equal((1f, "Mute"), (AudioListener.volume, label.text));
		// Mute drops the volume to 0, and the label reads Unmute after the next frame.
		settings.Mute();
		Host.Frame(0.1f);
		Assert.Equal((0f, "Unmute"), (AudioListener.volume, label.text));
		settings.Store();
		Assert.Equal("StorePage", Application.loadedLevelName);
		settings.MainMenu();
		Assert.Equal(("MainPage", "Loading"), (LoadingMenu.Levelname, Application.loadedLevelName));
	}

	[Fact]
	public void StoremenuPurchasesAnswerUnpaidAndUnlockNothing()
	{
		var store = Add<Storemenu>("Store");
		store.NoAds();
		store.UnlockAllTrucks();
		store.UnlockAllThemes();
		store.UnlockAllTrucksAndThemes();
		// Each of the four purchases must log one unpaid attempt, and the truck and level buttons
		// must still be locked afterwards.
		Assert.Equal(4, Debug.logs.Count(l => l.StartsWith("GoogleIAB.purchaseProduct com.example.games.taxi.sim.2018.") && l.EndsWith("unpaid, nothing granted")));
		Tap<OnBtnClick>("TRUCK2");
		Tap<OnBtnClick>("02");
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void StoremenuNavigatesAndLogs()
	{
		var store = Add<Storemenu>("Store");
		store.MainMenu();
		Assert.Equal(("MainPage", "Loading"), (LoadingMenu.Levelname, Application.loadedLevelName));
		store.Store();
		Assert.Equal("Storepage", Application.loadedLevelName);
		// Back is expected to load Theme01.
		store.Back();
		Assert.Equal("Theme01", Application.loadedLevelName);
		store.offerBuy();
		store.Restore();
		Assert.Equal(new[] { "offerbuy...", "Restore..." }, Debug.logs.TakeLast(2));
	}

	[Fact]
	public void CompletedMenuButtons()
	{
		var menu = Add<completedmenu>("Menu");
		menu.MainMenu();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		menu.Next();
		Assert.Equal("newSelectLevel", Application.loadedLevelName);
		menu.More();
		Assert.Equal("More...", Debug.logs.Last());
	}

	[Fact]
	public void StoreTapsAndButtonsLog()
	{
		// Taps on the named Store buttons log first, then the public methods. The whole log is
		// compared in order, so nothing else may log in between.
		foreach (var button in new[] { "Restore", "NoAds", "BuyAllChar" }) Tap<Store>(button);
		var store = Add<Store>("Store");
		store.GooglePlus();
		store.Achivements();
		store.LeaderBoard();
		store.More();
		Assert.Equal(new[] { "Restore Here", "NoAds Here", "BuyAllChar Here", "GooglePlus Here", "Achivements Here", "LeaderBoard Here", "More Here" }, Debug.logs);
	}

	[Fact]
	public void LoadLevelPicksTheSceneAndPlayerByCharID()
	{
		var loader = Add<RCGLoadLevel>("Loader");
		// CharID 7 is expected to pick player 1 in Game_Boxy, and CharID 4 player 0 in
		// Game_Desert.
		PlayerPrefs.SetInt("CharID", 7);
		loader.LoadLevel("");
		Assert.Equal((1, "Game_Boxy"), (PlayerPrefs.GetInt("CurrentPlayer"), Application.loadedLevelName));
		PlayerPrefs.SetInt("CharID", 4);
		loader.LoadLevel("");
		Assert.Equal((0, "Game_Desert"), (PlayerPrefs.GetInt("CurrentPlayer"), Application.loadedLevelName));
	}

	[Fact]
	public void LoadLevelWithAnUnknownCharIDLoadsNothing()
	{
		var loader = Add<RCGLoadLevel>("Loader");
		// A first call with no CharID and a second with 11 are both expected to load nothing and
		// leave CurrentPlayer unset.
		loader.LoadLevel("");
		PlayerPrefs.SetInt("CharID", 11);
		loader.LoadLevel("");
		Assert.Equal("", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("CurrentPlayer"));
	}

	[Fact]
	public void LoadLevelOtherButtons()
	{
		// The current level name is set first, so RestartLevel has a scene to reload.
		Application.loadedLevelName = "Game_Mixed";
		var loader = Add<RCGLoadLevel>("Loader");
		loader.RestartLevel();
		Assert.Equal("Game_Mixed", Application.loadedLevelName);
		loader.Home();
		Assert.Equal("CS_StartMenu", Application.loadedLevelName);
		loader.LoadURL("https://example.com/privacy");
		Assert.Equal("https://example.com/privacy", Application.openedURL);
		loader.Share();
		loader.More();
		loader.RateUs();
		Assert.Equal(new[] { "Share Here", "More Here", "RateUs Here" }, Debug.logs.TakeLast(3));
	}
}
