/*
 * Draws a title screen with immediate-mode GUI, laid out on a 1024x768 canvas and scaled to the
 * real screen. The page value p picks what is drawn: the main menu (0), a loading label (1) or a
 * three-slot load menu (2). Choosing start or a slot stores a slot number in PlayerPrefs and asks
 * the fade manager to load the main scene. Start must run before OnGUI because it sets the scale
 * factors, and it plays or stops the music from a saved setting.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class title : MonoBehaviour {

	public float width=1024;	
	public float height=768;
	public float aspect;
	public float sw;
	public float sh;
	public float hosei=0;
	public float buttonsize=20;
	public GUIStyle buttonStyle;
	public GUIStyle buttonStyle2;
	public GUIStyle buttonStyle3;

	public int music;
	public GameObject musicobj;

	public int p;
	public int r;

	public string[] ld1 = new string[10];

	public string[] ld2 = new string[10];

	public string[] ld3 = new string[10];

	public string d1;

	public string d2;

	public string d3;

	public string sld1;

	public string sld2;

	public string sld3;


	// Use this for initialization
	void Start () {


		// Every rect below is multiplied by these scale factors; on a 1920x1080 screen, sw is
		// 1.875 and sh is 1.40625, so the start button's x of 150 becomes 281.25.
		sw = Screen.width / width;
		sh = Screen.height / height;
		aspect = sw / sh;
		// Font size follows only the horizontal scale: 20 becomes 37.5 at 1920 wide, and the cast
		// below truncates it to 37.
		buttonsize = buttonsize * sw ;


		buttonStyle.fontSize = (int)buttonsize;
		buttonStyle2.fontSize = (int)buttonsize;
		buttonStyle3.fontSize = (int)buttonsize;

		music=PlayerPrefs.GetInt("thkkbgm",0);
		musicobj.GetComponent<AudioSource>().Stop();
		// Music plays only when the saved value is 0 or missing, and stopping it first avoids a
		// second start.
		if(music==0){musicobj.GetComponent<AudioSource>().Play();}

	}

	public void OnGUI(){

		GUI.skin.button.fontSize = (int)buttonsize;

		if(p==1){
			Rect ButtonLoading= new Rect( 800*sw, 670*sh, 200*sw, 90*sh );							
			GUI.Button(ButtonLoading,"Lording...",buttonStyle3);	
		}




		if(p==0){


			Rect ButtonStart = new Rect( 150*sw, 670*sh, 200*sw, 90*sh );			


			if (GUI.Button(ButtonStart,"初めから\nstart",buttonStyle)){				
				p=1;		
				r=0;
				// Slot 0 marks a new game.
				PlayerPrefs.SetInt("tg1loadno",r);
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("main", 1.5f);
			}


			Rect ButtonData = new Rect( 650*sw, 670*sh, 200*sw, 90*sh );			


			if (GUI.Button(ButtonData,"データロード",buttonStyle)){
				p=2;


				int day1 =PlayerPrefs.GetInt("stg1-5",1);//日付
				int hp1=PlayerPrefs.GetInt("stg1-7",0);//hp
				sld1=PlayerPrefs.GetString("stgi1-3","");//中の凛lv
				// An empty save string leaves ld1 as ten nulls, so the level shows as blank;
				// otherwise the second comma-separated field is shown.
				if(sld1!=""){ld1 = sld1.Split (',');}
				d1=day1+"日目\n"+"凛のLV:"+ld1[1]+"\nHP:"+hp1;//ボタンの表示

				int day2 =PlayerPrefs.GetInt("stg2-5",1);//日付
				int hp2=PlayerPrefs.GetInt("stg2-7",0);//hp
				sld2=PlayerPrefs.GetString("stgi2-3","");//中の凛lv
				if(sld2!=""){ld2 = sld2.Split (',');}
				d2=day2+"日目\n"+"凛のLV:"+ld2[1]+"\nHP:"+hp2;//ボタンの表示

				int day3 =PlayerPrefs.GetInt("stg3-5",1);//日付
				int hp3=PlayerPrefs.GetInt("stg3-7",0);//hp
				sld3=PlayerPrefs.GetString("stgi3-3","");//中の凛lv
				if(sld3!=""){ld3 = sld3.Split (',');}
				d3=day3+"日目\n"+"凛のLV:"+ld3[1]+"\nHP:"+hp3;//ボタンの表示
			}

		}
		if(p==2){
			Rect ButtonD1 = new Rect( 100*sw, 60*sh, 400*sw, 170*sh );
			// The click result is ignored, since this button only shows the slot text built by the
			// data-load click.
			GUI.Button(ButtonD1,"データ1\n"+d1,buttonStyle2);	
			Rect ButtonDC1 = new Rect( 500*sw, 60*sh, 160*sw, 170*sh );
			if (GUI.Button(ButtonDC1,"これを\nロード",buttonStyle)){												
				r=1;
				PlayerPrefs.SetInt("tg1loadno",r);
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("main", 1.5f);
				// Setting p to 0 rather than 1 brings the main menu back during the fade.
				p=0;
			}
			Rect ButtonD2 = new Rect( 100*sw, 230*sh, 400*sw, 170*sh );
			GUI.Button(ButtonD2,"データ2\n"+d2,buttonStyle2);	
			Rect ButtonDC2 = new Rect( 500*sw, 230*sh, 160*sw, 170*sh );
			if (GUI.Button(ButtonDC2,"これを\nロード",buttonStyle)){												
				r=2;
				PlayerPrefs.SetInt("tg1loadno",r);
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("main", 1.5f);
				p=0;
			}
			Rect ButtonD3 = new Rect( 100*sw, 400*sh, 400*sw, 170*sh );
			GUI.Button(ButtonD3,"データ3\n"+d3,buttonStyle2);	
			Rect ButtonDC3 = new Rect( 500*sw, 400*sh, 160*sw, 170*sh );
			if (GUI.Button(ButtonDC3,"これを\nロード",buttonStyle)){												
				r=3;
				PlayerPrefs.SetInt("tg1loadno",r);
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("main", 1.5f);
				p=0;
			}
			Rect ButtonBack = new Rect( 810*sw, 620*sh, 140*sw, 120*sh );

			if (GUI.Button(ButtonBack,"戻る",buttonStyle)){				
				p=0;
			}
		}





	}
}
