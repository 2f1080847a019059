/*
 * Moves the camera across the x–z plane, either easing toward a followed transform or panning by
 * drag input, then clamps both the goal point and the final position into fixed bounds each
 * LateUpdate. Most static methods act on the instance stored in Awake, so that Awake must have run
 * first. The static mTarget takes priority over dragging.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{

    public static CameraController instance;
    private const float mSpeed = 5;
    private static Transform mTarget = null;
    private Vector3 to;
    public bool LockOverUI = true;
    /// <summary>
    /// Bounds on x run from left to right (default -20 to 3) and on z from down to up (default -10
    /// to 12).
    /// </summary>
    public float right = 3, left = -20, down = -10, up = 12;

    private void Awake()
    {
        instance = this;
        to = transform.position;
    }

    public static void SetStatus(bool state)
    {
        instance.enabled = state;
    }

    public static void SetPosition(Vector3 pos)
    {
        instance.transform.position = pos;
    }

    public static void SetToPosition(Vector3 pos)
    {
        instance.to = pos;
    }

    public static void SetTarget(Transform target)
    {
        mTarget = target;
    }


    public static void SetNoTarget()
    {
        mTarget = null;
        // Resetting the goal to the current spot stops the camera where it is instead of gliding
        // on to an old goal.
        instance.to = instance.transform.position;
    }

    void LateUpdate()
    {
        if (mTarget)
        {
            // Keeps the camera's own height and places it 5 units toward negative z from the
            // target.
            to = new Vector3(mTarget.position.x, transform.position.y, mTarget.position.z - 5);
        }
        else
        {
            if (GameInput.InputIsDown())
            {
                // Returns before the easing and clamping below, so the camera holds completely
                // still that frame.
                if (ManagerUI.IsBlackScreenActive)
                    return;

                if (LockOverUI)
                {
                    if (!GameInput.IsOverUI())
                        to -= GameInput.DeltaPosition() * (Application.isMobilePlatform ? Time.smoothDeltaTime : 1);
                }
                else
                {
                    to -= GameInput.DeltaPosition() * (Application.isMobilePlatform ? Time.smoothDeltaTime : 1);
                }
            }
        }
        // At a 0.02 s frame the step fraction is 0.1 when panning freely and 0.03 when following a
        // target.
        transform.position = Vector3.Lerp(transform.position, to, mTarget ? Time.smoothDeltaTime * mSpeed * 0.3f : Time.smoothDeltaTime * mSpeed);
        to = new Vector3(Mathf.Clamp(to.x, left, right), Camera.main.transform.position.y, Mathf.Clamp(to.z, down, up));
        transform.position = new Vector3(Mathf.Clamp(Camera.main.transform.position.x, left, right), Camera.main.transform.position.y, Mathf.Clamp(Camera.main.transform.position.z, down, up));
    }
}
