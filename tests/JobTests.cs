using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job in shared/JOBS.md.</summary>
public class JobTests : Player
{
	[Fact]
	public void Launch()
	{
		foreach (var name in new[] { "logo", "playstyle", "ratestyle", "creditsstyle", "morestyle", "facebookstyle", "twitterstyle", "menustyle", "ball0" })
			Assert.True(Shows(name), name);
		Assert.True(Live("menuscene"));
		Assert.False(Live("beachscene"));
		Assert.False(Shows("ballfull") || Shows("settingsfull"));
		Assert.Equal("banner shown", Banner);
	}

	[Fact]
	public void Play()
	{
		StartRound();
		Assert.False(Live("menuscene"));
		Assert.Equal(0, GameManager.score);
		Assert.True(Shows("thumbl") && Shows("whitemain") && Shows("pausestyle"));
		// The round's first star may be only star1 or star4.
		Assert.Contains(Star.name, new[] { "star1", "star4" });
		Assert.Equal("0", Obj("score1").GetComponent<GUIText>().text);
		// DoesNotContain with a predicate passes only if none of these objects is live.
		Assert.DoesNotContain(new[] { "endcontrol", "endfade", "endfull", "endhide", "overfade", "time1", "timefade", "medalbox", "ballspawn" }, Live);
		Assert.Equal("banner hidden", Banner);
		// White loses 0.05 alpha a frame, so it is gone after about 20 of these 25 frames.
		Frames(25);
		Assert.False(Live("white"));
	}

	[Fact]
	public void Roll()
	{
		StartRound();
		var body = Obj("ball").rigidbody2D;
		// On the 1280-wide screen, x 100 lies left of the middle and pushes the ball left with
		// positive spin, while 1200 pushes it right.
		Engine.touch = new Vector2(100, 100);
		Frames(1);
		Assert.True(body.velocity.x < 0 && body.angularVelocity > 0);
		Assert.Equal("(100.0, 100.0)", reports.Last());
		Engine.touch = new Vector2(1200, 100);
		Frames(2);
		Assert.True(body.velocity.x > 0 && body.angularVelocity < 0);
		// A touch at the middle column or high on the screen, with y measured up from the bottom,
		// leaves the velocity as it was.
		foreach (var still in new[] { new Vector2(640, 100), new Vector2(100, 700) })
		{
			var v = body.velocity;
			Engine.touch = still;
			Frames(1);
			Assert.Equal(v, body.velocity);
		}
		Engine.touch = null;
		Hold("a", 3);
		Assert.True(body.velocity.x < 0);
		Hold("d", 5);
		Assert.True(body.velocity.x > 0 && body.angularVelocity < 0);
	}

	[Fact]
	public void CollectAStar()
	{
		StartRound();
		var first = Star;
		Hit();
		Assert.Equal(1, GameManager.score);
		// One hit puts the countdown just below 6.5, so the check uses a range because it is a
		// float.
		Assert.InRange(GameManager.countdown, 6.4f, 6.5f);
		Assert.False(first.activeInHierarchy);
		Assert.NotSame(first, Star);
		Assert.Equal("sound Coin", reports.Last());
		Assert.True(Engine.drawn.First(d => d.name == "thumbl").color.a < 1);
		// Each f press adds a point, as Keys shows. That makes 1 + 7 = 8, the next hit makes 9 and
		// the new star is bronze, and the hit at 10 rings the gong and shows the bronze medal.
		Key("f", 7);
		Hit();
		Frames(1);
		Assert.Equal("bronze", Star.GetComponent<SpriteRenderer>().sprite.name);
		Hit();
		Assert.Equal("sound Gong", reports.Last());
		Assert.True(Shows("bronze"));
		// 210 frames is 4.2 s, and by then the medal box is gone.
		Frames(210);
		Assert.False(Live("medalbox"));
	}

