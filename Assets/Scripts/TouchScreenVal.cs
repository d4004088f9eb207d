using UnityEngine;

public class TouchScreenVal
{
	private Rect touchArea;
	
	public TouchScreenVal(Rect area)
	{
		touchArea = area;
	}
	
	// The drag of a moving touch inside the area in this frame, zero when there is none.
	// invertY turns the screen's downward y into an upward one.
	public Vector2 OnDragDirection(bool invertY)
	{
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Moved && touchArea.Contains(touch.position))
				return new Vector2(touch.deltaPosition.x, invertY ? -touch.deltaPosition.y : touch.deltaPosition.y);
		}
		return Vector2.zero;
	}
}
