/*
 * Handles touch and mouse input, the scaled HUD and the end-of-round screens for a first-person
 * shooter scene, using a set of static flags as shared state. Update turns the enemy count and
 * health into level_Complete or game_Over, passes left-half touch drags to FPSController.Aim, and
 * fires GunHanddle.Shoot while a touch is on the fire button. OnGUI draws in a 1024x768 virtual
 * space scaled to the real screen and reads those flags to pick which panel to show. Progress is
 * kept in PlayerPrefs: the tutorial keys Aim, Zoom and Shoot, the SelectMission/SelectLevel pair
 * that Load_NextLevel advances, level unlock keys and MissionClear keys.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity adds an FPSController when this component is added, so the GetComponent call in Awake
/// finds one.
/// </summary>
[RequireComponent (typeof (FPSController))]
public class FPSInputController : MonoBehaviour
{
	/// <summary>
	/// Once true, later presses of a menu button skip writing the "Pause" key; being public, its
	/// starting value comes from the Inspector.
	/// </summary>
	public bool show_backAd;
	/// <summary>
	/// Counts Moved touch phases summed over all fingers and frames; it is reset to 0 only when the
	/// zoom button completes the Aim step.
	/// </summary>
	int movingTime = 0;
	//Make current weapon available for the HUD
	private GunHanddle gunHanddle; 
	
	private FPSController FPSmotor;
	
	/// <summary>
	/// Built in Start from the screen size at that moment; touchMove covers the left half of the
	/// screen.
	/// </summary>
	private TouchScreenVal touchMove;
	private TouchScreenVal touchAim;
	private TouchScreenVal touchShoot;
	private TouchScreenVal touchZoom;

	public Texture2D[] btn_Textures;
	
	public GUITexture btn_GUITexture;
	public string btn_Name;
	/// <summary>
	/// Set to 200 in Start and used directly as the health bar's width in virtual units, so 200
	/// draws a bar 200 wide; game over begins only when it drops strictly below zero.
	/// </summary>
	public static float health = 0;
	public Texture2D health_Bar;
	public Texture2D bgHealth;
	public static int score;
	public static float position;
	 

	public static bool pause;
	/// <summary>
	/// game_Over, level_Complete and game_pause choose which panel OnGUI draws, and while any of
	/// them is set the fire button is ignored.
	/// </summary>
	public static bool game_Over;
	public static bool level_Complete;
	public static bool game_pause;
	bool start;
	Vector3 scale;
	/// <summary>
	/// Gates all touch input and every GUI branch; Start sets it true.
	/// </summary>
	public static bool startGame = false;
	public Font font;
	/// <summary>
	/// Set as soon as completion is detected, so the pause button disappears during the half second
	/// before level_Complete becomes true.
	/// </summary>
	bool donot_Show;
	/// <summary>
	/// Shared by the game-over and level-complete paths, so "GameOverAd" is written by at most one
	/// of them through this flag per scene load.
	/// </summary>
	bool show_AD;
	public GUIStyle startButton;
	public GUIStyle zoomButton;
	public GUIStyle menuButton;
	public GUIStyle restartButton;
	public GUIStyle resumeButton;
	public GUIStyle nextButton;
	public GUIStyle pauseButton;
	public Texture bgStart;
	public Texture bgGameOver;
	public Texture bgMissionComplete;
	public Texture bgPause;
	public GameObject enemyScript;
	/// <summary>
	/// Raised the first time a touch begins on the fire button during play.
	/// </summary>
	public static bool enemiesStartAttack;
	
	public GUIStyle enemiesStyle;
	public Texture enemiesBackground;
	
	public AudioClip playerDeathSound;

	public GUIStyle textstyle;
	/// <summary>
	/// Keeps progress from advancing more than once, because OnGUI repeats the mission-complete
	/// branch on every GUI event.
	/// </summary>
	public static bool nextLevelOccur ;

	public GUIStyle handMark;
	public GUIStyle zoomMark;
	public GUIStyle shootMark;
	/// <summary>
	/// Offsets for the three sliding tutorial hints, advanced once per OnGUI call and wrapped back
	/// to zero.
	/// </summary>
	float handMovementHandle;
	float zoomMovementHandle;
	float shootMovementHandle;

	/// <summary>
	/// All Rect values in OnGUI are in this 1024x768 space and are scaled to the real screen.
	/// </summary>
	float originalWidth = 1024;  // define here the original resolution
	float originalHeight = 768; // you can use any resolution you want
	float handMoveX = 2;
	
	// Use this for initialization
void Start()
	{
		// Static fields keep their values across scene loads, so each load starts by resetting
		// them.
		nextLevelOccur = false;
		enemiesStartAttack = false;
		health = 200;
		pause = false;
		game_Over = false;
		level_Complete = false;
		game_pause = false;
		Application.targetFrameRate = 60;
		score = 0;
		start = true;
		position = 3;
		startGame = true;
		show_AD = true;
 donot_Show = false;
		
		
		//Needed for iPhone input
		touchMove = new TouchScreenVal(new Rect(0, 0, Screen.width/2, Screen.height)); //For basic move of the player
		touchAim = new TouchScreenVal(new Rect(Screen.width/2, 0, Screen.width, Screen.height));//For basic move of the player
		// On a 1024x768 screen this region spans x 624 to 824 and y 568 to 768.
		touchZoom = new TouchScreenVal(new Rect(Screen.width - 400, Screen.height-200, 200, 200)); //For ZOOM function only - third of screen's up corner
	}
	
	//Setting up the player weapon and movement

	void Awake ()
	{
		// Awake runs before Start and before the first Update, so both references exist before any
		// input is handled.
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle>();
	}


	void Update()
	{
		
		// The start flag makes this branch run only once; level_Complete is set later by
		// Game_Complete after its delay.
		if(start && EnemyCounter.enemies == 0 )
		{
			StopCoroutine("Kill");
			donot_Show = true;
			StartCoroutine("Game_Complete");
			start = false;
		}
			
		// Checking !game_Over makes the death sound play once rather than every frame.
		if(health < 0 && !game_Over)
		{
			PlayerDeathSound();
			game_Over = true;
		}

		
		//Basic movement
		if(startGame){
		// The drag inside the left-half region becomes the direction handed to FPSController.Aim.
		Vector2 keysTouch = touchMove.OnDragDirection(true);
		FPSmotor.Aim(keysTouch);	
		}

		//Context menu function
		if(startGame && Input.touchCount > 0)
		{
			// Each touch is checked on its own, so several fingers can trigger these actions in
			// the same frame.
			foreach(Touch touch in Input.touches){
				if(touch.phase == TouchPhase.Began )
				{
					if(btn_GUITexture.HitTest(touch.position) && !game_Over && !level_Complete && !game_pause)
					{					
						btn_GUITexture.texture = btn_Textures[1];
						enemiesStartAttack = true;
					}
				}
				
				// From the 25th counted Moved event onward, every further Moved event writes Aim =
				// 1.
				if(touch.phase == TouchPhase.Moved)
				{
					movingTime = movingTime+1;
					if(movingTime >= 25)
					{
						PlayerPrefs.SetInt("Aim",1);
					}
				}
				
				if(touch.phase == TouchPhase.Ended && !game_Over && !level_Complete && !game_pause)
				{
					btn_GUITexture.texture = btn_Textures[0];
				}
				
				// This test does not look at the phase, so a finger held on the button calls Shoot
				// on every frame it stays there.
				if(btn_GUITexture.HitTest(touch.position) && !game_Over && !level_Complete && !game_pause)
				{
					// Shoot is only marked done once the zoom step has already set Zoom to 1.
					if(PlayerPrefs.GetInt("Zoom") == 1)
					{
						PlayerPrefs.SetInt("Shoot",1);
					}
					gunHanddle.Shoot();
				}
			}//end of iteration over each touch
		}
		
	}
		
	/// <summary>
	/// Unity calls this when the mouse button is released over this object's collider; on Android
	/// and iPhone it does nothing.
	/// </summary>
	void OnMouseUp() //Used for PC
	{
		
		if(!IsMobile()) 
		{
			
			gunHanddle.Shoot();
		}
		
	}
	
	/// <summary>
	/// The GUI matrix scales every Rect, so at 2048x1536 the scale is 2 and Rect(30, 600, 120, 140)
	/// lands at 60, 1200 with size 240 by 280.
	/// </summary>
	void OnGUI() //Context menu function
	{
		//For resolution of 1024X 768

		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // calculate vert scale
		scale.z = 1; 
		// substitute matrix - only scale is altered from standard
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		if(startGame){

			if(!game_Over && !level_Complete && !game_pause)
			{
				// Tutorial hints come one at a time through the else-if chain: hand while Aim is
				// 0, then zoom while Zoom is 0, then shoot while Shoot is 0.
				if(PlayerPrefs.GetInt("Aim") == 0)
				{
					if(handMovementHandle <= 400)
					{
						// The hint's x is (320 + offset)/2, so it slides from 161 to 361 in steps
						// of 1, then disappears for one call when the offset passes 400 and
						// resets.
						handMovementHandle = handMovementHandle + handMoveX;
						GUI.Button(new Rect((320 + handMovementHandle)/2, 190, 185, 260),
						           string.Empty, handMark);
						
					}
					else
					{
						handMovementHandle = 0;
					}
					
				}
				else if(PlayerPrefs.GetInt("Zoom") == 0)
				{
					if(zoomMovementHandle < 80)
					{
						zoomMovementHandle = zoomMovementHandle + 0.8f;
						// Slides left from x 200 to x 120 over 100 calls in steps of 0.8, then
						// restarts.
						GUI.Button(new Rect(200 - (zoomMovementHandle), 590, 163, 108), string.Empty, zoomMark);
						Debug.Log("Zoom");
					}
					else
					{						
						zoomMovementHandle = 0;
					}
				}
				else if(PlayerPrefs.GetInt("Shoot") == 0)
				{
					if(shootMovementHandle < 80)
					{
						shootMovementHandle = shootMovementHandle + 0.8f;
						// Slides right from x 624 (1024 - 400) to x 704 the same way.
						GUI.Button(new Rect(originalWidth - 400 + (shootMovementHandle), 590, 163, 108), string.Empty, shootMark);
						Debug.Log("Zoom");
					}
					else
					{						
						shootMovementHandle = 0;
					}
				}
				
					// Reassigned on every GUI call during play, overriding the released image that
					// Update sets when a touch ends.
					btn_GUITexture.texture = btn_Textures[1];
					if(GUI.Button(new Rect(30, 600, 120, 140), string.Empty, zoomButton))
					{
					// The first zoom press after the Aim step is done moves Aim to 2 and marks
					// Zoom, which moves the hints on to the shoot step.
					if(PlayerPrefs.GetInt("Aim") == 1)
					{
						PlayerPrefs.SetInt("Aim",2);
						movingTime = 0;
						PlayerPrefs.SetInt("Zoom",1);
					}
						gunHanddle.Zoom();
						gunHanddle.ZoomAdjust(1);
					
					}
				
				
			}
			if(game_Over)
			{
				// OnGUI can run several times per frame, so show_AD keeps OverAD from being
				// started again.
				if(show_AD)
				{
					StartCoroutine(OverAD());
					show_AD = false;
					Debug.Log("Play Button Ad");
				}
				// Centres the 587x476 panel: x = (1024 - 587)/2 = 218.5 and y = (768 - 476)/2 =
				// 146.
				GUI.DrawTexture(new Rect((originalWidth - 587f )/2, (originalHeight - 476f)/2 , 587, 476),bgGameOver);
				
				if(GUI.Button(new Rect(330, 400, 100, 100), string.Empty, restartButton))
				{
					Application.LoadLevel(Application.loadedLevel);
					// OverAD sets timeScale to 0, so it is put back to 1 for the reloaded scene.
					Time.timeScale = 1;
				}
				
				if(GUI.Button(new Rect(590, 400, 100, 100), string.Empty, menuButton))
				{
					
					if(!show_backAd)
					{
						PlayerPrefs.SetInt("Pause",1);
						show_backAd = true;
					}
					Application.LoadLevel("mainmenu");
					Time.timeScale = 1;
				}
			}
			
			if(!game_Over && !level_Complete && !game_pause && !donot_Show)
			{
				if(GUI.Button(new Rect(900, 75,89,100), string.Empty, pauseButton))
				{
					game_pause = true;
					
					// PauseAD freezes time only if the game is still paused 0.3 s later, so
					// resuming within that window leaves time running.
					StartCoroutine(PauseAD());
				}
			}
			
			if(game_pause)
			{
				
				GUI.DrawTexture(new Rect((originalWidth - 587f )/2, (originalHeight - 476f)/2 , 587, 476),bgPause);
				
				if(GUI.Button(new Rect(630, 400, 100, 100), string.Empty, resumeButton))
				{
					Time.timeScale = 1;
					game_pause = false;
				}
				if(GUI.Button(new Rect(300, 400, 100, 100), string.Empty, restartButton))
				{
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect(465, 400, 100, 100), string.Empty, menuButton))
				{
					
					if(!show_backAd)
					{
						PlayerPrefs.SetInt("Pause",1);
						show_backAd = true;
					}
					Application.LoadLevel("mainmenu");
					Time.timeScale = 1;
				}
				
			}
			
			if(level_Complete)
			{
				GUI.DrawTexture(new Rect((originalWidth - 587f )/2, (originalHeight - 476f)/2 , 587, 476),bgMissionComplete);
				if(!nextLevelOccur)
				{
					// Runs before MissionCongratesAlert, so the alert sees the advanced level:
					// finishing level 4 makes SelectLevel 5 and shows the unlock text.
					Load_NextLevel();
					nextLevelOccur = true;
				}
				MissionCongratesAlert ();
				if(GUI.Button(new Rect(300, 400, 100, 100), string.Empty, restartButton))
				{
					Time.timeScale = 1;
					// Runs before the decrement below, so it still sees the advanced SelectLevel.
					MissionCongratesDistory();
					// Undoes the advance made by Load_NextLevel, so the same level reloads: level
					// 3 completed becomes 4, then restart sets it back to 3.
					PlayerPrefs.SetInt("SelectLevel", PlayerPrefs.GetInt("SelectLevel") - 1);
					Application.LoadLevel(Application.loadedLevel);
				}
				// After level 8 is completed SelectLevel becomes 9, so the Next button is no
				// longer drawn.
				if(PlayerPrefs.GetInt("SelectLevel") <= 8 ){
					if(GUI.Button(new Rect(465, 400, 100, 100), string.Empty, nextButton))
					{
						Time.timeScale = 1;
						MissionCongratesDistory();
						Application.LoadLevel("Game");
					}
				}
				
				if(PlayerPrefs.GetInt("SelectLevel") == 8)
				{
					if(GUI.Button(new Rect(630, 400, 100, 100), string.Empty, menuButton))
					{
						if(!show_backAd)
						{
							PlayerPrefs.SetInt("Pause",1);
							show_backAd = true;
						}
						MissionCongratesDistory();
						Application.LoadLevel("mainmenu");
						Time.timeScale = 1;
					}
				}
				else
				{
					if(GUI.Button(new Rect(630, 400, 100, 100), string.Empty, menuButton))
					{
						if(!show_backAd)
						{
							PlayerPrefs.SetInt("Pause",1);
							show_backAd = true;
						}
						
						MissionCongratesDistory();
						Application.LoadLevel("mainmenu");
						Time.timeScale = 1;
					}
				
				
				}
			
				
			}
			if(!game_pause && !level_Complete && !game_Over)
			{
				
				GUI.DrawTexture(new Rect(2f, 77.5f, 205, 40),bgHealth);
				// The bar starts 6 units inside the 205-wide background, and its width equals
				// health.
				GUI.DrawTexture(new Rect(8f, 77.5f, health, 40),health_Bar);
			}
		}
		
		if(startGame && !game_pause && !game_Over && !level_Complete)
		{

			GUI.DrawTexture(new Rect(20, 170, 260, 70),enemiesBackground);
			// Shows score against EnemyCounter.Totalenemies as "Enemy:score/total"; score is not
			// changed here.
			GUI.Label(new Rect(20, 180, 100, 100), "Enemy:"+score+"/"+EnemyCounter.Totalenemies, enemiesStyle);

		}
		
		GUI.matrix = svMat; // restore matrix
	}
	
	bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}
	
	/// <summary>
	/// WaitForSeconds counts scaled time, so the delay completes only while timeScale is above 0;
	/// afterwards time is frozen until a button sets it back to 1.
	/// </summary>
	IEnumerator Game_Complete()
	{

		yield return new WaitForSeconds(0.5f);
		level_Complete = true;
		if(show_AD)
		{
			PlayerPrefs.SetInt("GameOverAd",1);
			show_AD = false;
			Debug.Log("adssssdddddddddddd comp");
		}
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// Gives the scene half a second of scaled time after death before writing "GameOverAd" and
	/// freezing.
	/// </summary>
	IEnumerator OverAD()
	{
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("GameOverAd",1);
		Debug.Log("adsssssssddddd pause");
		Time.timeScale = 0;
	}
	
	IEnumerator PauseAD()
	{
		yield return new WaitForSeconds(0.3f);
		PlayerPrefs.SetInt("GameOverAd",1);
		Debug.Log("adsssssssddddd over");
		if(game_pause)
			Time.timeScale = 0;
	}
	
	/// <summary>
	/// SelectMission values 1 to 8 pick the matching unlock routine; any other value leaves
	/// progress unchanged.
	/// </summary>
	void Load_NextLevel ()
	{
		 switch (PlayerPrefs.GetInt("SelectMission"))
			{
				case 1:
											
					Un_Lock1();
					
				break;
				
				case 2:
										
					Un_Lock2();
					
				break;
				
				case 3:
										
					Un_Lock3();
					
				break;
				
				case 4:
										
					Un_Lock4();
					
				break;
				
				case 5:
										
					Un_Lock5();
					
				break;
				
				case 6:
										
					Un_Lock6();
					
				break;
				
				case 7:
										
					Un_Lock7();
					
				break;
				
				case 8:
										
					Un_Lock8();
					
				break;
			}
		
	}
	
	/// <summary>
	/// Finds the i from 1 to 8 equal to SelectLevel, stores i+1 as the new SelectLevel and sets
	/// "Level_1_&lt;i+1&gt;" to 1; for example 3 becomes 4 and "Level_1_4" is set. A SelectLevel
	/// outside 1 to 8 changes nothing.
	/// </summary>
	void Un_Lock1 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo Hogaya.. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_1_"+(i+1),1);
					break;
				}
				
			}
	}
	
	/// <summary>
	/// Same steps as Un_Lock1, writing "Level_2_&lt;i+1&gt;"; Un_Lock3 through Un_Lock8 follow the
	/// same pattern with their own mission number in the key.
	/// </summary>
	void Un_Lock2 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo .. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_2_"+(i+1),1);
					break;
				}
				
			}
	}
	
	void Un_Lock3 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo .. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_3_"+(i+1),1);
					break;
				}
				
			}
	}
	
	void Un_Lock4 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo .. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_4_"+(i+1),1);
					break;
				}
				
			}
	}
	
	void Un_Lock5 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo .. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_5_"+(i+1),1);
					break;
				}
				
			}
	}
	
	void Un_Lock6 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo .. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_6_"+(i+1),1);
					break;
				}
				
			}
	}
	
	void Un_Lock7 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo .. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_7_"+(i+1),1);
					break;
				}
				
			}
	}
	
	void Un_Lock8 ()
	{
		for( int i=1; i<=8; i++)
			{
				
				if(PlayerPrefs.GetInt("SelectLevel") == i)
				{
					PlayerPrefs.SetInt("SelectLevel",(i+1));
					Debug.Log("Yai Lo .. §: Saved :" + (i+1));
					PlayerPrefs.SetInt("Level_8_"+(i+1),1);
					break;
				}
				
			}
	}
	
	/// <summary>
	/// Called on every GUI pass; it draws the unlock text while that mission's MissionClear key is
	/// still 0 and SelectLevel is exactly 5, at about (362, 322) in virtual space.
	/// </summary>
	void MissionCongratesAlert ()
	{
		switch (PlayerPrefs.GetInt("SelectMission"))
		{
			case 1:
				if(PlayerPrefs.GetInt("MissionClear_01") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
			
			case 2:
				if(PlayerPrefs.GetInt("MissionClear_02") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
			
			case 3:
				if(PlayerPrefs.GetInt("MissionClear_03") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
			
			case 4:
				if(PlayerPrefs.GetInt("MissionClear_04") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
			
			case 5:
				if(PlayerPrefs.GetInt("MissionClear_05") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
			
			case 6:
				if(PlayerPrefs.GetInt("MissionClear_06") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
			
			case 7:
				if(PlayerPrefs.GetInt("MissionClear_07") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
			
			case 8:
				if(PlayerPrefs.GetInt("MissionClear_08") == 0 )
				{
					if(PlayerPrefs.GetInt("SelectLevel") == 5)
					{
					    GUI.Label (new Rect (originalWidth/2 - 150, originalHeight/1.7f - 130, 400, 100), "Next Mission UnLocked ! ", textstyle);
					}
				}
			break;
		
		}
	}
	
	/// <summary>
	/// Sets the mission's MissionClear key once SelectLevel is 5 or more, which stops
	/// MissionCongratesAlert from showing the text on later completions.
	/// </summary>
	void MissionCongratesDistory ()
	{
		switch (PlayerPrefs.GetInt("SelectMission"))
		{
			case 1:
				if(PlayerPrefs.GetInt("SelectLevel") >= 5)
				{
					PlayerPrefs.SetInt("MissionClear_01",1);
				
				}
			break;
			
			case 2:
				if(PlayerPrefs.GetInt("SelectLevel") >= 5)
				{
					PlayerPrefs.SetInt("MissionClear_02",1);
					
				}
			break;
			
			case 3:
				if(PlayerPrefs.GetInt("SelectLevel") >= 5)
				{
					PlayerPrefs.SetInt("MissionClear_03",1);
					
				}
			break;
			
			case 4:
				if(PlayerPrefs.GetInt("SelectLevel")>= 5)
				{
					PlayerPrefs.SetInt("MissionClear_04",1);
					
				}
			break;
			
			case 5:
				if(PlayerPrefs.GetInt("SelectLevel") >= 5)
				{
					PlayerPrefs.SetInt("MissionClear_05",1);
					
				}
			break;
			
			case 6:
				if(PlayerPrefs.GetInt("SelectLevel") >= 5)
				{
					PlayerPrefs.SetInt("MissionClear_06",1);
					
				}
			break;
			
			case 7:
				if(PlayerPrefs.GetInt("SelectLevel") >= 5)
				{
					PlayerPrefs.SetInt("MissionClear_07",1);
					
				}
			break;
			
			case 8:
				if(PlayerPrefs.GetInt("SelectLevel") >= 5)
				{
					PlayerPrefs.SetInt("MissionClear_08",1);
					
				}
			break;

		}
	}
	
	/// <summary>
	/// Plays through the object's AudioSource via the audio property, and only when the "FX" key is
	/// 0 or was never set.
	/// </summary>
	void PlayerDeathSound()
	{
		if(PlayerPrefs.GetInt("FX") == 0)
		{
			audio.PlayOneShot(playerDeathSound);
		}
		
	}
}