	[Fact]
	public void CountdownAndScoreDisplay()
	{
		StartRound();
		Hit();
		// With score 1, timefade is live instead of time1, whose icons uitexture sets only from
		// score 2.
		Assert.True(Live("timefade") && !Live("time1"));
		Assert.Equal(new[] { "timemain4", "timemain3", "timemain2", "timemain1" }, Icons(() => Engine.drawn.FirstOrDefault(d => d.name.StartsWith("timemain"))?.name));
		Assert.Equal(1, GameManager.over);
		Frames(15);
		Click("playstyle");
		// Two hits in the new round reach score 2, which hands the timer to time1 and keeps the
		// font at 130 since 2 is at most 99.
		Hit();
		Hit();
		Assert.True(Live("time1") && !Live("timefade"));
		Assert.Equal(130, Obj("score2").GetComponent<GUIText>().fontSize);
		Assert.Equal(new[] { "timet4", "timet3", "timet2", "timet1" }, Icons(() => Obj("time1").GetComponent<GUITexture>().texture?.name));
	}

	/// <summary>The timer icons shown, in turn, until the round ends.</summary>
	static string[] Icons(System.Func<string> icon)
	{
		var seen = new System.Collections.Generic.List<string>();
		// Capped at 1000 frames, 20 s of game time, in case the round never ends, and a repeated
		// or null icon is not added again.
		for (int i = 0; i < 1000 && GameManager.over == 0; i++)
		{
			Frames(1);
			if (icon() is string name && seen.LastOrDefault() != name) seen.Add(name);
		}
		return seen.ToArray();
	}

