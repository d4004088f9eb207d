/*
 * Draws a level-selection screen with Unity's immediate-mode GUI, laid out in 1024x768 units and
 * scaled to the current screen. Each OnGUI pass builds PlayerPrefs keys from
 * Main_Menu.missionNumber and the level index to decide whether each of levels 2 to 8 shows a
 * playable or a locked button, while level 1 is drawn without any check. A playable click stores
 * the level under "SelectLevel", may play a click sound, starts the activity indicator and loads
 * "Game". A locked click starts a coroutine that raises a label flag for half a second, and OnGUI
 * draws a "Clear Previous Levels!" message while that flag is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelSelection : MonoBehaviour
{
	private float originalWidth;  // you should set this to the width of your non-scaled GUI
	private float originalHeight; // you should set this to the height of your non-scaled GUI
	/// <summary>
	/// Per-axis scale factors, recomputed at the start of every OnGUI call from the live screen
	/// size.
	/// </summary>
	private Vector3 scale;
	private Sound sound;
	
	
	public Texture bgTexture;
	public Texture selectTexture;
	public GUIStyle backButton;
	public GUIStyle unlockLevel1;
	public GUIStyle unlockLevel2;
	public GUIStyle unlockLevel3;
	public GUIStyle unlockLevel4;
	public GUIStyle unlockLevel5;
	public GUIStyle unlockLevel6;
	public GUIStyle unlockLevel7;
	public GUIStyle unlockLevel8;
	public GUIStyle lockLevel;
	public AudioClip buttonSound;
	public GUIStyle textstyle;
	/// <summary>
	/// Each flag is true only while its matching WaitN coroutine is running, which gates the
	/// warning label in OnGUI.
	/// </summary>
	public bool isLableShown2;
	public bool isLableShown3;
	public bool isLableShown4;
	public bool isLableShown5;
	public bool isLableShown6;
	public bool isLableShown7;
	public bool isLableShown8;
	
/// <summary>
/// Every Rect in OnGUI is written in these reference units, not in screen pixels.
/// </summary>
public LevelSelection ()
{
	
		originalWidth = 1024f;  // you should set this to the width of your non-scaled GUI
		originalHeight = 768f; // you should set this to the height of your non-scaled GUI 
}
	public virtual void  Start ()
	{
	// Clears the stored selection, so it reads 0 until a level button is clicked on this screen.
	PlayerPrefs.SetInt("SelectLevel",0);
	}
 public virtual void  OnGUI ()
  {
    // On a 2048x1536 screen this gives a scale of (2, 2), so a button at x 400 is drawn at pixel
    // 800.
    scale.x = Screen.width/originalWidth; // calculate hor scale
    scale.y = Screen.height/originalHeight; // calculate vert scale
    scale.z = 1;
    Matrix4x4 svMat = GUI.matrix; // save current matrix
    // Scales all later GUI calls with no offset or rotation; the saved matrix is put back at the
    // end of OnGUI.
    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

     GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), bgTexture);
               
		if(GUI.Button(new Rect(400,290,90,98),"",unlockLevel1)){		
			PlayerPrefs.SetInt("SelectLevel",1);
			// PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays unless "FX" has
			// been set to a non-zero value.
			if(PlayerPrefs.GetInt("FX") == 0)
			audio.PlayOneShot(buttonSound);
			
			// The indicator is started before the scene load so it shows while "Game" loads.
			Loader();
			Application.LoadLevel("Game");
			
		}
		// For missionNumber 3 this reads "Level_3_2"; a value of 1 draws the playable button for
		// level 2.
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_2") == 1)
		{
		if(GUI.Button(new Rect(530,290,90,98),"",unlockLevel2)){		
			PlayerPrefs.SetInt("SelectLevel",2);
			if(PlayerPrefs.GetInt("FX") == 0)
			audio.PlayOneShot(buttonSound);

			Loader();
			Application.LoadLevel("Game");
			
		}
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_3") == 1)
		{
		if(GUI.Button(new Rect(660,290,90,98),"",unlockLevel3)){		
			PlayerPrefs.SetInt("SelectLevel",3);
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);

			Loader();
			Application.LoadLevel("Game");
			
		}
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_4") == 1)
		{
		if(GUI.Button(new Rect(790,290,90,98),"",unlockLevel4)){		
			PlayerPrefs.SetInt("SelectLevel",4);
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);

			Loader();
			Application.LoadLevel("Game");
			
		}
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_5") == 1)
		{
		if(GUI.Button(new Rect(400,455,90,98),"",unlockLevel5)){		
			PlayerPrefs.SetInt("SelectLevel",5);
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);

			Loader();
			Application.LoadLevel("Game");
			
		}
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_6") == 1)
		{
		if(GUI.Button(new Rect(530,455,90,98),"",unlockLevel6)){		
			PlayerPrefs.SetInt("SelectLevel",6);
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);

			Loader();
			Application.LoadLevel("Game");
			
		}	
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_7") == 1)
		{
		if(GUI.Button(new Rect(660,455,90,98),"",unlockLevel7)){		
			PlayerPrefs.SetInt("SelectLevel",7);
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);

			Loader();
			Application.LoadLevel("Game");
			
		}	
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_8") == 1)
		{
		if(GUI.Button(new Rect(790,455,90,98),"",unlockLevel8)){		
			PlayerPrefs.SetInt("SelectLevel",8);
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);

			Loader();
			Application.LoadLevel("Game");
			
		}	
		}
		// LockSection
		
		
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_2") == 0)
		{
		// Uses the same Rect as the playable button, which is shown only when the key reads 1. A
		// stored value other than 0 or 1 draws neither button.
		if(GUI.Button(new Rect(530,290,90,98),"",lockLevel))
		StartCoroutine(Wait2());
		}
		
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_3") == 0)
		{
		if(GUI.Button(new Rect(660,290,90,98),"",lockLevel))
		StartCoroutine(Wait3());
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_4") == 0)
		{
		if(GUI.Button(new Rect(790,290,90,98),"",lockLevel))
		StartCoroutine(Wait4());
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_5") == 0)
		{
		if(GUI.Button(new Rect(400,455,90,98),"",lockLevel))
		StartCoroutine(Wait5());
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_6") == 0)
		{
		if(GUI.Button(new Rect(530,455,90,98),"",lockLevel))
		StartCoroutine(Wait6());
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_7") == 0)
		{
		if(GUI.Button(new Rect(660,455,90,98),"",lockLevel))
		StartCoroutine(Wait7());
		}
		if(PlayerPrefs.GetInt("Level_"+Main_Menu.missionNumber+"_8") == 0)
		{
		if(GUI.Button(new Rect(790,455,90,98),"",lockLevel))
		StartCoroutine(Wait8());
		}

		
		
		
//textstyle
		if(isLableShown2){
		// Label positions are separate 1024x768 coordinates and do not follow the button grid.
		GUI.Label(new Rect(210,380,90,98),"Clear Previous Levels!",textstyle);
		}
		if(isLableShown3){
		GUI.Label(new Rect(275,570,90,98),"Clear Previous Levels!",textstyle);
		}
		if(isLableShown4){
		GUI.Label(new Rect(340,160,90,98),"Clear Previous Levels!",textstyle);
		}
		if(isLableShown5){
		GUI.Label(new Rect(510,470,90,98),"Clear Previous Levels!",textstyle);
		}
		if(isLableShown6){
		GUI.Label(new Rect(590,160,90,98),"Clear Previous Levels!",textstyle);
		}
		if(isLableShown7){
		GUI.Label(new Rect(600,555,90,98),"Clear Previous Levels!",textstyle);
		}
		if(isLableShown8){
		GUI.Label(new Rect(600,170,90,98),"Clear Previous Levels!",textstyle);
		}
		
		// Only returns to a mission scene. Nothing changes "SelectLevel" here, so it stays at the
		// 0 set in Start.
		if(GUI.Button(new Rect(60,580,124,95),"",backButton)){
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(buttonSound);

			LevelBackGroundView();
		}
			
		// Without this restore, the scaled matrix would stay in effect for any GUI code that runs
		// after this in the same frame.
		GUI.matrix = svMat; // restore matrix
	}
   public virtual void  LevelBackGroundView ()
	{
		
		// Values 1 to 8 load scene "M" plus the number. Any other value does nothing: no indicator
		// and no scene change.
		switch(Main_Menu.missionNumber){
		case 1:
			Loader();
			Application.LoadLevel("M1");
		break;
		case 2:
			Loader();
			Application.LoadLevel("M2");
			break;
		case 3:
			Loader();
			Application.LoadLevel("M3");
			break;
		case 4:
			Loader();
			Application.LoadLevel("M4");
			break;
		case 5:
			Loader();
			Application.LoadLevel("M5");
			break;
		case 6:
			Loader();
			Application.LoadLevel("M6");
			break;
		case 7:
			Loader();
			Application.LoadLevel("M7");
			break;
		case 8:
			Loader();
			Application.LoadLevel("M8");
			break;
		}
	}
	
	public virtual void  Loader ()
	{
		// Sets the Android indicator style, then shows it. It is not stopped anywhere in this
		// class.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
	/// <summary>
	/// A second click within 0.5 s starts another coroutine. The first one still clears the flag on
	/// its own schedule, so the label can vanish early.
	/// </summary>
	public virtual IEnumerator  Wait2 ()
	{
		isLableShown2 = true;
		yield return new WaitForSeconds(0.5f);
		isLableShown2 = false;
	}	
	public virtual IEnumerator  Wait3 ()
	{
		isLableShown3 = true;
		yield return new WaitForSeconds(0.5f);
		isLableShown3 = false;
	}
	public virtual IEnumerator  Wait4 ()
	{
		isLableShown4 = true;
		yield return new WaitForSeconds(0.5f);
		isLableShown4 = false;
	}	
	public virtual IEnumerator  Wait5 ()
	{
		isLableShown5 = true;
		yield return new WaitForSeconds(0.5f);
		isLableShown5 = false;
	}
	public virtual IEnumerator  Wait6 ()
	{
		isLableShown6 = true;
		yield return new WaitForSeconds(0.5f);
		isLableShown6 = false;
	}	
	public virtual IEnumerator  Wait7 ()
	{
		isLableShown7 = true;
		yield return new WaitForSeconds(0.5f);
		isLableShown7 = false;
	}
	public virtual IEnumerator  Wait8 ()
	{
		isLableShown8 = true;
		yield return new WaitForSeconds(0.5f);
		isLableShown8 = false;
	}
}
