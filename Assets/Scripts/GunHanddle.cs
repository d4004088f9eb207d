using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public AudioClip shootSound;
	public float fireRate = 0.5f;
	public float normalFOV = 60;
	public float zoomFOV = 20;
	public float minZoomFOV = 5;
	public float maxZoomFOV = 30;
	public float zoomStep = 5;
	
	private float nextFire;
	private bool isZoomed;
	private RaycastHit hit;
	
	// Fires along the player's view, at most once each fireRate seconds. A hit enemy goes.
	public void Shoot()
	{
		if(Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			if(PlayerPrefs.GetInt("FX") == 0)
				audio.PlayOneShot(shootSound);
			
			if(Physics.Raycast(transform.position, transform.forward, out hit, Mathf.Infinity))
			{
				if(hit.transform.tag == "Enemy")
				{
					Destroy(hit.transform.gameObject);
					FPSInputController.score += 1;
				}
			}
		}
	}
	
	// Scope in or out.
	public void Zoom()
	{
		isZoomed = !isZoomed;
		camera.fieldOfView = isZoomed ? zoomFOV : normalFOV;
	}
	
	// Narrows the scope's field of view by that many steps, within its limits.
	public void ZoomAdjust(int steps)
	{
		zoomFOV = Mathf.Clamp(zoomFOV - steps * zoomStep, minZoomFOV, maxZoomFOV);
		if(isZoomed)
			camera.fieldOfView = zoomFOV;
	}
}
