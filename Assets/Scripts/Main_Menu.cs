/*
 * Draws the main menu with OnGUI on a fixed 1024x768 layout scaled to the real screen, slides its
 * buttons up one after another, and keeps the music and sound-effect switches in PlayerPrefs.
 * Start resets the static mission counters that MissionSelection reads and changes, and writes the
 * SelectMission and SelectLevel keys. Update advances the slide offsets that OnGUI subtracts from
 * each button's y position. For both the Music and FX keys, 0 means on and 1 means off.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {
    /// <summary>
    /// Design resolution; every Rect in OnGUI is given in these units and scaled to the screen.
    /// </summary>
    private float originalWidth = 1024.0f;
    private float originalHeight = 768.0f;
    private Vector3 scale;
    private Sound sound;
    [System.NonSerialized]
    public static int missionNumber;
    public bool show_AD = true;
    [System.NonSerialized]
    public static int missionAlter = 1;
    
    [System.NonSerialized]
    public static int TOTALMISSIONS;
    
    [System.NonSerialized]
    public static int TOTAL_LEVELS;
    
    public GUIStyle playStyle;
    public GUIStyle musicOnStyle;
    public GUIStyle musicOffStyle;
    public GUIStyle soundOnStyle;
    public GUIStyle soundOffStyle;
    public GUIStyle rateStyle;
    public GUIStyle moreStyle;
    public Texture2D logo;
    
    public int setPref;
    
    /// <summary>
    /// Slide offsets in layout units, each rising from 0 to 350 and subtracted from its button's
    /// starting y.
    /// </summary>
    private int playAnim;
    private int soundAnim;
    private int musicAnim;
    private int rateAnim;
    private int moreAnim;
    
    public AudioClip heliCoper;
    
    public void Awake(){
    
    	// A Music value of 0 means music is on, so the helicopter clip plays once when the menu
    	// loads.
    	if(PlayerPrefs.GetInt("Music") == 0)
    	audio.PlayOneShot(heliCoper);
    	
    }
    
    public void Start () {
    
    	missionAlter = 1;
    	missionNumber = 1;
    	PlayerPrefs.SetInt("SelectMission", missionNumber);
       	TOTALMISSIONS = 8;
       	TOTAL_LEVELS = 5;
       	sound = FindObjectOfType(typeof(Sound)) as Sound;
       	
       	PlayerPrefs.SetInt("SelectLevel", 0);
    	
    }
    
    public void Update () {

    	
    	ButtonsAnimation();
    	
    	if(Input.GetKeyDown(KeyCode.Escape)) {
        	
        	Application.Quit();
    	
    	}
  
    }
    
    public void OnGUI(){
    
    	// On a 2048x1536 screen the scale is 2 on both axes, so the logo Rect at (40,105) lands at
    	// (80,210) in pixels.
    	scale.x = Screen.width/originalWidth;
    	scale.y = Screen.height/originalHeight;
    	scale.z = 1;
        
   		Matrix4x4 svMat = GUI.matrix; // save current matrix
   		
    	// substitute matrix - only scale is altered from standard
    	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
    	
  		GUI.DrawTexture(new Rect(40, 105, 480, 320), logo);
    	
    	
    	// The play button starts at y 1010, below the 768-high layout, and rests at 660 once
    	// playAnim reaches 350.
    	if (GUI.Button (new Rect (45, 1010-playAnim, 200, 100), "", playStyle)) {
      		
      		if(show_AD)
			{
				show_AD = false;
				Debug.Log("Play Button Ad");
			}
      			
      		sound.SendMessage("Play_FxSound");
      		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	        Handheld.StartActivityIndicator();
     		Application.LoadLevel("M1");
   		 }
    	
    	// Music is 1 (off), so the button shows the off style; pressing it turns music on and
    	// restarts the background through Sound.
    	if(PlayerPrefs.GetInt("Music") == 1)
    	if (GUI.Button(new Rect(310, 980-musicAnim, 120,140), "", musicOffStyle))
    	{
    		PlayerPrefs.SetInt("Music", 0);
    		sound.SendMessage("Set_BackGround");
    	    sound.SendMessage("Play_FxSound");
    	}
    	
    	if(PlayerPrefs.GetInt("Music") == 0)
    	if (GUI.Button(new Rect(310, 980-musicAnim, 120,140), "", musicOnStyle))
    	{
    		audio.Stop();
    		PlayerPrefs.SetInt("Music", 1);	
    		sound.SendMessage("Stop_Background");
    		sound.SendMessage("Play_FxSound");
    	}
    	
    	if(PlayerPrefs.GetInt("FX") == 1)
    	if (GUI.Button(new Rect(480, 980-soundAnim, 120,140), "", soundOffStyle))
    	{
    		PlayerPrefs.SetInt("FX", 0);
    		sound.SendMessage("Play_FxSound");
    	
    	}
    	
    	if(PlayerPrefs.GetInt("FX") == 0)
    	if (GUI.Button (new Rect (480, 980-soundAnim, 120, 140), "", soundOnStyle))
      	PlayerPrefs.SetInt("FX", 1);
    	
    	if(GUI.Button(new Rect(650, 980-moreAnim, 120, 140), "", moreStyle))
    	{
    		sound.SendMessage("Play_FxSound");
    		Application.OpenURL ("https://play.google.com/store/apps/developer?id=TelvaLin&hl=en");
    	}
    	
    	if(GUI.Button(new Rect(820, 980-rateAnim, 120, 140), "", rateStyle))
    	{
    		sound.SendMessage("Play_FxSound");
    		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.telvalin.alpha.sniper.shooting");
    	}
    	
    	// restore matrix before returning to ensure future GUI is unaffected
    	// NB: best practice would use try..finally to ensure this happens even
    	// with error or exception
   		GUI.matrix = svMat; // restore matrix
    	
    
    }
    
    /// <summary>
    /// Writes setPref to the keys Level_1_2 through Level_8_8, levels 2 to 8 of eight groups, 56
    /// keys in all.
    /// </summary>
    public void SetPreferences(int setPref){
    
    		for(int x = 1; x <= 8; x++){
    			
    			PlayerPrefs.SetInt("Level_"+ x +"_2", setPref);
    			PlayerPrefs.SetInt("Level_"+ x +"_3", setPref);
    			PlayerPrefs.SetInt("Level_"+ x +"_4", setPref);
    			PlayerPrefs.SetInt("Level_"+ x +"_5", setPref);
    			PlayerPrefs.SetInt("Level_"+ x +"_6", setPref);
    			PlayerPrefs.SetInt("Level_"+ x +"_7", setPref);
    			PlayerPrefs.SetInt("Level_"+ x +"_8", setPref);
    		
    		}
   }
    
    /// <summary>
    /// The play offset grows at 800 units per second, then each later button in turn at 1400. A
    /// button starts moving only once the one before it equals exactly 350, which is why each else
    /// branch snaps an overshoot back to 350; at 60 frames per second the play offset gains about
    /// 13 units a frame.
    /// </summary>
    public void ButtonsAnimation(){
    
    	if(playAnim < 350)
    		playAnim = (int)(playAnim + 800 * Time.deltaTime);
    	else
    		playAnim = 350;
    		
    	if(playAnim == 350)
    	if(musicAnim < 350)
    		musicAnim = (int)(musicAnim + 1400 * Time.deltaTime);
    	else
    		musicAnim = 350;
    		
    	if(musicAnim == 350)
    	if(soundAnim < 350)
    		soundAnim = (int)(soundAnim + 1400 * Time.deltaTime);
    	else
    		soundAnim = 350;
    		
    	if(soundAnim == 350)
    	if(moreAnim < 350)
    		moreAnim = (int)(moreAnim + 1400 * Time.deltaTime);
    	else
    		moreAnim = 350;
    		
    	if(moreAnim == 350)
    	if(rateAnim < 350)
    		rateAnim = (int)(rateAnim + 1400 * Time.deltaTime);
    	else
    		rateAnim = 350;
    		
    }
    
    
}
