/*
 * Runs the main menu as an overlay on a scene whose gameplay objects start disabled, drawing an
 * immediate-mode GUI scaled from a 2048x1536 layout to the screen. Awake reads the "Restart" and
 * "sound" preference keys to decide whether the menu shows or gameplay starts at once, and whether
 * the music plays. Pressing play hides the menu and enables the camera, controller, parking spot
 * and helicopter. The sound toggle keeps the sound field, the AudioSource and the stored key in
 * step.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public Texture2D BGtexture;
	public float originalWid= 2048 ;
	public float originalHeig = 1536;	

	
	public GameObject Gameplaycameera;
	public GameObject Gamecontroller;
	public GameObject parkingspot;
	public GameObject Heli;

	public GUIStyle plybtnstyle;	
	public GUIStyle MoreGamebtnstyle;
	public GUIStyle SoundBtnstyle;
	public GUIStyle SoundBtnstyle2;
	public bool sound;
	private Vector3 scale;
	
	
	public AudioClip Buttonclicksound;
	public bool PaidVersion;//SHOW MORE GAMES BUTTON
	
	// Use this for initialization

	void Awake()
	{
		
		Application.targetFrameRate=60;
		
		// With no "Restart" key, the key is created as 0 and the menu shows; a stored 1 skips the
		// menu once and is reset to 0, so only the next load bypasses it.
		if(PlayerPrefs.HasKey("Restart"))
		{
		if(PlayerPrefs.GetInt("Restart") ==0)
		{	
			Gameplaycameera.SetActive(false);
			Gamecontroller.SetActive(false);
			parkingspot.SetActive(false);
			Heli.SetActive(false);
		}
		else
		{
			this.gameObject.SetActive(false);
				PlayerPrefs.SetInt("Restart",0);
		}
		}
		else
		{
			PlayerPrefs.SetInt("Restart",0);

			Gameplaycameera.SetActive(false);
			Gamecontroller.SetActive(false);
			parkingspot.SetActive(false);
			Heli.SetActive(false);
		}
		
		
		// Play Sound if sound is On
		if(PlayerPrefs.HasKey("sound"))
		{
			if (PlayerPrefs.GetInt ("sound") == 1) {			
				GetComponent<AudioSource>().Play();
				sound = true;
			}else{
				sound=false;
				GetComponent<AudioSource>().Pause();
			}
		}
		else
		{
			// On first run sound defaults to on and is saved.
			PlayerPrefs.SetInt ("sound",1);
			sound = true;
			GetComponent<AudioSource>().Play();
		}
	}


	void Start () {

		AdsControl.Instance.ga.LogScreen("Main Menu");
	}
	
	void OnGUI ()
	{
		// Example: a 1024x768 screen gives a scale of 0.5 on both axes, so every rect below is
		// given in 2048x1536 units.
		scale.x = Screen.width / originalWid; // calculate hor scale
		scale.y = Screen.height / originalHeig; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
				
		// Background BackGround
		GUI.DrawTexture(new Rect(0,0, originalWid, originalHeig), this.BGtexture);			
		
			
		
		//Start Button
		if(GUI.Button(new Rect((originalWid-952) , (originalHeig-602) , 810 , 270) ,"" , plybtnstyle))
		{			
			if(sound==true){
				AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);
			}

			// Deactivating this object stops OnGUI, so the menu is no longer drawn from the next
			// frame.
			this.gameObject.SetActive(false);
			Heli.SetActive(true);
			Gameplaycameera.SetActive(true);
			Gamecontroller.SetActive(true);
			parkingspot.SetActive(true);
		}
		
		// Show More Games
		if(PaidVersion==false)
		{		
		if(GUI.Button(new Rect((originalWid-952)  ,(originalHeig-353)  , 810 , 270) ,"" , MoreGamebtnstyle))
		{
			showAds();	
			if(sound==true){
				AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);
			}
		}
		}
		
		
		if(sound==true)
		{
			if(GUI.Button(new Rect(128 , (originalHeig-326) , 216 , 216) , "" , SoundBtnstyle ))
			{
				// The sound field is already true here, so the click always plays before muting.
				if(sound==true){
					AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);
				}
				
				sound = false;
				PlayerPrefs.SetInt ("sound",0);
				GetComponent<AudioSource>().Pause();
			}
		}
		else
		{
			if(GUI.Button(new Rect(128 , (originalHeig-326) , 216, 216) , "" , SoundBtnstyle2))
			{
				sound =true;
				GetComponent<AudioSource>().Play();
				if(sound==true){
					AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);
				}
				PlayerPrefs.SetInt ("sound",1);
			}
		}	
		
		// Restoring the matrix keeps this scaling from carrying over to GUI drawn after this call.
		GUI.matrix = svMat; // restore matrix
	}

	void showAds()
	{
		
		AdsControl.Instance.showAds();
	}

}
