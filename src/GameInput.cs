/*
 * Hides the difference between touch and mouse input. On mobile only the first touch counts;
 * elsewhere the "Fire1" button and mouse axes are used. CameraController combines InputIsDown,
 * IsOverUI and DeltaPosition to pan.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public static class GameInput  {
	
	//InputDown
	public static bool InputDown()
	{
		if (Application.isMobilePlatform)
		{
			if (Input.touchCount > 0)
				if (Input.GetTouch(0).phase == TouchPhase.Began)
					return true;
			return false;
		}
		else
		{
			return Input.GetButtonDown("Fire1");
		}
	}
    //InputUp
    public static bool InputUp() {
        if (Application.isMobilePlatform)
        {
            bool state = Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled);

            if (state)
                Debug.LogError("INPUT UP");

			return state;
        }
        else
        {
            return  Input.GetButtonUp("Fire1");
        }
    }

    public static bool InputIsDown()
    {
        // On touch, the frame a finger lands (Began) and the frame it lifts (Ended) both read
        // false; only Moved or Stationary count.
        if (Application.isMobilePlatform)
        {
            if (Input.touchCount > 0)
                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary)
                    return true;
            return false;
        }
        else
        {
            return Input.GetButton("Fire1");
        }
    }

    public static Vector3 InputPosition()
    {
        // Callers need at least one touch on mobile, since otherwise GetTouch(0) has no touch to
        // return.
        if (Application.isMobilePlatform)
            return Input.GetTouch(0).position;
        else
            return Input.mousePosition;
    }

    public static bool IsOverUI()
    {
		if (Application.isMobilePlatform)
        {
			if (Input.touchCount > 0)
				return EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId);
			else
				return false;
        }
        else
		return EventSystem.current.IsPointerOverGameObject();
    }

    public static Vector3 DeltaPosition()
    {
        if(Application.isMobilePlatform)
        {
            Touch t = Input.GetTouch(0);
            // Rescales the touch delta to this frame's length: a 0.02 s frame over a 0.04 s touch
            // delta gives 0.5. A zero, infinite or NaN factor falls back to 1.
            float f = Time.deltaTime / t.deltaTime;
            if (f == 0 || float.IsNaN(f) || float.IsInfinity(f))
                f = 1f;
            Vector2 vector2 = t.deltaPosition * f;
            // Screen y maps onto world z, with no vertical component.
            return new Vector3(vector2.x, 0, vector2.y);
        }
        return new Vector3(Input.GetAxis("Mouse X"), 0, Input.GetAxis("Mouse Y"));
    }

    public static List<RaycastResult> GetUIRaycastResult()
    {
        PointerEventData e = new PointerEventData(EventSystem.current);
        // Casts at the current pointer position and returns every UI hit.
        e.position = InputPosition();

        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(e, results);
        return results;
    }

}
