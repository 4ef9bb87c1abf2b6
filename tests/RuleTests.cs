/*
 * Builds boards cell by cell with taoOng, runs the board check directly or drives the host with
 * Play.Run commands and timed waits, and asserts on the game's counters and the rows that show
 * prints. Play.Start, alone or through Play.Classic, resets prefs, config, seed and ad fill first.
 * Cells are given as column then row, with row 8 at the bottom.
 */
using AudienceNetwork.Utility;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that play rests on: paths, stars, what stays after a clear, spins, gates and ads.
/// </summary>
public class RuleTests
{
	[Fact]
	public void OnlyPipesJoinedFromTheLeftEdgeToTheRightEdgeClear()
	{
		// The path enters at column 0 of row 8, weaves through rows 7 and 8 and leaves at column 4
		// of row 7. Column 4 of row 8 is off the path and stays, and the row 6 pair, which never
		// reaches the right edge, drops to row 8: 11 11 . . 10.
		Game game = Play.Classic();
		BeChua board = game.beChua;
		board.taoOng(0, 8, 1, 1);
		board.taoOng(1, 8, 2, 3);
		board.taoOng(1, 7, 2, 1);
		board.taoOng(2, 7, 2, 2);
		board.taoOng(2, 8, 2, 0);
		board.taoOng(3, 8, 2, 3);
		board.taoOng(3, 7, 2, 1);
		board.taoOng(4, 7, 1, 1);
		board.taoOng(4, 8, 1, 0);
		board.taoOng(0, 6, 1, 1);
		board.taoOng(1, 6, 1, 1);
		game.kiemTraBe();
		Assert.Equal(16, game.diem);
		Assert.Equal(12, game.soLanQuay);
		Assert.Equal("11 11 . . 10", Play.Row(8));
		Assert.Equal(". . . . .", Play.Row(7));
	}

	[Fact]
	public void StarsCountMustClearPipesOnThePathNoneLeftAndAnEmptyBoard()
	{
		// Two taps on column 3 of row 8 solve level 1, but the extra pipe at column 2 of row 5
		// stays behind, so the round earns two stars, not three.
		Play.Start();
		Game game = Play.Level(1);
		game.beChua.taoOng(2, 5, 1, 0);
		Play.Run("click ochua  8-3 oChuaClick", "click ochua  8-3 oChuaClick", "wait 10");
		EndGame end = Play.Find<EndGame>();
		Assert.True(end.start2.activeSelf && !end.start3.activeSelf);

		Play.Run("click EndGame onclickClose");
		game.beChua.xoaHetCacOng();
		for (int x = 0; x < 5; x++)
		{
			game.beChua.taoOng(x, 8, 1, 1);
		}
		// With the sixth argument true, no EndGame opens after the row clears. The same layout
		// without it, once the pipe fallen to column 0 of row 8 is removed, ends with one star.
		game.beChua.taoOng(0, 5, 1, 0, 0, true);
		game.kiemTraBe();
		Assert.DoesNotContain("open: EndGame", Play.Run("wait 6", "show"));

		BeChua.listOchua[8][0].xoaOng(false);
		for (int x = 0; x < 5; x++)
		{
			game.beChua.taoOng(x, 8, 1, 1);
		}
		game.beChua.taoOng(0, 5, 1, 0);
		game.kiemTraBe();
		Assert.Contains("open: EndGame", Play.Run("wait 6", "show"));
		Assert.True(end.start1.activeSelf && !end.start2.activeSelf);
	}

	[Fact]
	public void FreedCellsFillFromAboveWhilePinnedAndCoatedPipesStay()
	{
		Game game = Play.Classic();
		BeChua board = game.beChua;
		for (int x = 0; x < 5; x++)
		{
			// After the check, column 0 of row 7 stays above its emptied cell and both column 1
			// pipes drop a row. The BAM_REU pipe stays at column 2, and the BAM_RI pipe stays at
			// column 3 with Dac_tinh back to 0.
			board.taoOng(x, 8, 1, 1, x == 2 ? loaiBam.BAM_REU : x == 3 ? loaiBam.BAM_RI : 0);
		}
		board.taoOng(0, 7, 1, 0, loaiBam.BAM_KHONG_ROI);
		board.taoOng(1, 7, 2, 0);
		board.taoOng(1, 6, 3, 0);
		game.kiemTraBe();
		Assert.Equal(10, game.diem);
		Assert.Equal("10s1 30 . . .", Play.Row(7));
		Assert.StartsWith(". 20 11 ", Play.Row(8));
		Assert.Equal(0, BeChua.listOchua[8][3].Ong_nuoc.Loai_ong_nuoc.Dac_tinh);
	}

