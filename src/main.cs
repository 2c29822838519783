/*
 * Holds the game state with new-game defaults. At Start it reads the slot number saved under
 * tg1loadno and has the data component on this object load that slot.
 */
using UnityEngine;

public class main : MonoBehaviour
{
	//マップ (初めからの値)
	public int mapno = 46;
	public int allmapno = 1;
	public int mapx = 5;
	public int mapy = 4;
	//日付
	public int day = 1;
	public int tensi = 1;
	//hp
	public int scnhp;
	//ストーリーとアイテム
	public int[] storyc = new int[100];
	public int[] itemno = new int[100];
	//キャラクター
	public int[] clv = new int[10];
	public int[] con = new int[10];
	public int[] ckei = new int[10];
	public int[] csp = new int[10];
	public int[] cslv = new int[20];

	// Use this for initialization
	void Start () {
		//タイトルで選んだデータをロード (0は初めから)
		int r = PlayerPrefs.GetInt("tg1loadno", 0);
		// Any other number, including the default 0, keeps the defaults above.
		if (r == 1) { GetComponent<data>().loaddate1(); }
		if (r == 2) { GetComponent<data>().loaddate2(); }
		if (r == 3) { GetComponent<data>().loaddate3(); }
	}
}
