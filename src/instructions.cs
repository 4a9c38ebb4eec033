using UnityEngine;
public class instructions : MonoBehaviour {
    private float fadetimer;
    public Texture instructionsTexture;


    // Use this for initialization
    void Start () {
        // Seconds the picture stays on screen.
        fadetimer = 3f;
    }
	
	// Update is called once per frame
	void Update () {
        if (fadetimer > 0f)
        {
            // Uses scaled time, so a timeScale of zero keeps the picture showing.
            fadetimer -= Time.deltaTime;
        }
    }

    void OnGUI()
    {
        if (fadetimer > 0f)
        {
            GUI.Box(new Rect(0,0, Screen.width, Screen.height), instructionsTexture);
        }
    }
}
