/*
 * Drives Game with typed commands, as a player would, and checks the lines it prints. The
 * constructor wipes PlayerPrefs, sends console output into a buffer and starts again at Home. Play
 * clears that buffer first, so each result holds only the output of its own commands. Engine,
 * Input, PlayerPrefs and the scripts' fields are static and console output is global, so the tests
 * run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays through the start's scenes, typing a player's commands.
public class GameTests {
	readonly StringWriter output = new StringWriter();

	public GameTests() {
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Game.Start();
	}

	string Play(params string[] commands) {
		output.GetStringBuilder().Clear();
		foreach (var c in commands) Game.Run(c);
		return output.ToString();
	}

	// shots, each with the time for the arrow to land and the next one to come
	string Shoot(int times, string drag = "0 0") => Play(Enumerable.Repeat(new[] { "shoot " + drag, "wait 3.5" }, times).SelectMany(s => s).ToArray());

	/// <summary>
	/// Counts by splitting: a text with two copies of part splits into three pieces, giving 2.
	/// </summary>
	static int Count(string text, string part) => text.Split(part).Length - 1;

	[Fact]
	public void Play_opens_the_level_screen() {
		Assert.Contains("levels | open: P1 | levels 1 to 1 open", Play("click play"));
	}

	[Fact]
	public void Difficulty_is_saved_and_shown() {
		Assert.Contains("open: mode panel | [EASY] medium hard", Play("click mode"));
		Assert.Contains("easy [MEDIUM] hard", Play("click medium"));
		Assert.Equal(2, PlayerPrefs.GetInt("hard"));
		Assert.Contains("easy medium [HARD]", Play("click hard"));
		Assert.Equal(3, PlayerPrefs.GetInt("hard"));
		Assert.DoesNotContain("mode panel", Play("click closemode"));
	}

	[Fact]
	public void Difficulty_sets_the_wind() {
		Play("click play", "click load1");
		Assert.Equal(0, arrowscript.wind);
		Play("click homescript.home", "click hard", "click play", "click load1");
		// With hard at 3, arrowscript multiplies a value between -0.9 and 0.9 by 2, so the wind
		// stays under 1.8 in size.
		Assert.InRange(Math.Abs(arrowscript.wind), 0.0001f, 1.8f);
		Shoot(1);
		Assert.InRange(scoringscript.score, 1, 10);
	}

	[Fact]
	public void Info_opens_and_closes() {
		Assert.Contains("open: info panel", Play("click infiopen"));
		Assert.DoesNotContain("info panel", Play("click infoclose"));
		Play("click infiopen");
		Assert.DoesNotContain("info panel", Play("escape"));
	}

	[Fact]
	public void Quit_asks_first() {
		Assert.Contains("open: quit panel |", Play("click mode", "click quitfunction"));
		Assert.DoesNotContain("quit panel", Play("click notquit"));
		Play("click quitfunction", "click quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Store_links_and_removing_ads() {
		var seen = Play("click more", "click rateus", "click g1", "click g2", "click removeAds");
		// Four different store addresses must appear among the printed lines.
		Assert.Equal(4, seen.Split('\n').Where(l => l.StartsWith("opens https://play.google.com/store/apps/")).Distinct().Count());
		Assert.Contains("(ad) interstitial", seen);
		PlayerPrefs.SetInt("Removeads", 1);
		Assert.DoesNotContain("(ad)", Play("click removeAds"));
	}

	[Fact]
	public void Sound_button_turns_all_audio_off_and_on() {
		Play("click sound", "click play", "click load1");
		// A 100 0 drag sends the arrow into the castle, so neither a hit nor a miss makes a sound
		// while sound is off.
		Assert.DoesNotContain("(sound)", Shoot(1) + Shoot(1, "100 0"));
		Play("click homescript.home", "click sound", "click play", "click load1");
		Assert.Contains("(sound) fanfare", Shoot(1));
	}

	[Fact]
	public void Level_screen_pages_locks_and_loads() {
		PlayerPrefs.SetInt("level", 4);
		// Four finished levels leave levels 1 to 5 open.
		Assert.Contains("levels 1 to 5 open", Play("click play"));
		Assert.Contains("open: P2 |", Play("click Btn1"));
		Assert.Contains("open: P3 |", Play("click Btn2"));
		Assert.Contains("open: P4 |", Play("click Btn3"));
		Assert.Contains("open: P1 |", Play("click Btn4"));
		// Click refuses before any handler runs, since lock 6 is still active.
		Assert.Contains("level 6 is locked", Play("click load6"));
		Play("escape");
		Assert.Equal("Home", Application.loadedLevelName);
		var seen = Play("click play", "click load5");
		Assert.Contains("(ad) interstitial", seen);
		Assert.Contains("open: loading screen", seen);
		Assert.Contains("canyon 5 | Target:  32 | score 0 of 32, arrows left 5", seen);
	}

	[Fact]
	public void A_straight_shot_scores_ten_and_the_next_arrow_comes() {
		Play("click play", "click load1");
		// The arrow moves half a unit per frame, so it reaches the rings at z 49 after about 98
		// frames, well inside 2 seconds.
		var seen = Play("shoot 0 0", "wait 2");
		Assert.Contains("(sound) fanfare", seen);
		Assert.Contains("(the phone vibrates)", seen);
		Assert.Contains("| +10 | score 10 of 25", seen);
		// bowscript waits 1.5 s after the strike before making the next arrow, and 2 plus 1.2
		// seconds covers that.
		Play("wait 1.2");
		var arrows = Engine.objects.Where(g => g.tag == "arrow").Select(g => g.transform.position.z).ToList();
		Assert.Equal(2, arrows.Count);
		// Objects keep creation order, so the first arrow is the one stuck at the rings.
		Assert.InRange(arrows[0], 48, 50);
		Assert.Contains("| +8 | score 18 of 25", Shoot(1, "10 0"));
	}

	[Fact]
	public void A_shot_into_the_castle_costs_an_arrow() {
		Play("click play", "click load1");
		// An aim of (-0.2, 0, 1) puts the arrow near x -9.8 at the rings, outside even the widest,
		// so it flies on into the castle.
		var seen = Play("shoot 100 0", "wait 2");
		Assert.Contains("(miss plays \"miss\")", seen);
		Assert.Contains("(sound) hit", seen);
		Assert.Contains("(sound) laugh", seen);
		Assert.Contains("score 0 of 25, arrows left 4", seen);
		// Right after the miss no arrow is on the bow at z 0; one is back within another 1.5 s.
		Assert.DoesNotContain(Engine.objects, g => g.tag == "arrow" && g.transform.position.z == 0);
		Play("wait 1.5");
		Assert.Contains(Engine.objects, g => g.tag == "arrow" && g.transform.position.z == 0);
	}

	[Fact]
	public void Winning_canyon_35_opens_canyon_36() {
		PlayerPrefs.SetInt("level", 34);
		Play("click play", "click load35");
		var seen = Shoot(5);
		Assert.Contains("open: complete panel", seen);
		// Five winning shots must still show each ad only once.
		Assert.Equal(1, Count(seen, "(ad) interstitial"));
		Assert.Equal(1, Count(seen, "(ad) banner at the top"));
		Assert.Contains("levels 1 to 36 open", Play("click functionscript.levels"));
	}

	[Fact]
	public void The_fifth_miss_fails_the_level() {
		Play("click play", "click load1");
		Assert.DoesNotContain("failed panel", Shoot(4, "100 0"));
		Assert.Contains("open: failed panel", Shoot(1, "100 0"));
	}

	[Fact]
	public void Pause_stops_the_bow_until_resumed() {
		Play("click play", "click load1");
		var seen = Play("click pause");
		Assert.Contains("(ad) banner at the top", seen);
		Assert.Contains("open: pause panel", seen);
		Shoot(1);
		Assert.Equal(0, scoringscript.score);
		Assert.Contains("pause panel", Play("click homescript.resume"));
		// The panel stays through the resume click's own frame and is gone within half a second.
		Assert.DoesNotContain("pause panel", Play("wait 0.5"));
		Shoot(1);
		Assert.Equal(10, scoringscript.score);
	}

	[Fact]
	public void Level_panels_restart_go_home_and_to_the_levels() {
		Play("click play", "click load1");
		Shoot(1);
		Assert.Contains("canyon 1 | Target:  25 | score 0 of 25, arrows left 5", Play("click homescript.restart"));
		Play("click homescript.home");
		Assert.Equal("Home", Application.loadedLevelName);
		Play("click play", "click load1", "click functionscript.levels");
		Assert.Equal("levels", Application.loadedLevelName);
	}

	[Fact]
	public void Scenery_moves() {
		var camera = Game.Find<animcamscript>().transform;
		Play("wait 1");
		var up = camera.position.z;
		// After 60 frames the camera has moved up by at most half a unit from 939, and it comes
		// back down afterwards.
		Assert.InRange(up, 939.5f, 940);
		Assert.NotEqual(0, Game.Find<animarrowscript>().transform.localEulerAngles.z);
		Play("wait 1.5");
		Assert.InRange(camera.position.z, 939, up - 0.01f);
		Play("click play", "click load1", "wait 1");
		var crow = Game.Find<CrowMove>().gameObject;
		// The crow's z grows toward the destroyer at 5 and they touch at z 4, so the crow is gone
		// after the second wait.
		Assert.InRange(crow.transform.position.z, 2, 3);
		Assert.NotEqual(0, Game.Find<arrowcamm>().transform.localEulerAngles.z);
		Play("wait 1");
		Assert.DoesNotContain(crow, Engine.objects);
	}

	[Fact]
	public void Commands_it_cannot_take_say_so() {
		Assert.Contains("unknown command: wait a while", Play("wait a while"));
		Assert.Contains("no button for fly here", Play("click fly"));
		Play("click play", "click load1");
		// Both scripts in a level scene declare restart, so the bare name is refused.
		Assert.Contains("restart is on functionscript and homescript: click SCRIPT.restart", Play("click restart"));
	}
}
