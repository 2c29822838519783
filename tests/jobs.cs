/*
 * Drives the example scenes through the stub player as a user would: a test loads a scene, runs
 * frames, clicks screen points, then checks the drawn buttons, texture alphas, components and
 * stored prefs. Objects, the click and prefs are all static, so the constructor resets them before
 * each test, since xUnit builds a new instance per test. The save helper fills mainc with known
 * values and saves them to a slot, and check reads them back.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//ゲームの仕事ごとのテスト: example のシーンを通して
public class jobs
{
	/// <summary>
	/// The file is shared by every test, so only the constructor's DeleteAll keeps one test's prefs
	/// from reaching the next.
	/// </summary>
	static readonly string prefs = Path.GetTempFileName();

	public jobs()
	{
		PlayerPrefs.path = prefs;
		PlayerPrefs.DeleteAll();
		// Objects left by an earlier test would otherwise still be found by Find and still get
		// frames.
		Player.Clear();
		scenes.add();
	}

	static void frames(float s)
	{
		// Steps are 1/60 s, so frames(3.5f) runs about 210 frames.
		for (float t = 0; t < s; t += Time.deltaTime) Player.Frame();
	}

	static void click(float x, float y)
	{
		Player.click = (x, y);
		// Frame clears the click afterwards, so only this frame's OnGUI can see it.
		Player.Frame();
	}

	static string[] texts() => Player.buttons.Select(b => b.text).ToArray();

	static int[][] arrays(main m) => new[] { m.storyc, m.itemno, m.clv, m.con, m.ckei, m.csp, m.cslv };

	//main シーンの mainc に値を入れ、ボタンのようにスロットへセーブする
	static main save(int slot)
	{
		Application.LoadLevel("main");
		Player.Frame();
		var m = GameObject.Find("mainc").GetComponent<main>();
		(m.mapno, m.allmapno, m.mapx, m.mapy, m.day, m.tensi, m.scnhp) = (12, 3, 7, 2, 9, 2, 55);
		var a = arrays(m);
		// For example, array k = 2 (clv) at index 5 holds 205.
		for (int k = 0; k < a.Length; k++) for (int i = 0; i < a[k].Length; i++) a[k][i] = 100 * k + i;
		// For example, slot 2 sends savedate2 to every component of mainc, including its data
		// component.
		m.gameObject.SendMessage("savedate" + slot);
		return m;
	}

	//セーブした値 (配列は 1 から読まれる)
	static void check(main m)
	{
		Assert.Equal((12, 3, 7, 2, 9, 2), (m.mapno, m.allmapno, m.mapx, m.mapy, m.day, m.tensi));
		var a = arrays(m);
		for (int k = 0; k < a.Length; k++) for (int i = 1; i < a[k].Length; i++) Assert.Equal(100 * k + i, a[k][i]);
	}

	[Fact]
	public void title_shows_buttons_and_plays_bgm_unless_off()
	{
		Application.LoadLevel("title");
		Player.Frame();
		Assert.Equal(new[] { "初めから\nstart", "データロード" }, texts());
		Assert.True(GameObject.Find("music").GetComponent<AudioSource>().isPlaying);

		// Clear comes before the pref is set, so the new title's Start reads the value 1.
		Player.Clear();
		PlayerPrefs.SetInt("thkkbgm", 1);
		Application.LoadLevel("title");
		Player.Frame();
		Assert.False(GameObject.Find("music").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void new_game_fades_to_main_with_new_game_values()
	{
		// Slot 2 and load number 2 are set first, so the last assertion shows that a new game
		// ignores them.
		save(2);
		PlayerPrefs.SetInt("tg1loadno", 2);
		Player.Clear();
		Application.LoadLevel("title");
		// The reference is taken now. It still differs from null at the end only if its GameObject
		// was kept through LoadLevel("main"), because destroyed components compare equal to null.
		var fade = Object.FindObjectOfType<FadeManager>();
		Player.Frame();
		click(250, 715);
		Player.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("tg1loadno", -1));
		Assert.Contains("Lording...", texts());

		var seen = new System.Collections.Generic.List<(string scene, float a)>();
		// Records each frame's scene and the alpha of its single drawn texture until a frame draws
		// none, stopping after 600 frames (10 s).
		for (int i = 0; i < 600 && Player.textures.Count > 0; i++, Player.Frame()) seen.Add((Application.loadedLevelName, Player.textures.Single().a));
		var t = seen.Where(s => s.scene == "title").Select(s => s.a).ToList();
		var m = seen.Where(s => s.scene == "main").Select(s => s.a).ToList();
		// On title the fade rises from below 0.05 to above 0.95, and on main it falls back.
		Assert.True(t[0] < 0.05f && t[^1] > 0.95f);
		Assert.True(m[0] > 0.95f && m[^1] < 0.05f);
		Assert.Empty(Player.textures);
		Assert.True(fade != null);
		var g = GameObject.Find("mainc").GetComponent<main>();
		// These are main's field defaults, not slot 2's saved values (12, 3, 7, 2, 9, 2).
		Assert.Equal((46, 1, 5, 4, 1, 1), (g.mapno, g.allmapno, g.mapx, g.mapy, g.day, g.tensi));
	}

	[Fact]
	public void data_load_shows_each_slot_and_back_returns()
	{
		// The keys follow save's order: stg2-5 is day and stg2-7 is scnhp, and stgi2-3 is the clv
		// array, whose index 1 is 7. Together they give the label "データ2\n3日目\n凛のLV:7\nHP:40".
		PlayerPrefs.SetInt("stg2-5", 3);
		PlayerPrefs.SetInt("stg2-7", 40);
		PlayerPrefs.SetString("stgi2-3", "0,7,0,0,0,0,0,0,0,0");
		Application.LoadLevel("title");
		Player.Frame();
		click(750, 715);
		Player.Frame();
		Assert.Equal(new[] { "データ1\n1日目\n凛のLV:\nHP:0", "これを\nロード", "データ2\n3日目\n凛のLV:7\nHP:40", "これを\nロード",
			"データ3\n1日目\n凛のLV:\nHP:0", "これを\nロード", "戻る" }, texts());
		// This point falls on the back button, the last one listed.
		click(880, 680);
		Player.Frame();
		Assert.Equal(new[] { "初めから\nstart", "データロード" }, texts());
	}

	[Fact]
	public void load_slot_fades_to_main_holding_that_slot()
	{
		save(2);
		Player.Clear();
		Application.LoadLevel("title");
		Player.Frame();
		click(750, 715);
		// The first click opens the slot list, and this one hits slot 2's load button. The 3.5 s
		// of frames then cover the fade and the scene change.
		click(580, 315);
		frames(3.5f);
		Assert.Equal("main", Application.loadedLevelName);
		check(GameObject.Find("mainc").GetComponent<main>());
	}

	[Fact]
	public void save_slot_writes_prefs_and_load_gives_them_back()
	{
		var m = save(2);
		// stg2-1 to stg2-7 hold the seven scalars in tuple order. stgi2-n holds the nth array
		// joined by commas, so stgi2-3 starts "200,201".
		Assert.Equal(new[] { 12, 3, 7, 2, 9, 2, 55 }, Enumerable.Range(1, 7).Select(n => PlayerPrefs.GetInt("stg2-" + n, 0)));
		Assert.Equal(arrays(m).Select(a => string.Join(",", a)), Enumerable.Range(1, 7).Select(n => PlayerPrefs.GetString("stgi2-" + n, "")));

		Player.Clear();
		Application.LoadLevel("main");
		Player.Frame();
		var c = GameObject.Find("mainc");
		// No tg1loadno is stored, so Start kept the defaults, and the load below is the only one.
		Assert.Equal(46, c.GetComponent<main>().mapno);
		c.GetComponent<data>().loaddate2();
		check(c.GetComponent<main>());
	}

	[Fact]
	public void slot_summaries_match_the_title()
	{
		var d = save(1).GetComponent<data>();
		d.loadd();
		// Slot 1 shows day 9, LV 201 (clv[1], from 100·2+1) and HP 55, while unsaved slot 2 falls
		// back to day 1, an empty LV and HP 0.
		Assert.Equal("9日目\n凛のLV:201\nHP:55", d.d1);
		Assert.Equal("1日目\n凛のLV:\nHP:0", d.d2);

		Application.LoadLevel("title");
		Player.Frame();
		click(750, 715);
		var t = Object.FindObjectOfType<title>();
		Assert.Equal((d.d1, d.d2, d.d3), (t.d1, t.d2, t.d3));
	}

	[Fact]
	public void panel_fades_by_speed_keeping_its_color()
	{
		Application.LoadLevel("main");
		var p = GameObject.Find("panel");
		var img = p.GetComponent<Image>();
		// The color is set before the first frame so that anten's Start sees it, and r, g and b
		// must survive every fade.
		img.color = new Color(0.2f, 0.4f, 0.6f, 0);
		Player.Frame();
		float s = p.GetComponent<anten>().speed;
		// Each message is followed by 11 frames and checked against a change of ten speed steps.
		foreach (var (method, a) in new[] { ("pannelon", 10 * s), ("panneloff", 1 - 10 * s), ("pannelon2", 1 - 10 * s) })
		{
			p.SendMessage(method);
			for (int i = 0; i < 11; i++) Player.Frame();
			Assert.Equal((0.2f, 0.4f, 0.6f), (img.color.r, img.color.g, img.color.b));
			Assert.Equal(a, img.color.a, 0.0001f);
		}
	}

	[Fact]
	public void map_object_finds_mainc_at_start()
	{
		Application.LoadLevel("main");
		Player.Frame();
		// Assert.Same requires the very mainc GameObject, not just one with the same name.
		Assert.Same(GameObject.Find("mainc"), GameObject.Find("map").GetComponent<comap>().mainobj);
	}
}
