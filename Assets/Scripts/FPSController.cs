using UnityEngine;

public class FPSController : MonoBehaviour
{
	public float sensitivity = 0.1f; // degrees of turn for each pixel of drag
	public float minimumY = -60f;
	public float maximumY = 60f;
	
	float rotationX;
	float rotationY;
	Quaternion originalRotation;
	
	void Start()
	{
		originalRotation = transform.rotation;
	}
	
	// Turns the view by the drag: x turns left and right, y looks up and down within the limits.
	public void Aim(Vector2 drag)
	{
		rotationX = rotationX + drag.x * sensitivity;
		rotationY = Mathf.Clamp(rotationY + drag.y * sensitivity, minimumY, maximumY);
		transform.rotation = originalRotation * Quaternion.Euler(-rotationY, rotationX, 0);
	}
}
