/*
 * Drives the game through the host's commands (click, key, swipe, wait, show) and asserts on what
 * show and the console print, on PlayerPrefs and on component flags. Each test begins with
 * Play.Start or Play.Classic, which reset prefs, config, seed and ad fill, and seeds progress
 * through prefs lines such as those stars builds.
 */
using System.Linq;
using Firebase.RemoteConfig;
using UnityEngine;
using Xunit;

/// <summary>
/// What the game does, one test each, through the host's scenes and commands.
/// </summary>
public class SceneTests
{
	/// <summary>
	/// For example, stars(3, 2) gives key_sao_cac_bai=2,2,2 and a newline, so it can go ahead of
	/// other prefs lines.
	/// </summary>
	static string stars(int levels, int each)
	{
		return "key_sao_cac_bai=" + string.Join(",", Enumerable.Repeat(each, levels)) + "\n";
	}

	[Fact]
	public void MenuStartLogsLoadsConfigScoresSoundBannerAndSignsIn()
	{
		// Sound pref 0 leaves the menu on its mute icon, and diem_cao_nhat reads back through
		// getDiem(-1). qc_full_chedo is absent from the config file and still reads 6.
		string start = Play.Start("luu bat tat tieng=0\ndiem_cao_nhat=40", "qc_full_solanhien=3");
		Assert.Contains("analytics: login", start);
		Assert.Contains("analytics: screen_view screen_name=mainmenu", start);
		Assert.Contains("ad: audience banner shown", start);
		Assert.True(Social.localUser.authenticated);
		Assert.Equal(3, FirebaseRemoteConfig.GetValue("qc_full_solanhien").LongValue);
		Assert.Equal(6, FirebaseRemoteConfig.GetValue("qc_full_chedo").LongValue);
		Assert.Equal(40, DiemBaiChoi.getDiem(-1));
		Mainmenu menu = Play.Find<Mainmenu>();
		Assert.True(menu.mute.activeSelf && !menu.sound.activeSelf);
	}

	[Fact]
	public void SoundTogglesInMenuAndPauseAndIsRemembered()
	{
		Play.Start();
		// One click mutes a fresh start, so pause opens on mute with volume 0. Toggling there
		// stores 1.
		Play.Run("click Mainmenu onClickSound", "click Mainmenu onClickPlayClassic", "wait 2.5", "key Escape", "wait 0.1");
		PopupPause pause = Play.Find<PopupPause>();
		Assert.True(pause.mute.activeSelf && !pause.sound.activeSelf);
		Assert.Equal(0, NGUITools.soundVolume);
		Play.Run("click PopupPause onClickAnThanh");
		Assert.True(pause.sound.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("luu bat tat tieng"));
	}

	[Fact]
	public void ClassicDropsPiecesUntilTheTopRowFillsAndKeepsTheHiScore()
	{
		// The hi-score of 4 shows, and the first dropped piece lands at column 2 of row 8. Row 7,
		// filled above it, clears for 10. A pipe in row 0 makes the next landing end the round,
		// saving 10 over 4.
		Game game = Play.Classic("diem_cao_nhat=4");
		string show = Play.Run("show");
		Assert.Contains("scene: Game", show);
		Assert.Contains("lblTitleDiem=HI-SCORE | lblDiemTopNhat=4", show);
		Assert.Contains(". . 10 . .", Play.Run("wait 0.5", "key Down", "wait 1", "show"));
		for (int x = 0; x < 5; x++)
		{
			game.beChua.taoOng(x, 7, 1, 1);
		}
		game.kiemTraBe();
		game.beChua.taoOng(0, 0, 1, 0);
		string end = Play.Run("wait 3", "key Down", "wait 1", "show");
		Assert.Contains("analytics: Game Over Diem=10", end);
		Assert.Contains("lblTitle=You lose! | lblScore=10 | lblHeightScore=10", end);
		Assert.Equal(10, PlayerPrefs.GetInt("diem_cao_nhat"));
		Assert.Contains("open: EpisodeSelect", Play.Run("click EndGame onClickChonBai", "show"));
	}

	[Fact]
	public void LevelModeShowsStarsLocksGatesAndComingSoon()
	{
		Play.Start();
		// With no stars, level 2 is locked and the beach needs 75. Sixty-six levels at 3 stars
		// give 198, enough for the galaxy, whose seventh button, level 67, answers coming soon.
		string city = Play.Run("click Mainmenu onClickPlayNow", "click EpisodeSelect onclickCity", "click Level(Clone)#2 onClick", "show");
		Assert.Contains("text=Level Locked", city);
		Assert.Contains("levels: 1:0 2:0 3:0", city);
		Assert.Contains("text=You reach 0 stars.You need 75 stars to play!", Play.Run("click EpisodeSelect onclickBeach", "show"));
		Play.Start(stars(66, 3));
		string galaxy = Play.Run("click Mainmenu onClickPlayNow", "click EpisodeSelect onclickGalaxy", "click Level(Clone)#7 onClick", "show");
		Assert.Contains("levels: 61:3 62:3 63:3 64:3 65:3 66:3 67:0", galaxy);
		Assert.Contains("text=coming soon", galaxy);
	}

