/*
 * Sets the scene's skybox and fog in Start from the SelectMission value written by the menus:
 * missions 1 and 2 sunny, 3 weather, 4 night, 5 evening, 8 fogless, and any other value the
 * default.
 */
using UnityEngine;

public class SkyBoxChange : MonoBehaviour {
	
	public Material defaultSkybox;
	public Material withoutFog_Skybox;
	public Material weatherSkybox;
	public Material nightSkybox;
	public Material sunnySkybox;
	public Material eveningSkybox;
	
	public void Start () {
	
	
	if(PlayerPrefs.GetInt("SelectMission") == 1 || PlayerPrefs.GetInt("SelectMission") == 2)
		RenderSettings.skybox = sunnySkybox;
	else if(PlayerPrefs.GetInt("SelectMission") == 3)
		RenderSettings.skybox = weatherSkybox;
	else if(PlayerPrefs.GetInt("SelectMission") == 4)
		RenderSettings.skybox = nightSkybox;
	else if(PlayerPrefs.GetInt("SelectMission") == 5)
		RenderSettings.skybox = eveningSkybox;
	else if(PlayerPrefs.GetInt("SelectMission") == 8)
		RenderSettings.skybox = withoutFog_Skybox;
	else
		RenderSettings.skybox = defaultSkybox;
		
		
		// Fog is on only for missions 6 and 7, which use the default skybox.
		if(PlayerPrefs.GetInt("SelectMission") > 5 && PlayerPrefs.GetInt("SelectMission") < 8)
			RenderSettings.fog = true;
		else
			RenderSettings.fog = false;
	}
	
	public void Update () {

	}
}