	[Fact]
	public void RoundEnd()
	{
		StartRound();
		// Eleven points from f plus one hit give the 12 saved as HighScore below, and 240 frames
		// is 4.8 s.
		Key("f", 11);
		Hit();
		Frames(240);
		Assert.Contains("sound pop", reports);
		Assert.Contains("sound clap", reports);
		Assert.False(Live("overfade") || Live("score1") || Live("score2"));
		Assert.True(Live("endfull"));
		Frames(30);
		Assert.True(Shows("bronzemed"));
		Assert.Equal("12", Label(90).text);
		Assert.Equal(0.3f, Label(90).color.r);
		Assert.Equal("0", Label(183).text);
		Assert.True(Live("ballspawn") && !Live("blockspawn1"));
		Assert.Equal(12, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void EndScreenControls()
	{
		StartRound();
		// Key e ends the round at once, as Keys checks.
		Key("e");
		Frames(6);
		Click("closestyle");
		Assert.True(Live("endhide") && !Live("endfade") && !Live("endfull") && Shows("white70"));
		Click("openstyle");
		Assert.True(Live("endfull") && !Live("endhide"));
		Click("closestyle");
		Assert.True(Live("endhide") && !Live("endfull"));
		Click("soundonstyle");
		Assert.Equal(0, GameManager.sound);
		Click("soundoffstyle");
		Assert.Equal(1, GameManager.sound);
		Click("soundonstyle");
		Click("openstyle");
		// Muted sets sound back to 1 after soundon set it to 0.
		Click("mutedstyle");
		Assert.Equal(1, GameManager.sound);
		Click("closestyle");
		Click("playstyle");
		Assert.Equal(0, GameManager.over);
		Assert.False(Live("endfull"));
		Key("e");
		Frames(15);
		Click("closestyle");
		Click("backstyle");
		Assert.True(Live("menuscene") && !Live("beachscene"));
	}

	[Fact]
	public void Pause()
	{
		PlayerPrefs.SetInt("HighScore", 7);
		StartRound();
		Click("pausestyle");
		// With timeScale 0, Engine.Step adds nothing to the fixed clock, so FixedUpdate and bodies
		// stop while Update and OnGUI still run and take clicks.
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause && Live("pausemenu"));
		// The pause menu shows the HighScore of 7 stored before the round.
		Assert.Equal("7", Label(272).text);
		Click("playstyle");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Click("pausestyle");
		Click("pausedstyle");
		Assert.False(Live("pausemenu"));
		Click("pausestyle");
		Click("soundonstyle");
		Assert.Equal(0, GameManager.sound);
		Key("f");
		Click("resetstyle");
		Assert.Equal(0, GameManager.score);
		Assert.Equal(1, Time.timeScale);
		// OnApplicationPause opens the pause menu, seen after one frame.
		Engine.ApplicationPause();
		Frames(1);
		Assert.True(Live("pausemenu"));
		Click("backstyle");
		Assert.True(Live("menuscene"));
	}

	[Fact]
	public void Continue()
	{
		StartRound();
		Key("f");
		Click("pausestyle");
		Click("backstyle");
		// Leaving from pause swaps the menu's play button for continue, which returns to the round
		// with its score kept.
		Assert.False(Shows("playstyle"));
		Click("continuestyle");
		Assert.True(Live("beachscene"));
		Assert.Equal(1, GameManager.score);
	}

	[Fact]
	public void EscapeInPlay()
	{
		StartRound();
		Key("escape");
		Assert.True(Live("menuscene") && !Live("beachscene"));
		StartRound();
		// Later in a round, escape does not leave but resets the round: score 0, ball at (0,
		// 0.7549) with no sideways speed.
		Frames(60);
		Key("f");
		Hold("d", 5);
		Key("escape");
		Assert.True(Live("beachscene"));
		Assert.Equal(0, GameManager.score);
		var ball = Obj("ball");
		Assert.Equal((0f, 0.7549f, 0f), (ball.transform.position.x, ball.transform.position.y, ball.rigidbody2D.velocity.x));
		Hold("d", 5);
		Assert.True(ball.transform.position.x > 0);
		Key("escape");
		Assert.True(Live("menuscene"));
	}

	[Fact]
	public void SideMenu()
	{
		Click("menustyle");
		Click("settingsstyle");
		Assert.True(Shows("pressedsettingsstyle") && Shows("settingsfull"));
		Click("ballstyle");
		Assert.True(Shows("pressedballstyle") && Shows("ballfull") && !Shows("pressedsettingsstyle"));
		Click("helpstyle");
		Assert.True(Shows("pressedhelpstyle") && Shows("helpfullstyle"));
		Click("pressedhelpstyle");
		Assert.True(Shows("logo"));
		Click("soundonstyle");
		Assert.Equal(0, GameManager.sound);
		Click("soundoffstyle");
		Assert.Equal(1, GameManager.sound);
		Assert.Equal(1, Engine.drawn.Single(d => d.name == "exitstyle").color.a);
		Click("exitstyle");
		Assert.True(Shows("exityes"));
		ClickAt(100, 100);
		Click("menustyle");
		Assert.False(Shows("settingsstyle"));
	}

	[Fact]
	public void Skins()
	{
		PlayerPrefs.SetInt("HiddenScore", 10);
		ClickAt(980, 206);
		Assert.False(Shows("ballbronze"));
		Assert.True(Shows("ballsilver") && Shows("ballplatinum"));
		ClickAt(690, 143);
		// Ball type 3 chosen here carries into the round as BallSprite3.
		Assert.Equal(3, PlayerPrefs.GetInt("balltype"));
		Click("donestyle");
		Assert.True(Shows("ball3"));
		StartRound();
		Assert.Equal("BallSprite3", Obj("ball").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("oball", Obj("shineball").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void Settings()
	{
		PlayerPrefs.SetInt("HighScore", 150);
		Click("menustyle");
		Click("settingsstyle");
		// A HighScore of 150 shows in scorestylesmall, and after the reset 0 shows in scorestyle.
		Assert.Equal(("150", "scorestylesmall"), (Label(363).text, Label(363).name));
		ClickAt(850, 160);
		ClickAt(850, 300);
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("spawnball"), PlayerPrefs.GetInt("spawnblocks")));
		Click("resetstyle");
		Assert.Equal(0, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(("0", "scorestyle"), (Label(363).text, Label(363).name));
	}

	[Fact]
	public void CreditsAndHelp()
	{
		Click("creditsstyle");
		Assert.True(Shows("creditsfullstyle") && !Shows("logo"));
		Click("creditsfullstyle");
		Assert.True(Shows("logo"));
		Click("menustyle");
		Click("helpstyle");
		Click("helpfullstyle");
		Assert.True(Shows("logo") && !Shows("helpfullstyle"));
	}

	[Fact]
	public void Links()
	{
		foreach (var style in new[] { "ratestyle", "morestyle", "facebookstyle", "twitterstyle" }) Click(style);
		var opened = reports.Where(r => r.StartsWith("open ")).ToArray();
		Assert.Equal(4, opened.Length);
		Assert.StartsWith("open market://details?id=", opened[0]);
		Assert.EndsWith("/games", opened[1]);
		Assert.Contains("facebook.com/", opened[2]);
		Assert.Contains("twitter.com/", opened[3]);
	}

	[Fact]
	public void ExitPrompt()
	{
		Frames(10);
		Key("escape");
		Assert.True(Shows("exityes"));
		Click("exitno");
		Assert.False(Shows("exityes"));
		Click("menustyle");
		Click("exitstyle");
		Click("exityes");
		// exityes goes through Application.Quit, which sets Engine.quit and reports quit.
		Assert.True(Engine.quit);
		Assert.Equal("quit", reports.Last());
	}

	[Fact]
	public void HiddenUnlock()
	{
		PlayerPrefs.SetInt("balltype", 5);
		// Clicks have a top-left origin, so (1240, 760) is the bottom-right corner of the 1280 by
		// 800 screen. Seven clicks there set HiddenScore to ScoreThreshold4 and clear balltype,
		// and seven more set HiddenScore back to 0.
		for (int i = 0; i < 7; i++) ClickAt(1240, 760);
		Assert.Equal(GameManager.ScoreThreshold4, PlayerPrefs.GetInt("HiddenScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("balltype"));
		PlayerPrefs.SetInt("balltype", 5);
		for (int i = 0; i < 7; i++) ClickAt(1240, 760);
		Assert.Equal(0, PlayerPrefs.GetInt("HiddenScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("balltype"));
	}

	[Fact]
	public void Keys()
	{
		var keys = new[] { "HighScore", "HiddenScore", "balltype", "spawnball", "spawnblocks" };
		foreach (var key in keys) PlayerPrefs.SetInt(key, 1);
		Key("q");
		Assert.All(keys, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
		var ball = Obj("ball");
		Key("w");
		// Key w reloads the level, so every object is built again and the ball is a new instance.
		Assert.NotSame(ball, Obj("ball"));
		Assert.True(Live("menuscene") && !Live("beachscene"));
		StartRound();
		Key("f", 2);
		Assert.Equal(2, GameManager.score);
		Key("e");
		Assert.Equal(1, GameManager.over);
	}

	[Fact]
	public void Sound()
	{
		Click("menustyle");
		Click("soundonstyle");
		// Soundon silences AudioListener.volume and muted brings it back to 1, both on the menu
		// and in a round.
		Assert.Equal(0, AudioListener.volume);
		Click("menustyle");
		Click("mutedstyle");
		Assert.Equal(1, AudioListener.volume);
		Click("menustyle");
		Click("soundonstyle");
		Click("menustyle");
		StartRound();
		Click("mutedstyle");
		Assert.Equal(1, GameManager.sound);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void AdBanner()
	{
		Assert.Equal("banner shown", Banner);
		StartRound();
		Assert.Equal("banner hidden", Banner);
		Key("escape");
		Assert.Equal("banner shown", Banner);
	}
}