	[Fact]
	public void RoundStartLaysOutTheStageWithItsSpinsDropModeAndTitle()
	{
		// Level 1 at 1 star opens level 2 with 8 spins, the saved 7 under TL-SCORE and no falling
		// or next piece. Stage 35, chosen directly, keeps 8 spins and sets a next piece.
		Play.Start(stars(1, 1) + "key_diem_cac_bai=7");
		Game game = Play.Level(2);
		string show = Play.Run("show");
		Assert.Contains("lblTitleDiem=TL-SCORE | lblDiemTopNhat=7", show);
		Assert.Contains("lblSoLanQuay=8", show);
		Assert.Contains("50 10! 11 31 32\nfalling: none\nnext: none", show);
		game.episodeSelect.selecLevel.onSelecLevel(35);
		show = Play.Run("show");
		Assert.Contains("lblSoLanQuay=8", show);
		Assert.Contains("20 40 30s2! . .\n30 20 20 10 50\nfalling: none\nnext: ", show);
	}

	[Fact]
	public void FallingPieceMovesTurnsAndDropsAndTheTurnCostsASpinOnLanding()
	{
		Game game = Play.Classic();
		// The piece starts at column 2. Left moves it to 1, the right swipe back to 2, and Up
		// turns 10 into 11. onClickPhai moves it to 3, and the drop charges the turn on landing,
		// 10 to 9. At 0 spins an upward swipe warns.
		Assert.Contains("falling: 10 row 1 col 1", Play.Run("wait 0.5", "key Left", "wait 0.2", "show"));
		Assert.Contains("falling: 11 row 1 col 2", Play.Run("swipe 100 0", "wait 0.2", "key Up", "wait 0.2", "show"));
		Assert.Contains("falling: 11 row 1 col 3", Play.Run("click Game onClickPhai", "wait 0.2", "show"));
		string landed = Play.Run("click Game onClickXuong", "wait 1", "show");
		Assert.Contains(". . . 11 .\nfalling: ", landed);
		Assert.Contains("lblSoLanQuay=9", landed);
		game.capNhatSoLanQuay(-9);
		Assert.Contains("text=You dont have enough spins", Play.Run("wait 0.5", "swipe 0 100", "show"));
	}

	[Fact]
	public void TappingABoardPipeShowsTheMarkerTurnsItAndChargesOneSpin()
	{
		Play.Start();
		Game game = Play.Level(1);
		// The first tap shows the marker, and the second turns 11 into 10 for one spin. A pipe
		// laid with fifth argument 3 shows no marker.
		Play.Run("click ochua  8-1 oChuaClick");
		Assert.True(BeChua.listOchua[8][1]._rotate.gameObject.activeSelf);
		string turned = Play.Run("click ochua  8-1 oChuaClick", "wait 3.1", "show");
		Assert.Contains("32! 10 11 31 11", turned);
		Assert.Contains("lblSoLanQuay=9", turned);
		game.beChua.taoOng(2, 7, 1, 0, 3);
		Play.Run("click ochua  7-2 oChuaClick");
		Assert.False(BeChua.listOchua[7][2]._rotate.gameObject.activeSelf);
	}

	[Fact]
	public void BoardCheckClearsAPathScoresDropsPipesAndChecksAgain()
	{
		Game game = Play.Classic();
		// The first check clears row 8 for 10 points and one spin. The four row 7 pipes and the
		// row 5 pipe then refill row 8, and the next check clears it after about 3.5 s, giving 20,
		// level 1 and 12 spins.
		for (int x = 0; x < 5; x++)
		{
			game.beChua.taoOng(x, 8, 1, 1);
			if (x != 2)
			{
				game.beChua.taoOng(x, 7, 1, 1);
			}
		}
		game.beChua.taoOng(2, 5, 1, 1);
		game.kiemTraBe();
		string first = Play.Run("show");
		Assert.Contains("lblDiem=10 | lblLv=0 | lblKimcuong=25 | lblSoLanQuay=11", first);
		Assert.Contains("11 11 11 11 11\nfalling", first);
		string again = Play.Run("wait 3.5", "show");
		Assert.Contains("lblDiem=20 | lblLv=1 | lblKimcuong=25 | lblSoLanQuay=12", again);
		Assert.Contains(". . . . .\nfalling", again);
	}

