using UnityEngine;

public class comap : MonoBehaviour
{
    public int mapno;
    public float porta;
    public float portb;
    public GameObject mainobj;

    // Use this for initialization
    void Start () {
        // GameObject.Find returns null if no active object named "mainc" exists when Start runs.
        mainobj = GameObject.Find("mainc");
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter2D (Collision2D collision)
	{
    }
}
