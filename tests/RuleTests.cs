/*
 * Each test changes GameManager's static fields or PlayerPrefs, steps frames through Player's
 * helpers, and then checks what was drawn, which objects are live, sprite names, sound reports and
 * saved prefs. Player's constructor restores the statics and points PlayerPrefs at a new temp
 * file, so each test starts from a fresh run.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, related cases grouped.</summary>
public class RuleTests : Player
{
	[Fact]
	public void HitSetsTheCountdownByScoreBand()
	{
		// Each key is the score after a hit. For example, key 10 means the score is set to 9, the
		// hit raises it to 10, and the countdown becomes 4.6.
		var expected = new Dictionary<int, float> { [1] = 6.5f, [6] = 6.5f, [7] = 6f, [8] = 5.5f, [9] = 5f, [10] = 4.6f, [19] = 4.6f, [20] = 4.3f, [30] = 4f,
			[40] = 3.95f, [50] = 3.9f, [60] = 3.85f, [70] = 3.8f, [80] = 3.75f, [90] = 3.7f, [99] = 3.7f, [100] = 3.65f };
		foreach (var (score, countdown) in expected)
		{
			// The score starts one below the key so that the hit's increment lands exactly on it.
			GameManager.score = score - 1;
			GameManager.hit("star5");
			Assert.Equal((score, countdown), (GameManager.score, GameManager.countdown));
		}
		// The loop leaves the score at 100. Neither a hit named "ball" nor a star hit made while
		// over is 1 may add a point.
		GameManager.hit("ball");
		GameManager.over = 1;
		GameManager.hit("star1");
		Assert.Equal(100, GameManager.score);
	}

	[Fact]
	public void MedalsFollowTheThresholds()
	{
		// The list is indexed by score / 10. For example, 9 gives "no", 19 gives bronze and 100
		// gives diamond at index 10.
		var medals = new[] { "no", "bronze", "silver", "gold", "platinum", "emerald", "onyx", "crystal", "sapphire", "ruby", "diamond" };
		StartRound();
		foreach (var score in new[] { 9, 10, 19, 20, 30, 40, 50, 60, 70, 80, 90, 99, 100 })
		{
			var medal = medals[score / 10];
			GameManager.score = score;
			Obj("medalbox").SetActive(true);
			Key("e");
			// Right after the end key, the medal's name is drawn only for scores of 10 or more.
			Assert.Equal(score >= 10, Shows(medal));
			Frames(3);
			Assert.True(Live("endfade") && Shows("nonemed"));
			// Three frames in, the medal is still fading, so its alpha must lie between 0.1 and
			// 0.9. Twelve frames later the end screen is full.
			Assert.InRange(Engine.drawn.Single(d => d.name == medal + "med").color.a, 0.1f, 0.9f);
			Frames(12);
			Assert.True(Live("endfull") && Shows(medal + "med"), $"{score} {medal}");
			Assert.Single(Engine.drawn, d => d.name.EndsWith("med") && d.name != "nonemed");
			Click("playstyle");
		}
	}

	[Fact]
	public void ScoreTextsSizeByDigits()
	{
		StartRound();
		// The GUIText size shrinks with the digit count. At 99 it is 130, from 100 to 999 it is
		// 85, and at 1000 it is 63. Each score is tried once with an equal record and once with a
		// record of 0.
		foreach (var (score, size) in new[] { (99, 130), (100, 85), (999, 85), (1000, 63) })
			foreach (var record in new[] { score, 0 })
			{
				GameManager.score = GameManager.endscore = score;
				GameManager.tempscore = record;
				GameManager.menu = 1;
				var screens = new[] { "overfade", "endfade", "endfull" };
				foreach (var screen in screens) Obj(screen).SetActive(true);
				Frames(2);
				var labels = Engine.drawn.Where(d => d.kind == "label").ToArray();
				Assert.Equal(6, labels.Length);
				// Every label's style follows its own number's digits, so a record of 0 still uses
				// scorestyle next to a larger score.
				Assert.All(labels, d => Assert.Equal(int.Parse(d.text) switch { <= 99 => "scorestyle", <= 999 => "scorestylesmall", _ => "scorestylesmallest" }, d.name));
				GameManager.menu = 0;
				Frames(1);
				Assert.Equal(size, Obj("score1").GetComponent<GUIText>().fontSize);
				foreach (var screen in screens) Obj(screen).SetActive(false);
			}
	}

	[Fact]
	public void StarShowsTheMedalOnePointBelowAMilestoneAndPlainOnceOver()
	{
		var looks = new[] { "bronze", "silver", "gold", "platinum", "emerald", "onyx", "crystal", "sapphire", "ruby", "diamond" };
		StartRound();
		var stars = Enumerable.Range(1, 9).Select(i => Obj("star" + i)).ToArray();
		foreach (var star in stars) star.SetActive(true);
		// One point below a milestone, every star shows that tier's medal, for example 29 shows
		// silver. At the milestone itself, 30, it shows the plain star.
		for (int tier = 1; tier <= 10; tier++)
			foreach (var (score, look) in new[] { (tier * 10 - 1, looks[tier - 1]), (tier * 10, "star") })
			{
				GameManager.score = score;
				Frames(1);
				Assert.All(stars, s => Assert.Equal(look, s.GetComponent<SpriteRenderer>().sprite.name));
			}
		// Once the round ends, the stars are plain even at 9.
		GameManager.score = 9;
		Key("e");
		Assert.All(stars, s => Assert.Equal("star", s.GetComponent<SpriteRenderer>().sprite.name));
	}

	[Fact]
	public void EachStarHidesItselfAndShowsOneOfItsTargets()
	{
		// Each entry lists the star digits that may be shown after hitting that star. For example,
		// hitting star1 shows one of 3, 4, 6, 7, 8 or 9. The 120 hits per star must reach every
		// listed digit.
		var targets = new[] { "346789", "34589", "125679", "1256789", "6789", "2345789", "1345689", "1245679", "1235678" };
		StartRound();
		var stars = Enumerable.Range(1, 9).Select(i => Obj("star" + i)).ToArray();
		for (int i = 0; i < 9; i++)
		{
			var shown = new SortedSet<char>();
			for (int n = 0; n < 120; n++)
			{
				// Only the star under test is live before each trigger, so the one live star
				// afterward is the newly shown target.
				foreach (var star in stars) star.SetActive(star == stars[i]);
				var score = GameManager.score;
				Engine.Trigger(Obj("ball"), stars[i]);
				Frames(1);
				Assert.Equal(score + 1, GameManager.score);
				shown.Add(Star.name[4]);
			}
			Assert.Equal(targets[i], string.Concat(shown));
		}
	}

	[Fact]
	public void ANewRoundShowsOnlyStar1OrStar4()
	{
		StartRound();
		for (int n = 0; n < 12; n++)
		{
			// All nine stars are made live before the round ends, so the check shows that a new
			// round leaves exactly one.
			for (int i = 1; i <= 9; i++) Obj("star" + i).SetActive(true);
			EndRound(1);
			Click("playstyle");
			Assert.Contains(Star.name, new[] { "star1", "star4" });
		}
	}

	[Fact]
	public void ClapOnlyOnANewRecordOfTenOrMoreAndLaughAtOne()
	{
		StartRound();
		EndRound(1);
		// A score of 1 laughs.
		Assert.Contains("sound LolSound", reports);
		Click("playstyle");
		reports.Clear();
		// A score of 9 beats the record of 1, but it is under ten, so there is neither a clap nor
		// a laugh.
		EndRound(9);
		Assert.DoesNotContain("sound clap", reports);
		Assert.DoesNotContain("sound LolSound", reports);
		Click("playstyle");
		EndRound(11);
		Assert.Contains("sound clap", reports);
		reports.Clear();
		Click("playstyle");
		// A second 11 is no new record, so there is a pop and no clap.
		EndRound(11);
		Assert.Contains("sound pop", reports);
		Assert.DoesNotContain("sound clap", reports);
	}

	[Fact]
	public void SavedScoresOnlyRise()
	{
		// A score of 5 changes neither saved value. A score of 25 raises HighScore only, because
		// it stays below HiddenScore's 30.
		PlayerPrefs.SetInt("HighScore", 20);
		PlayerPrefs.SetInt("HiddenScore", 30);
		StartRound();
		EndRound(5);
		Assert.Equal((20, 30), (PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("HiddenScore")));
		Click("playstyle");
		EndRound(25);
		Assert.Equal((25, 30), (PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("HiddenScore")));
	}

	[Fact]
	public void EndScoreCountsUpToTheScore()
	{
		StartRound();
		GameManager.score = 40;
		Key("e");
		var shown = new List<int>();
		for (int i = 0; i < 60; i++)
		{
			Frames(1);
			// The label at y 90 is the counting end score. Across 60 frames its values must never
			// fall, must pass between 10 and 40, and must end at 40.
			if (Engine.drawn.Any(d => d.kind == "label" && d.rect.y == 90)) shown.Add(int.Parse(Label(90).text));
		}
		Assert.True(Live("endfull"));
		Assert.Equal(shown.OrderBy(s => s), shown);
		Assert.Contains(shown, s => s > 10 && s < 40);
		Assert.Equal(40, shown.Last());
	}

	[Fact]
	public void ExtraBallAndBlocksFollowTheSettings()
	{
		// With both settings at 1, the round end shows the blocks but no extra ball, and a new
		// round hides the blocks again. With both at 0, the reverse holds.
		PlayerPrefs.SetInt("spawnball", 1);
		PlayerPrefs.SetInt("spawnblocks", 1);
		StartRound();
		EndRound(3);
		Assert.False(Live("ballspawn"));
		Assert.True(Live("blockspawn1") && Live("blockspawn2") && Live("blockspawn3"));
		Click("playstyle");
		Assert.False(Live("blockspawn1") || Live("blockspawn2") || Live("blockspawn3"));
		PlayerPrefs.SetInt("spawnball", 0);
		PlayerPrefs.SetInt("spawnblocks", 0);
		EndRound(3);
		Assert.True(Live("ballspawn"));
		Assert.False(Live("blockspawn1") || Live("blockspawn2") || Live("blockspawn3"));
	}

	[Fact]
	public void EscapeGuardAndExitPromptSwallowingClicks()
	{
		StartRound();
		// Escape right after starting goes to the menu without the exit prompt. Ten frames later,
		// escape shows the prompt.
		Key("escape");
		Assert.True(Live("menuscene"));
		Assert.False(Shows("exityes"));
		Frames(10);
		Key("escape");
		Assert.True(Shows("exityes"));
		// While the prompt is up, a click on play only closes it and does not start the beach
		// scene.
		Click("playstyle");
		Assert.False(Shows("exityes"));
		Assert.False(Live("beachscene"));
		Key("escape");
		Click("exitno");
		Click("creditsstyle");
		Assert.True(Shows("creditsfullstyle"));
		Assert.False(Engine.quit);
	}

	[Fact]
	public void EverySkinIsChosenByItsCellAndShownInTheCornerOnTheBallAndItsShine()
	{
		// A HiddenScore of 40 unlocks all 24 skins, laid out six to a row. Skin 13 is column 1,
		// row 2, so it is picked with a click at (490, 343).
		PlayerPrefs.SetInt("HiddenScore", 40);
		for (int skin = 23; skin >= 0; skin--)
		{
			ClickAt(980, 206);
			Assert.True(Shows("ball" + skin));
			ClickAt(390 + skin % 6 * 100, 143 + skin / 6 * 100);
			Assert.Equal(skin, PlayerPrefs.GetInt("balltype"));
			Click("donestyle");
			Assert.True(Shows("ball" + skin));
			Obj("beachscene").SetActive(true);
			// Skins 18 to 23 use "bnone" for the ball and their own shine sprite. Row 1, skins 6
			// to 11, uses the "omarble" shine.
			Assert.Equal(skin < 18 ? "BallSprite" + skin : "bnone", Obj("ball").GetComponent<SpriteRenderer>().sprite.name);
			Assert.Equal(skin < 18 ? (skin / 6 == 1 ? "omarble" : "oball") : "ShineSprite" + skin, Obj("shineball").GetComponent<SpriteRenderer>().sprite.name);
			Obj("beachscene").SetActive(false);
		}
	}

	[Fact]
	public void LockedSkinRowsIgnoreClicks()
	{
		// With a HiddenScore of 10, clicks on rows 1 to 3 keep balltype at 1. A row 0 cell, such
		// as (390, 143), still picks skin 0.
		PlayerPrefs.SetInt("HiddenScore", 10);
		PlayerPrefs.SetInt("balltype", 1);
		ClickAt(980, 206);
		foreach (var y in new[] { 243, 343, 443 }) ClickAt(690, y);
		Assert.Equal(1, PlayerPrefs.GetInt("balltype"));
		ClickAt(390, 143);
		Assert.Equal(0, PlayerPrefs.GetInt("balltype"));
	}
}