	[Fact]
	public void SolvingALevelGivesStarsAndBonusSavesThemAndOffersReplayAndNext()
	{
		Play.Start();
		Play.Level(1);
		// Two taps on column 3 of row 8 solve level 1 for 182 and three stars, saved as 3 and 182.
		// Replay restores the opening row, and next starts level 2 with 8 spins.
		string end = Play.Run("click ochua  8-3 oChuaClick", "click ochua  8-3 oChuaClick", "wait 10", "show");
		Assert.Contains("lblTitle=Level 1 Completed! | lblScore=182 | lblHeightScore=182", end);
		EndGame endGame = Play.Find<EndGame>();
		Assert.True(endGame.start3.activeSelf && endGame.btnNext.activeSelf);
		Assert.Equal("3", PlayerPrefs.GetString("key_sao_cac_bai"));
		Assert.Equal("182", PlayerPrefs.GetString("key_diem_cac_bai"));
		Assert.Contains("32! 11 11 31 11", Play.Run("click EndGame onClickChoiLai", "show"));
		string next = Play.Run("click ochua  8-3 oChuaClick", "click ochua  8-3 oChuaClick", "wait 10", "click EndGame onClickBaiSau", "show");
		Assert.Contains("lblSoLanQuay=8", next);
		Assert.Contains("50 10! 11 31 32", next);
	}

