using UnityEngine;

public class LoggingAnalytics : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdsControl.Instance.ga.LogScreen("Game Play" + Application.loadedLevel );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate () {
		// The flag is cleared before logging, so each game over is logged once.
		if(PlayerPrefs.GetInt("gameOver",0) == 1)
		{
			PlayerPrefs.SetInt("gameOver",0);
			AdsControl.Instance.ga.LogScreen("Game Over");
		}
	}

}
