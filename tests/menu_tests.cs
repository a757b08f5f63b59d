/*
 * Drives the menu through the player's own setup and commands, then checks the recorded draws, the
 * engine log, the saved prefs and the static mode fields the game scenes read. Each test runs
 * against a fresh prefs file. Because the tests never call print, Application.log keeps growing
 * from setup onward, so counts in it span the whole test. A rect found in one frame is clicked at
 * its centre, and each command then runs that frame plus 2 s more before the next check.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test builds the menu with the player's setup and drives it with the player's commands.
public class menu_tests {
	player menu_player;

	public menu_tests() {
		// The new empty temp file differs from the loaded path, so PlayerPrefs rereads it and
		// starts with no saved values.
		PlayerPrefs.path = Path.GetTempFileName();
		// -1 marks a mode the menu never set, since the menu's own values are 0 and 1.
		snooker_Global.mode = eight_ball_Controller.mode = challenge_Controller.mode = challenge_Controller.level_no = -1;
	}

	void start(int width = 1280, int height = 800) {
		menu_player = player.setup(width, height);
		// 2 s at 1/32 s per frame is 64 frames, enough for the opening slide-ins to settle.
		menu_player.run(2);
	}

	/// <summary>
	/// GUI.drawn holds only the last frame's draws; when a name is drawn twice, the later one is
	/// taken.
	/// </summary>
	Rect rect_of(string what) => GUI.drawn.Last(drawing => drawing.what == what).rect;
	bool shows(string what) => GUI.drawn.Any(drawing => drawing.what == what);

	void click(string what) {
		Rect rect = rect_of(what);
		Assert.True(menu_player.command($"click {rect.x + rect.width / 2} {rect.y + rect.height / 2}"));
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void start_shows_the_top_menu_with_music_unless_it_is_off(int music, bool playing) {
		// Music is stored as 0 for on and 1 for off, so the value 1 must leave bg_music silent.
		PlayerPrefs.SetInt("music", music);
		start();
		foreach (string what in new[] { "texture title", "button snooker", "button eight_ball", "button nine_ball", "button challenge" })
			Assert.True(shows(what), what);
		Assert.Equal(playing, menu_player.menu.audio.isPlaying);
		Assert.Equal(playing, Application.log.Contains("play bg_music looped"));
	}

	[Fact]
	public void music_and_sound_buttons_switch_them_and_save_it() {
		start();
		click("button music_on");
		Assert.False(menu_player.menu.audio.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		click("button music_off");
		Assert.True(menu_player.menu.audio.isPlaying);
		Assert.Same(menu_player.menu.bg_music, menu_player.menu.audio.clip);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		// Each of the two clicks so far played one click sound.
		Assert.Equal(2, Application.log.Count(asked => asked == "one-shot click_sound"));
		click("button sound_on");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		click("button music_on");
		// With sound now saved as 1, this click adds no one-shot, so the count stays at 2.
		Assert.Equal(2, Application.log.Count(asked => asked == "one-shot click_sound"));
	}

	[Fact]
	public void snooker_practice_loads_its_scene_behind_the_loading_view() {
		start();
		click("button snooker");
		click("button practice");
		Assert.Equal("snooker_Play", Application.loadedLevelName);
		Assert.Equal(0, snooker_Global.mode);
		Assert.True(menu_player.menu.load.activeSelf);
		Assert.False(menu_player.menu.cam.activeSelf);
		// The alladscallings object from setup has no components, so the broadcast logs no
		// receiver, and it must happen exactly once.
		Assert.Single(Application.log, "broadcast menuads to alladscallings, no receiver");
	}

	[Theory]
	[InlineData("snooker", "snooker_Play", 1, -1)]
	[InlineData("eight_ball", "eight_ball_play", -1, 1)]
	[InlineData("nine_ball", "nine_ball_play", 0, -1)]
	public void two_players_name_and_country_then_the_match_loads(string game, string level, int snooker_mode, int eight_ball_mode) {
		start();
		click("button " + game);
		click("button twoplayer");
		menu_player.command("type Al");
		// A two-letter name must not yet offer the next button.
		Assert.False(shows("button next"));
		menu_player.command("type exandrina");
		click("button next");
		click("button eng");
		menu_player.command("type Bob");
		click("button next");
		click("button bra");
		Assert.Contains(("texture eng", new Rect(140, 250, 400, 278)), GUI.drawn);
		Assert.Contains(("texture bra", new Rect(740, 250, 400, 278)), GUI.drawn);
		// Typing "exandrina" after "Al" gives 11 characters, but the test expects the name kept as
		// its first 9, "Alexandri".
		Assert.Contains(("label labelStyle \"Alexandri\"", new Rect(140, 550, 400, 100)), GUI.drawn);
		Assert.Contains(("label labelStyle \"Bob\"", new Rect(740, 550, 400, 100)), GUI.drawn);
		click("button next");
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(snooker_mode, snooker_Global.mode);
		Assert.Equal(eight_ball_mode, eight_ball_Controller.mode);
		// Clearing the names and starting again shows that start restores them from prefs.
		data.name1 = data.name2 = "";
		start();
		Assert.Equal("Alexandri", data.name1);
		Assert.Equal("Bob", data.name2);
	}

	[Theory]
	[InlineData("timeattack", "eight_ball_play")]
	[InlineData("challengemode", "challenge_play")]
	public void challenge_modes_load_their_scene_in_mode_0(string button, string level) {
		start();
		click("button challenge");
		click("button " + button);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(0, level == "challenge_play" ? challenge_Controller.mode : eight_ball_Controller.mode);
	}

	[Theory]
	[InlineData(1, 0, true)]
	[InlineData(2, 0, false)]
	[InlineData(5, 1, true)]
	public void a_challenge_level_loads_only_when_unlocked(int level, int key, bool open) {
		// The prefs key is the level number as text. Level 1 opens with value 0, level 2 does not,
		// and level 5 opens with 1.
		PlayerPrefs.SetInt(level.ToString(), key);
		start();
		click("button challenge");
		click("button randomshots");
		Assert.True(shows("texture sel"));
		// A locked level draws its lock texture over exactly the button's rect.
		Assert.Equal(!open, GUI.drawn.Contains(("texture lockk", rect_of("button l" + level))));
		click("button l" + level);
		Assert.Equal(open ? "challenge_play" : null, Application.loadedLevelName);
		Assert.Equal(open ? 1 : -1, challenge_Controller.mode);
		Assert.Equal(open ? level : -1, challenge_Controller.level_no);
	}

	[Theory]
	[InlineData("snooker", "help_snooker", "snooker_title")]
	[InlineData("eight_ball", "help_8ball", "eight_title")]
	[InlineData("nine_ball", "help_9ball", "nine_title")]
	[InlineData("challenge", "help_challenge", "challenge_title")]
	public void help_shows_the_game_rules_close_returns_and_back_goes_to_the_top(string game, string help, string title) {
		start();
		click("button " + game);
		click("button help");
		Assert.True(shows("texture " + help));
		click("button close");
		Assert.True(shows("texture " + title));
		click("button back");
		Assert.True(shows("texture title"));
	}

	[Fact]
	public void escape_asks_to_quit_from_the_top_menu_only() {
		start();
		menu_player.command("esc");
		Assert.True(shows("texture quit_bg"));
		click("button no");
		Assert.True(shows("texture title"));
		click("button snooker");
		menu_player.command("esc");
		// Escape inside a game menu keeps that menu and asks nothing of the engine.
		Assert.True(shows("texture snooker_title"));
		Assert.DoesNotContain("quit", Application.log);
		click("button back");
		menu_player.command("esc");
		click("button yes");
		Assert.Contains("quit", Application.log);
	}

	[Fact]
	public void the_menu_scales_to_the_screen() {
		start(1920, 1080);
		// At 1920x1080 the menu's scaling should make the snooker button 711 pixels wide.
		Assert.Equal(711, rect_of("button snooker").width);
	}
}