	[Fact]
	public void ASpinIsChargedOnlyWhenTheDirectionChanged()
	{
		Game game = Play.Classic();
		game.beChua.taoOng(0, 8, 1, 0);
		// Classic starts with 10 spins. The taps here and the Up, Up on the falling piece each
		// leave the piece as it began, and no spin is expected to be charged.
		Play.Run("click ochua  8-0 oChuaClick", "click ochua  8-0 oChuaClick", "click ochua  8-0 oChuaClick", "wait 3.1");
		Assert.Equal(10, game.soLanQuay);
		Play.Run("wait 0.5", "key Up", "wait 0.2", "key Up", "wait 0.2", "key Down", "wait 1");
		Assert.Equal("10 . 10 . .", Play.Row(8));
		Assert.Equal(10, game.soLanQuay);
	}

	[Fact]
	public void WithoutSpinsATapWarnsAndATurnThatCannotBePaidIsUndone()
	{
		Play.Start();
		Game game = Play.Level(1);
		// Level 1 starts with 10 spins, so this leaves 0 and the tap only warns. With one spin
		// back, the turn shows at once. Taking it away before the 3.1 s wait leaves the turn
		// unpaid, so it is undone to 11.
		game.capNhatSoLanQuay(-10);
		Assert.Contains("text=You dont have enough spins", Play.Run("click ochua  8-1 oChuaClick", "click ochua  8-1 oChuaClick", "show"));
		Assert.Equal("32! 11 11 31 11", Play.Row(8));
		game.capNhatSoLanQuay(1);
		Play.Run("wait 3.1", "click ochua  8-1 oChuaClick", "click ochua  8-1 oChuaClick");
		Assert.Equal("32! 10 11 31 11", Play.Row(8));
		game.capNhatSoLanQuay(-1);
		Play.Run("wait 3.1");
		Assert.Equal("32! 11 11 31 11", Play.Row(8));
	}

	[Fact]
	public void TheNextEpisodeNeeds75And165Stars()
	{
		// Twenty-nine levels at 2 stars give 58, and completing level 30 for the 100 gems adds 3,
		// for 61 of 75. Fourteen levels raised to 3 stars reach 75 and open level 31 with 5 spins.
		// One more star gives 76, short of the 165 needed.
		Play.Start("key_sao_cac_bai=" + string.Join(",", new string('2', 29).ToCharArray()) + "\nso_kim_cuong=100");
		Game game = Play.Level(30);
		Play.Run("wait 0.5", "key Down", "wait 1", "click Game onClickPause", "click PopupPause onClickConplete", "click Complete onOK");
		Assert.Contains("text=You reach 61 stars.You need 75 stars to play!", Play.Run("click EndGame onClickBaiSau", "show"));
		for (int i = 0; i < 14; i++)
		{
			DiemBaiChoi.capNhatDiemSao(i, 3, 0);
		}
		Play.Run("click EndGame onClickBaiSau");
		Assert.Equal(31, Game.mapId);
		Assert.Equal(5, game.soLanQuay);
		DiemBaiChoi.capNhatDiemSao(59, 1, 0);
		Assert.Contains("text=You reach 76 stars.You need 165 stars to play!", Play.Run("click Game onClickPause", "click PopupPause onClickChonBai", "click EpisodeSelect onclickGalaxy", "show"));
	}

	[Fact]
	public void AnInterstitialShowsEveryNthCallAndAFailedNetworkFallsBackOnce()
	{
		Play.Start("key_skip_simple=1", "qc_full_battat=1\nqc_full_chedo=1\nqc_full_solanhien=3");
		Mainmenu.showInterstitialAd("Thoat");
		// AdRequest.NoFill makes AdMob fail, so the interstitial shown is Audience Network's. Once
		// AdUtility.NoFill fails that too, three replays print no interstitial.
		AdRequest.NoFill = true;
		Play.Run("click Mainmenu onClickPlayClassic", "wait 17");
		Mainmenu.showInterstitialAd("Replay");
		Assert.DoesNotContain("ad:", Play.Run("click Game onClickPause", "click PopupPause onClickReplay"));
		Assert.Contains("ad: audience interstitial shown", Play.Run("click Game onClickPause", "click PopupPause onClickReplay"));
		AdUtility.NoFill = true;
		Play.Run("wait 16");
		for (int i = 0; i < 3; i++)
		{
			Assert.DoesNotContain("interstitial", Play.Run("click Game onClickPause", "click PopupPause onClickReplay"));
		}
	}
}
