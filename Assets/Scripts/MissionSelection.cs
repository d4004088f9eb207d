/*
 * Shows the mission browser: previous and next buttons step Main_Menu.missionAlter, the browse
 * position, and AlertMission turns that position into a mission number and reloads the matching M
 * scene, so Start rereads the position for the description text. Browse positions 1 to 8 give
 * missions 1, 5, 2, 6, 3, 7, 4, 8. LockedAndUnlockedMissions draws the play button, locked unless
 * a PlayerPrefs key for the mission shown just before is nonzero; playing stores SelectMission and
 * loads the L scene. Layout uses the same 1024x768 scaling as the main menu.
 */
using UnityEngine;
using System.Collections;

public class MissionSelection : MonoBehaviour {
	
	private float originalWidth = 1024.0f;
   	private float originalHeight = 768.0f;
   	private Vector3 scale;
   	private Sound sound;
    public Texture selectTexture;
    public GUIStyle textstyle;
    public GUIStyle lockedTexture;
    public Texture bgLockedLabel;
    public GUIStyle lockedLabel;
    public GUIStyle backButton;
    public GUIStyle next;
    public GUIStyle previous;
    public GUIStyle playLevel;
    public AudioClip buttonSound;
    /// <summary>
    /// True while the Clear Previous Mission overlay is shown; set and cleared by Wait.
    /// </summary>
    public bool isLableShown = false;

     	
    public void Awake() {
         // Destroys the object tagged Sound as this screen loads.
         Destroy(GameObject.FindGameObjectWithTag("Sound"));
	}
	
   public void Start () {
   		
   		// Copied once per scene load; since each browse step reloads a scene, this stays in step
   		// with missionAlter for the description label.
   		missionLable = Main_Menu.missionAlter;
	}
	
	/// <summary>
	/// Browse position captured in Start; it drives only the description text.
	/// </summary>
	private int missionLable;
	
	public void Update () {

	}
	
	
	public void OnGUI() {
	
		scale.x = Screen.width/originalWidth;
    	scale.y = Screen.height/originalHeight;
    	scale.z = 1;
    	
    
    	Matrix4x4 svMat = GUI.matrix; // save current matrix
    	
    	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
    	
    	GUI.DrawTexture (new Rect((originalWidth-506)/2, 110, 526, 75), selectTexture);
    	
    	
    	// Back plays the click only when FX is 0 (on) and returns to the mainmenu scene.
    	if (GUI.Button (new Rect (10, 620, 124, 95), "", backButton)) {
      		
      		if(PlayerPrefs.GetInt("FX") == 0)
			audio.PlayOneShot(buttonSound);
      		
      		Application.LoadLevel("mainmenu");
   		 }
   		 
   		 // Previous is hidden at position 1. The indicator is started before the scene load that
   		 // AlertMission triggers.
   		 if(Main_Menu.missionAlter > 1)
   		 	if(GUI.Button(new Rect(50, 320, 84, 104), "", previous))
   			if(Main_Menu.missionAlter > 0){
   			
   				if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);
				
				Loader();
   				
      			Main_Menu.missionAlter--;
      			
      			
      			AlertMission();
   			}
    	
    	// Next is hidden once the position reaches TOTALMISSIONS, set to 8 by Main_Menu.Start;
    	// while that is still 0 the button is not drawn.
    	if(Main_Menu.missionAlter < Main_Menu.TOTALMISSIONS)
    		if(GUI.Button(new Rect(originalWidth-150, 310, 84, 104), "", next))
    		if(Main_Menu.missionAlter > 0)
    		if(Main_Menu.missionAlter < Main_Menu.TOTALMISSIONS)
    		{
    			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);
    			
    			Loader();
				
    			Main_Menu.missionAlter++;
    			
    	
    			
