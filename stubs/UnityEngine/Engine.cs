// Unity の代わり (stand-in): Unity そのものではなく、このプロジェクトの呼び出し元から書いた簡単なもの。
// オブジェクト、シーンの読み込み、プレイヤーループ (Awake, Start, Update, コルーチン, OnGUI を名前で呼ぶ)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		//破棄されたもの (Unity と同じく null と等しい)
		internal bool dead;

		public static bool operator ==(Object a, Object b) => a is null || a.dead ? b is null || b.dead : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => this == o as Object;
		public override int GetHashCode() => base.GetHashCode();

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object => Player.live().OfType<T>().ToArray();
		/// <summary>
		/// Passing a component throws an InvalidCastException in this stub, whereas Unity keeps
		/// that component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		//最初の yield まで進め、残りは毎フレーム Update の後に進める
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Player.routines.Add((this, routine));
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> parts = new List<Component>();
		//DontDestroyOnLoad されたもの
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			Player.objects.Add(this);
		}

		public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			parts.Add(c);
			Player.call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName)
		{
			foreach (var c in parts) Player.call(c, methodName);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		//残すもののほかを破棄し、ホストが登録したシーンを作る
		public static void LoadLevel(string name)
		{
			// Old objects are destroyed and new ones built at once inside this call, whereas Unity
			// finishes loading on the next frame.
			Player.destroy(o => !o.kept);
			loadedLevelName = name;
			Player.scenes[name]();
		}
	}

	public static class Time
	{
		//1フレームは 1/60 秒 (固定)
		public static float deltaTime => 1f / 60;
	}

	//ホストの使うもの (Unity にはない): シーンの作り方、クリック、フレーム、そのフレームで描いたもの
	public static class Player
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		//次のフレームに渡すクリック (画面の左上から)
		public static (float x, float y)? click;
		public static List<(string text, Rect rect)> buttons = new List<(string, Rect)>();
		//描いたテクスチャの色 (GUI.color)
		public static List<Color> textures = new List<Color>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();

		internal static List<Component> live() => objects.SelectMany(o => o.parts).ToList();

		internal static void call(Component c, string method) =>
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);

		internal static void destroy(Func<GameObject, bool> which)
		{
			foreach (var o in objects.Where(which).ToList())
			{
				o.dead = true;
				o.parts.ForEach(c => c.dead = true);
				objects.Remove(o);
			}
		}

		//すべて破棄する (テストのはじめに)
		public static void Clear() => destroy(o => true);

		public static void Frame()
		{
			var all = live();
			foreach (var c in all) if (c != null && !c.started) { c.started = true; call(c, "Start"); }
			foreach (var c in all) if (c != null) call(c, "Update");
			// Whatever a coroutine yields, it resumes on the next frame here, whereas Unity waits
			// out WaitForSeconds and similar.
			foreach (var r in routines.ToList()) if (r.owner == null || !r.routine.MoveNext()) routines.Remove(r);
			buttons.Clear();
			textures.Clear();
			foreach (var c in all) if (c != null) call(c, "OnGUI");
			click = null;
		}
	}
}
