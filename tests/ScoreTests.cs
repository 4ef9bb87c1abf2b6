/*
 * Checks stage map parsing and the saving of best scores and stars, using shared static state, so
 * test parallelization is turned off.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScoreTests
{
	[Fact]
	public void LoadMapReadsAStagesRecordsAndSkipsShortOnes()
	{
		// The stage text is split on '|' and only its second field is parsed as map records.
		List<ThongTinOngNuoc> map = configBaiChoi.loadMap(configBaiChoi.getBai(11).Split('|')[1]);
		Assert.Equal(2, map.Count);
		ThongTinOngNuoc last = map[1];
		Assert.Equal(new[] { 4, 7, 6, 1, 1, 1 }, new[] { last.X, last.Y, last.LoaiOng, last.Huong, last.DacTinh, last.PhaiAn });
		Assert.Equal(15, configBaiChoi.loadMap(configBaiChoi.getBai(46).Split('|')[1]).Count);
		Assert.Empty(configBaiChoi.loadMap(configBaiChoi.getBai(0).Split('|')[1]));
	}

	[Fact]
	public void BestScoreStarsAndClassicAreKeptAcrossAFreshLoad()
	{
		// A new empty temp file gives each test an empty score store.
		PlayerPrefs.Load(Path.GetTempFileName());
		DiemBaiChoi.loadDiem();
		DiemBaiChoi.capNhatDiemSao(2, 2, 50);
		// The expected results are 80 points and 2 stars, so the best score and best stars are
		// kept separately.
		DiemBaiChoi.capNhatDiemSao(2, 1, 80);
		DiemBaiChoi.capNhatDiemSao(-1, 0, 30);
		DiemBaiChoi.capNhatDiemSao(-1, 0, 20);
		DiemBaiChoi.loadDiem();
		Assert.Equal(80, DiemBaiChoi.getDiem(2));
		Assert.Equal(2, DiemBaiChoi.getSao(2));
		Assert.Equal(30, DiemBaiChoi.getDiem(-1));
		// The expected total of 80 leaves out the classic score.
		Assert.Equal(80, DiemBaiChoi.getTongDiem());
		Assert.Equal(0, DiemBaiChoi.getDiem(5));
	}

	[Fact]
	public void StarsAddUpPerEpisodeAndALostRoundOpensNothing()
	{
		PlayerPrefs.Load(Path.GetTempFileName());
		DiemBaiChoi.loadDiem();
		DiemBaiChoi.capNhatDiemSao(29, 3, 10);
		DiemBaiChoi.capNhatDiemSao(30, 2, 10);
		DiemBaiChoi.capNhatDiemSao(0, 0, 10);
		Assert.Equal(3, DiemBaiChoi.tongSao(1));
		Assert.Equal(5, DiemBaiChoi.tongSao(2));
		// The zero-star round at stage 0 is not expected to count toward the total.
		Assert.Equal(2, DiemBaiChoi.tongBai());
	}
}