    			AlertMission();
    		}
    	
    		// Written on every OnGUI call, so the Mission key follows the browse position.
    		PlayerPrefs.SetInt("Mission", Main_Menu.missionAlter);
    		
    		// Text is chosen by browse position, not mission number; positions outside 1 to 8 show
    		// no text.
    		if(missionLable == 1)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "Dangerous jungle, Enemy has occupied your \nforest valley base and guarding it closely.", textstyle);
    		else if(missionLable == 2)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "It's water now, Enemy attacking in boats.\nCan you defend it alone?", textstyle);
    		else if(missionLable == 3)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "Mountainous area base of enemy, beware enemy has\n dangerous guns and you are lone shooter.", textstyle);
    		else if(missionLable == 4)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "Water war continues. Enemy boats are spotted in lake,\nhitting them is more difficult.", textstyle);
    		else if(missionLable == 5)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "Jungle enemy camp, danger is more, storm is coming,\nrain already started.", textstyle);
    		else if(missionLable == 6)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "Clouds are every where, Enemy has encircled you in \nlake shoot them all to get out of this hell.", textstyle);
    		else if(missionLable == 7)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "Enemy has occupied you in desert fortress,\nshoot the guards to free it.", textstyle);
    		else if(missionLable == 8)
    			GUI.Label(new Rect(70, originalHeight/2+105, 800, 100), "Enemy has encircled you in lake in heavy storm,\nshoot them all to get out of this hell.", textstyle);
    			
    			
			LockedAndUnlockedMissions();
    		
    		
    		// Drawn after the play button so the overlay sits on top while Wait keeps the flag
    		// set.
    		if(isLableShown){
    			
    			GUI.DrawTexture(new Rect((originalWidth-550)/2, (originalHeight-150)/2, 550, 150), bgLockedLabel);
    			
    			GUI.Label(new Rect((originalWidth-550)/2, (originalHeight-150)/2, 550, 150), "Clear Previous Mission!", lockedLabel);
    		
    		}
   
   		 
    GUI.matrix = svMat;
		
	}
	
	/// <summary>
	/// Draws the play button for Main_Menu.missionNumber. Mission 1 has no check; every other
	/// mission reads Level_k_ plus TOTAL_LEVELS for the mission shown just before it in browse
	/// order, e.g. mission 2, third in order after mission 5, reads Level_5_5 when TOTAL_LEVELS is
	/// 5. A value of 0 draws the locked button, whose press shows the overlay; anything else draws
	/// the play button.
	/// </summary>
	public void LockedAndUnlockedMissions(){
		
    		int missionChoice = Main_Menu.missionNumber;
    		
    		
    		if(missionChoice == 1){
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    			
    				// Only mission 1 sets GameOverAd here.
    				PlayerPrefs.SetInt("GameOverAd", 1);
    				
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);
       	
     				LevelLoadOfSelectedMission();
    			}
    		
    		}
    		else if(missionChoice == 2){
    			if(PlayerPrefs.GetInt("Level_5_" + Main_Menu.TOTAL_LEVELS) == 0){
    				// Each press starts its own Wait, so an earlier one can hide the overlay
    				// before a later press's two seconds are up.
    				if(GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", lockedTexture))
    				StartCoroutine(Wait());
    			}
    			else{
    			
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    			
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);

     				LevelLoadOfSelectedMission();
    			}
    			}
    		}
    		else if(missionChoice == 3){
    			if(PlayerPrefs.GetInt("Level_6_" + Main_Menu.TOTAL_LEVELS) == 0){
    				if(GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", lockedTexture))
    				StartCoroutine(Wait());
    			}
    			else{
    			
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    				
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);
    			
     				LevelLoadOfSelectedMission();
    			}
    			}
    		
    		}
    		else if(missionChoice == 4){
    			if(PlayerPrefs.GetInt("Level_7_" + Main_Menu.TOTAL_LEVELS) == 0){
    				if(GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", lockedTexture))
    				StartCoroutine(Wait());
    			}
    			else{
    			
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    				
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);
    			
     				LevelLoadOfSelectedMission();
    			}
    			}
    		
    		}
    		else if(missionChoice == 5){
    			if(PlayerPrefs.GetInt("Level_1_" + Main_Menu.TOTAL_LEVELS) == 0){
    				if(GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", lockedTexture))
    				StartCoroutine(Wait());
    			}
    			else{
    			
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    				
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);
    			
     				LevelLoadOfSelectedMission();
    			}
    			}
    		}
    		else if(missionChoice == 6){
    			if(PlayerPrefs.GetInt("Level_2_" + Main_Menu.TOTAL_LEVELS) == 0){
    				if(GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", lockedTexture))
    				StartCoroutine(Wait());
    			}
    			else{
    			
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    				
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);
    			
     				LevelLoadOfSelectedMission();
    			}
    			}
    		}
    		else if(missionChoice == 7){
    			if(PlayerPrefs.GetInt("Level_3_" + Main_Menu.TOTAL_LEVELS) == 0){
    				if(GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", lockedTexture))
    				StartCoroutine(Wait());
    			}
    			else{
    			
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    				
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);
    			
     				LevelLoadOfSelectedMission();
    			}
    			}
    		}
    		else if(missionChoice == 8)
    			if(PlayerPrefs.GetInt("Level_4_" + Main_Menu.TOTAL_LEVELS) == 0){
    				if(GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", lockedTexture))
    				StartCoroutine(Wait());
    			}
    			else{
    			
    			if (GUI.Button (new Rect (originalWidth-210, 590, 135, 140), "", playLevel)) {
    				
    				if(PlayerPrefs.GetInt("FX") == 0)
					audio.PlayOneShot(buttonSound);
    			
     				LevelLoadOfSelectedMission();
    			}
    			}
    	
		
	}
	
	/// <summary>
	/// Saves the mission number as SelectMission, which SkyBoxChange reads in the next scene, then
	/// loads scene L plus that number, e.g. L5 for mission 5.
	/// </summary>
	public void LevelLoadOfSelectedMission(){
	
		PlayerPrefs.SetInt("SelectMission", Main_Menu.missionNumber);
    	
    	Loader();
		
     	Application.LoadLevel("L"+ Main_Menu.missionNumber);
	
	}
	
	/// <summary>
	/// Shows the large platform activity indicator while a scene loads.
	/// </summary>
	public void Loader(){
	
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
	
	}
	
	/// <summary>
	/// Each branch sets missionNumber before the load, so the reloaded scene's play button and the
	/// later L scene use the new mission; a position outside 1 to 8 leaves both unchanged and loads
	/// nothing.
	/// </summary>
	public void AlertMission(){
	
		if(Main_Menu.missionAlter == 1){
   				 				
      				Main_Menu.missionNumber = 1;
					Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }
			else if(Main_Menu.missionAlter == 2){
   				 				
      				Main_Menu.missionNumber = 5;
			  	  	Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }
			else if(Main_Menu.missionAlter == 3){
   				 				
      				Main_Menu.missionNumber = 2;
			 	 	Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }
			else if(Main_Menu.missionAlter == 4){
   				 				
      				Main_Menu.missionNumber = 6;
			 	 	Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }
			else if(Main_Menu.missionAlter == 5){
   				 				
      				Main_Menu.missionNumber = 3;
					Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }
			else if(Main_Menu.missionAlter == 6){
   				 				
      				Main_Menu.missionNumber = 7;
					Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }			  			  			  			  
			else if(Main_Menu.missionAlter == 7){
   				 				
      				Main_Menu.missionNumber = 4;
					Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }			  
			else if(Main_Menu.missionAlter == 8){
   				 				
      				Main_Menu.missionNumber = 8;
					Application.LoadLevel("M"+ Main_Menu.missionNumber);
			  	
			  }
	
	}
	
	/// <summary>
	/// Keeps isLableShown true for two seconds of scaled time, so the overlay disappears by itself.
	/// </summary>
	public IEnumerator Wait () {
   		isLableShown = true;
   		
   		yield return new WaitForSeconds (2f);
   		
   		isLableShown = false;
   	
}
	
	
}
