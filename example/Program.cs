// ホストの役 (Unity の代わり): シーンを並べ、フレームを回し、標準入力の手順を渡して画面を表示する
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

scenes.add();
Application.LoadLevel("title");
// One frame runs Start and OnGUI, so the first show() has buttons and textures to print.
Player.Frame();
show();
string l;
while ((l = Console.ReadLine()) != null)
{
	var w = l.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// The click is kept for this one frame only, and a Button in OnGUI that contains it returns
	// true.
	if (w.Length == 3 && w[0] == "click") { Player.click = (float.Parse(w[1]), float.Parse(w[2])); Player.Frame(); }
	else if (w.Length == 2 && w[0] == "wait") { for (float t = 0; t < float.Parse(w[1]); t += Time.deltaTime) Player.Frame(); }
	else if (w.Length == 3 && w[0] == "send") { GameObject.Find(w[1])?.SendMessage(w[2]); Player.Frame(); }
	else { Console.WriteLine("steps: click X Y | wait S | send OBJECT METHOD"); continue; }
	show();
}

static void show()
{
	Console.WriteLine("scene: " + Application.loadedLevelName);
	// Line breaks in labels are replaced so that each button prints on one line.
	foreach (var (text, r) in Player.buttons) Console.WriteLine($"  button \"{text.Replace('\n', ' ')}\" ({r.x}, {r.y}, {r.width}, {r.height})");
	Console.WriteLine("  fade: " + string.Join(", ", Player.textures.Select(c => c.a.ToString("0.00")).DefaultIfEmpty("none")));
	foreach (var i in UnityEngine.Object.FindObjectsOfType<Image>()) Console.WriteLine($"  image {i.name}: {i.color.a:0.00}");
	Console.WriteLine("  bgm: " + (UnityEngine.Object.FindObjectOfType<AudioSource>()?.isPlaying == true ? "playing" : "off"));
}

//シーンファイルの代わり: オブジェクト、コンポーネント、インスペクタの値
public static class scenes
{
	public static void add()
	{
		Player.scenes["title"] = () =>
		{
			new GameObject("FadeManager").AddComponent<FadeManager>();
			var bgm = new GameObject("music");
			bgm.AddComponent<AudioSource>();
			var t = new GameObject("title").AddComponent<title>();
			// Awake has already run inside AddComponent, so these fields are seen from Start
			// onward.
			t.musicobj = bgm;
			t.buttonStyle = new GUIStyle();
			t.buttonStyle2 = new GUIStyle();
			t.buttonStyle3 = new GUIStyle();
		};
		Player.scenes["main"] = () =>
		{
			var m = new GameObject("mainc");
			m.AddComponent<main>();
			m.AddComponent<data>();
			var c = new GameObject("map").AddComponent<comap>();
			c.mapno = 46;
			c.porta = 5;
			c.portb = 4;
			var p = new GameObject("panel");
			p.AddComponent<Image>().color = new Color(0, 0, 0, 0);
			p.AddComponent<anten>();
		};
	}
}
