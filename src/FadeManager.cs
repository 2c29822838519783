/*
 * Keeps one persistent object that blacks out the screen around a scene change. LoadLevel starts a
 * coroutine that raises fadeAlpha over interval seconds, loads the scene, then lowers it again.
 * OnGUI draws the tinted full-screen texture only while that coroutine is running.
 */
using UnityEngine;
using System.Collections;

public class FadeManager : SingletonMonoBehaviour<FadeManager>
{

	//フェード用の画像
	private Texture2D blackTexture;
	//透過アルファ値
	private float fadeAlpha;
	//フェード中化を表すフラグ
	private bool isFading;

	void Awake()
	{
		//シーンをまたいで残す
		DontDestroyOnLoad(this.gameObject);
		//白い画像を GUI.color で黒にする
		blackTexture = Texture2D.whiteTexture;
	}

	public void OnGUI()
	{
		if (!isFading)
		{
			return;
		}

		GUI.color = new Color(0, 0, 0, fadeAlpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
	}

	//フェードアウト
	public void LoadLevel(string scene, float interval)
	{
		StartCoroutine(TransScene(scene, interval));
	}

	//シーンをフェード
	private IEnumerator TransScene(string scene, float interval)
	{
		isFading = true;

		float time = 0;

		while (time <= interval)
		{
			//黒消しへ
			fadeAlpha = Mathf.Lerp(0f, 1f, time / interval);
			time += Time.deltaTime;

			// Yielding once per frame lets OnGUI redraw with each new alpha value.
			yield return 0;
		}

		Application.LoadLevel(scene);

		time = 0;

		while (time <= interval)
		{
			//フェードインへ
			fadeAlpha = Mathf.Lerp(1f, 0f, time / interval);
			time += Time.deltaTime;

			yield return 0;
		}

		isFading = false;
	}
}
