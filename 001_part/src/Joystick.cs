using System;
using UnityEngine;

/// <summary>
/// A touch stick for PCRelativeControl. The first touch that begins inside touchZone (screen
/// pixels) is held; position is its offset from where it began over moveArea, each axis clamped to
/// -1..1, and goes back to zero when that finger lifts. A finger id of -1 means no finger is held.
/// </summary>
[Serializable]
public class Joystick : MonoBehaviour
{
	public Rect touchZone = default;

	public float moveArea = 60f;

	public Vector2 position = Vector2.zero;

	private int fingerId = -1;

	private Vector2 firstPosition = Vector2.zero;

	public virtual void Update()
	{
		for (var i = 0; i < Input.touchCount; i++)
		{
			var touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && fingerId == -1 && touchZone.Contains(touch.position))
			{
				fingerId = touch.fingerId;
				firstPosition = touch.position;
			}
			if (touch.fingerId != fingerId)
				continue;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				fingerId = -1;
				position = Vector2.zero;
			}
			else
			{
				position.x = Mathf.Clamp((touch.position.x - firstPosition.x) / moveArea, -1, 1);
				position.y = Mathf.Clamp((touch.position.y - firstPosition.y) / moveArea, -1, 1);
			}
		}
	}

	/// <summary>
	/// Centres the stick and stops its Update.
	/// </summary>
	public virtual void Disable()
	{
		position = Vector2.zero;
		enabled = false;
	}
}
