/*
 * Fades a UI Image's alpha each frame according to the mode in pon, keeping the colour it had at
 * Start. pannelon starts a fade up from 0, panneloff a fade down from 1, and pannelon2 a fade down
 * from 1 in mode 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class anten : MonoBehaviour
{

	float alfa;
	public float speed = 0.01f;
	float red;
	float green;
	float blue;
	public int pon = 0;

	// Use this for initialization
	void Start() {
		red = this.GetComponent<Image>().color.r;
		green = this.GetComponent<Image>().color.g;
		blue = this.GetComponent<Image>().color.b;
	}

	// Update is called once per frame
	void Update() {
		if (pon == 1) {
			// The colour is set before alfa changes, so each frame shows the value computed on the
			// previous frame.
			this.GetComponent<Image>().color = new Color(red, green, blue, alfa);
			alfa = alfa + speed;
		}
		if (pon == 2) {
			this.GetComponent<Image>().color = new Color(red, green, blue, alfa);
			alfa = alfa - speed;
		}
		if (pon == 3) {
			this.GetComponent<Image>().color = new Color(red, green, blue, alfa);
			alfa = alfa - speed;
			if (alfa > 1) {
				pon=0;
				alfa = 0;
			}
		}
	}
	public void pannelon() {
		alfa = 0;
		pon = 1;
	}
	public void panneloff()
	{
		alfa = 1;
		pon = 2;
	}
	public void pannelon2()
	{
		alfa = 1;
		pon = 3;
	}
}