	[Fact]
	public void TutorialShowsArrowsOnStage0AndATapHintOnStage1AndSkipIsRemembered()
	{
		Play.Start();
		// Fresh classic hints Drag up, then Drag Left after Up. Skip stores 1, so the next round
		// shows no hint. Level 1 marks its hinted pipe with one clickong, which goes once the pipe
		// turns.
		Assert.Contains("lblTouch=Drag up", Play.Run("click Mainmenu onClickPlayClassic", "wait 3", "show"));
		Assert.Contains("lblTouch=Drag Left", Play.Run("key Up", "wait 2", "show"));
		Play.Run("click Game onClickSkip", "click Game onClickPause", "click PopupPause onClickBack", "wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("key_skip_simple"));
		Assert.DoesNotContain("lblTouch", Play.Run("click Mainmenu onClickPlayClassic", "wait 3", "show"));
		Play.Run("click Game onClickPause", "click PopupPause onClickBack", "wait 0.5");
		Play.Level(1);
		Ong hinted = BeChua.listOchua[8][3].Ong_nuoc;
		Assert.Single(hinted.GetComponentsInChildren<clickong>());
		Play.Run("click ochua  8-3 oChuaClick", "click ochua  8-3 oChuaClick");
		Assert.Empty(hinted.GetComponentsInChildren<clickong>());
	}

	[Fact]
	public void PauseResumesReplaysChoosesGoesBackAndOffersCompleteAfterFiveReplays()
	{
		Play.Start(stars(15, 1));
		Play.Level(16);
		Assert.Contains("open: PopupPause", Play.Run("key Escape", "show"));
		// Play closes pause, leaving the open line empty. After five replays of level 16, pause
		// offers Complete, which the unreplayed level 15 does not.
		Assert.Contains("open: \n", Play.Run("click PopupPause onClickPlay", "show"));
		for (int i = 0; i < 5; i++)
		{
			Play.Run("click Game onClickPause", "click PopupPause onClickReplay");
		}
		Play.Run("click Game onClickPause", "wait 0.1");
		Assert.True(Play.Find<PopupPause>().btnComplete.activeSelf);
		Assert.Contains("open: EpisodeSelect", Play.Run("click PopupPause onClickChonBai", "show"));
		Play.Run("click EpisodeSelect onclickCity", "click Level(Clone)#15 onClick", "wait 2.5", "click Game onClickPause", "wait 0.1");
		Assert.False(Play.Find<PopupPause>().btnComplete.activeSelf);
		Assert.Contains("scene: MainMenu", Play.Run("click PopupPause onClickChonBai", "click EpisodeSelect onclickBack", "key Escape", "key Escape", "wait 0.1", "show"));
	}

	[Fact]
	public void MoreSpinsForGemsVideoAndADailyShareAndTheShop()
	{
		Play.Classic();
		// Classic starts with 25 gems and 10 spins. Buying costs 5 gems for 5 spins, a video after
		// the 29 s wait adds 5, and only the first of two shares adds 5, ending at 25.
		string bought = Play.Run("click Game onClickThemLuot", "click MoreTurn onBuyTurn", "show");
		Assert.Contains("lblKimcuong=20 | lblSoLanQuay=15", bought);
		Assert.Contains("open: MoreTurn", bought);
		string video = Play.Run("wait 29", "click MoreTurn onWatchAsd", "wait 0.1", "show");
		Assert.Contains("ad: unityads rewardedVideo shown", video);
		Assert.Contains("lblSoLanQuay=20", video);
		string shared = Play.Run("click MoreTurn onShareFb", "click MoreTurn onShareFb", "show");
		Assert.Contains("share: https://page.example/share/", shared);
		Assert.Contains("lblSoLanQuay=25", shared);
		Assert.Contains("text=Today you Share to Facebook", shared);
		Assert.Contains("open: Shop", Play.Run("click MoreTurn onBuyDiamons", "show"));
	}

	[Fact]
	public void CompletingALevelCosts100GemsOrOpensTheShop()
	{
		Play.Start(stars(15, 1) + "so_kim_cuong=150");
		Play.Level(16);
		Play.Run("wait 0.5", "click Game onClickPause", "click PopupPause onClickConplete");
		// Complete takes 100 of the 150 gems and gives level 16 three stars. With 50 left, the
		// second try warns and the first open line names Shop.
		string done = Play.Run("click Complete onOK", "wait 0.1", "show");
		Assert.Contains("lblKimcuong=50", done);
		Assert.Contains("lblTitle=Level 16 Completed!", done);
		Assert.EndsWith(",1,3", PlayerPrefs.GetString("key_sao_cac_bai"));
		string shortOf = Play.Run("click Game onClickPause", "click PopupPause onClickConplete", "click Complete onOK", "show");
		Assert.Contains("text=You do not have enough diamonds", shortOf);
		Assert.Contains("Shop", shortOf.Split('\n').First(l => l.StartsWith("open:")));
	}

	[Fact]
	public void FinishedLevelsReportScoresToTheLeaderboards()
	{
		Play.Start(stars(30, 3) + "key_diem_cac_bai=" + string.Join(",", Enumerable.Repeat(300, 30)));
		Play.Level(1);
		// Thirty levels at 3 stars and 300 points total 90 stars and 9000. Replaying level 1 for
		// 182 keeps its saved 300, so the totals stay the same.
		Play.Run("click ochua  8-3 oChuaClick", "click ochua  8-3 oChuaClick", "wait 10", "click Game onClickPause", "click PopupPause onClickBack", "wait 0.5");
		string board = Play.Run("click Mainmenu onClickBangXepHang");
		Assert.Contains("leaderboard YOUR_TOTAL_SCORE_LEADERBOARD_ID: 9000", board);
		Assert.Contains("leaderboard YOUR_STARS_LEADERBOARD_ID: 90", board);
	}

	[Fact]
	public void ShareTheAppLinkFromTheMenu()
	{
		Play.Start();
		// The share prints the store link for Android, the platform Application reports.
		Assert.Contains("share: https://store.example/android/app", Play.Run("click Mainmenu onClickShare"));
	}

	[Fact]
	public void AdsFollowTheRemoteConfig()
	{
		// With these keys, the classic banner is AdMob's and the interstitial shows on the second
		// replay. With qc_banner_chedo=0, the banner is Audience Network's.
		Play.Start("key_skip_simple=1", "qc_banner_trong=1\nqc_full_battat=1\nqc_full_chedo=1");
		Mainmenu.showInterstitialAd("Thoat");
		Assert.Equal("ad: admob banner shown", lastAd(Play.Run("click Mainmenu onClickPlayClassic", "wait 2.5")));
		Assert.DoesNotContain("interstitial", Play.Run("wait 15", "click Game onClickPause", "click PopupPause onClickReplay"));
		Assert.Contains("ad: admob interstitial shown", Play.Run("click Game onClickPause", "click PopupPause onClickReplay"));
		Play.Start("", "qc_banner_trong=1\nqc_banner_chedo=0");
		Assert.Equal("ad: audience banner shown", lastAd(Play.Run("click Mainmenu onClickPlayClassic", "wait 2.5")));
	}

	static string lastAd(string output)
	{
		// Last with a predicate throws when no line starts with ad:, failing the test.
		return output.Split('\n').Last(line => line.StartsWith("ad:"));
	}

	[Fact]
	public void ReportABugOpensAMailWithTheBoard()
	{
		Play.Start();
		Play.Level(1);
		// The percent-encoded subject carries the version and platform, and the body carries a
		// code for the board.
		string mail = Play.Run("click Game onClickBaoLoi");
		Assert.Contains("open url: mailto:bugs@plumber.example?subject=Puzzle%20-%20Plumber%20error%20v1.0%20Android%20v&body=v1.0%20****Code****--(0%2C7%2C2%2C2)%20(0%2C8%2C3%2C2)", mail);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Play.Start();
		// Application.Quit sets Engine.quit, after which Program.Run is expected to return false.
		Assert.False(Program.Run("click Mainmenu onClickThoat"));
	}
}
