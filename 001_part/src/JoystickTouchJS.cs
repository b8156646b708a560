/*
 * Splits touches by screen half into two virtual sticks: a touch that begins on the left half
 * becomes the movement finger, and one that begins on the right half becomes the rotation finger.
 * Each finger is tracked by its finger id, stored as a string, until it ends or is cancelled.
 * Every frame Update runs the movement pass and then the rotation pass, and each pass loops over
 * all current touches. The passes write the public left and right input fields for other
 * components to read, and movement cross-fades clips on the object named "SpartanKing". Start
 * assigns each run and idle clip its own animation layer.
 */
using System;
using UnityEngine;

[Serializable]
public class JoystickTouchJS : MonoBehaviour
{
    /// <summary>
    /// Finger id of the touch driving rotation, kept as text. Empty means no finger is claimed, and
    /// a new right-half touch is accepted only while it is empty.
    /// </summary>
    private string rightFingerID = string.Empty;
    
    private string leftFingerID = string.Empty;
    
    /// <summary>
    /// Screen position where the movement finger first landed. Offsets are measured from here, so
    /// the stick centre is wherever the finger touches down.
    /// </summary>
    private Vector2 leftFirstPosition = Vector2.zero;
    
    /// <summary>
    /// Movement outputs are written only when the drag passes moveArea, so they hold ±0.2
    /// horizontally, ±0.5 vertically, or 0 after release. Inside the area they keep their previous
    /// value.
    /// </summary>
    public float leftHorizontalInput = 0F;
    
    public float rightHorizontalInput = 0F;
    
    public float leftVerticalInput = 0F;
    
    public float rightVerticalInput = 0F;
    
    /// <summary>
    /// Dead-zone half-width in pixels, measured per axis from leftFirstPosition. A drag beyond it
    /// on an axis triggers a run on that axis.
    /// </summary>
    public float moveArea = 60f;
    
    public AnimationClip runPlayerBackAnim = default;
    
    public AnimationClip runPlayerAimForwAnim = default;
    
    public AnimationClip runPlayerAimBackAnim = default;
    
    public AnimationClip runPlayerAimRightAnim = default;
    
    public AnimationClip runPlayerAimLeftAnim = default;
    
    public AnimationClip idlePlayerAnim = default;
    
    public AnimationClip shootFrontPlayerAnim = default;
    
    public AnimationClip deathAnim = default;
    
    public AnimationClip runPlayerForwAnim = default;

    public virtual void Start()
    {
        // Each clip gets its own layer from 10 to 16. In Unity's legacy Animation, higher layers
        // take priority, so idle on 16 outranks the run clips.
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerForwAnim).name].layer = 10;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerBackAnim).name].layer = 11;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimForwAnim).name].layer = 12;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimBackAnim).name].layer = 13;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimRightAnim).name].layer = 14;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimLeftAnim).name].layer = 15;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)idlePlayerAnim).name].layer = 16;
    }

    public virtual void Update()
    {
        // The left half moves and the right half rotates.
        JoystickMovement();
        JoystickRotation();
    }

    public virtual void JoystickMovement()
    {
        var i = 0;
        while(i < Input.touchCount)
        {
            // Receives the parsed left finger id for this touch.
            var LeftFingerIDInt = default(int);
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                // Uses integer division of Screen.width, so on a 1280-wide screen any x below 640
                // counts as left. A touch is claimed only when no left finger is held, so a second
                // left touch is ignored.
                if (!(Input.GetTouch(i).position.x >= Screen.width / 2) && string.Empty == leftFingerID)
                {
                    leftFirstPosition = Input.GetTouch(i).position;
                    leftFingerID = Input.GetTouch(i).fingerId.ToString();
                }
            }
            
            if (Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary)
            {
                if (!(Input.GetTouch(i).position.x >= Screen.width / 2))
                {
                    // TryParse fails while leftFingerID is empty, so moves are ignored until a
                    // left finger has been claimed.
                    if (int.TryParse(leftFingerID, out LeftFingerIDInt) && Input.GetTouch(i).fingerId == LeftFingerIDInt)
                    {
                        var X = Input.GetTouch(i).position.x - leftFirstPosition.x;
                        var Y = Input.GetTouch(i).position.y - leftFirstPosition.y;
                        // Checks run in the order right, left, up, down, so horizontal overflow
                        // wins and only one axis updates per touch per frame. With moveArea 60, an
                        // offset of (80, 90) clamps X to 60, plays RunRight and sets
                        // leftHorizontalInput = 0.2 * 60/60 = 0.2, and Y is never examined.
                        if (!(X > moveArea))
                        {
                            if (!(X < -moveArea))
                            {
                                if (!(Y > moveArea))
                                {
                                    // Y clamped to -moveArea and divided by moveArea gives -1, so
                                    // leftVerticalInput becomes -0.5.
                                    if (Y < -moveArea)
                                    {
                                        Y = -moveArea;
                                        RunBackward();
                                        Y = Y / moveArea;
                                        leftVerticalInput = 0.5f * Y;
                                    }
                                }
                                else
                                {
                                    Y = moveArea;
                                    RunForward();
                                    Y = Y / moveArea;
                                    leftVerticalInput = 0.5f * Y;
                                }
                            }
                            else
                            {
                                X = -moveArea;
                                RunLeft();
                                X = X / moveArea;
                                leftHorizontalInput = 0.2f * X;
                            }
                        }
                        else
                        {
                            X = moveArea;
                            RunRight();
                            X = X / moveArea;
                            leftHorizontalInput = 0.2f * X;
                        }
                    }
                }
            }
            else
            {
                // Runs for any touch that is neither moving nor stationary, on either half. A
                // touch that began, ended or was cancelled this frame therefore cross-fades to
                // idle.
                Idle();
            }
            
            // Touches that are still active skip the release step.
            if (Input.GetTouch(i).phase != TouchPhase.Ended)
            {
                if (Input.GetTouch(i).phase != TouchPhase.Canceled)
                {
                    i++;
                    continue;
                }
            }
            
            // Only the claimed finger clears the inputs and frees the slot. Its release position
            // is not checked, so a finger dragged across the midpoint still releases.
            if (int.TryParse(leftFingerID, out LeftFingerIDInt))
            {
                if (Input.GetTouch(i).fingerId == int.Parse(leftFingerID) && leftFingerID != string.Empty)
                {
                    leftVerticalInput = 0;
                    leftHorizontalInput = 0;
                    leftFingerID = string.Empty;
                }
            }
            
            i++;
        }
    }

    public virtual void JoystickRotation()
    {
        var i = 0;
        while(i < Input.touchCount)
        {
            var RightFingerIDInt = default(int);
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                // Requires strictly right of the midpoint, while the movement pass requires
                // strictly left, so a touch exactly at Screen.width / 2 is claimed by neither.
                if (!(Input.GetTouch(i).position.x <= Screen.width / 2) && string.Empty == rightFingerID)
                {
                    rightFingerID = Input.GetTouch(i).fingerId.ToString();
                }
            }
            
            if (Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary)
            {
                // A claimed finger that drifts onto the left half stops updating and leaves its
                // last values in place.
                if (!(Input.GetTouch(i).position.x <= Screen.width / 2))
                {
                    if (int.TryParse(rightFingerID, out RightFingerIDInt))
                    {
                        if (Input.GetTouch(i).fingerId == int.Parse(rightFingerID))
                        {
                            // Lerps from 0 toward this frame's finger delta with t = deltaTime *
                            // 30, which Mathf.Lerp clamps to 1. At 60 fps t is 0.5, so a 10-pixel
                            // vertical move gives rightVerticalInput 5. At 30 fps or slower t
                            // reaches 1 and the raw delta is used.
                            var XYaxix = 0f;
                            XYaxix = Mathf.Lerp(XYaxix, Input.GetTouch(i).deltaPosition.y, Time.deltaTime * 30);
                            var YXaxix = 0f;
                            YXaxix = Mathf.Lerp(YXaxix, Input.GetTouch(i).deltaPosition.x, Time.deltaTime * 30);
                            rightVerticalInput = 1 * XYaxix;
                            rightHorizontalInput = 1 * YXaxix;
                        }
                    }
                }
            }
            
            if (Input.GetTouch(i).phase != TouchPhase.Ended)
            {
                if (Input.GetTouch(i).phase != TouchPhase.Canceled)
                {
                    i++;
                    continue;
                }
            }
            
            // Releasing the claimed right finger zeroes both rotation inputs and frees the slot
            // for the next right-half touch.
            if (int.TryParse(rightFingerID, out RightFingerIDInt))
            {
                if (Input.GetTouch(i).fingerId == int.Parse(rightFingerID))
                {
                    if (rightFingerID != string.Empty)
                    {
                        rightVerticalInput = 0;
                        rightHorizontalInput = 0;
                        rightFingerID = string.Empty;
                    }
                }
            }
            
            i++;
        }
    }

    /// <summary>
    /// Plays the aim-forward clip, not runPlayerForwAnim, with a 0.5 s fade that stops all other
    /// clips.
    /// </summary>
    public virtual void RunForward()
    {
        GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)runPlayerAimForwAnim).name, 0.5f, PlayMode.StopAll);
    }

    public virtual void RunBackward()
    {
        GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)runPlayerAimBackAnim).name, 0.5f, PlayMode.StopAll);
    }

    public virtual void RunRight()
    {
        GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)runPlayerAimRightAnim).name, 0.5f, PlayMode.StopAll);
    }

    public virtual void RunLeft()
    {
        GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)runPlayerAimLeftAnim).name, 0.5f, PlayMode.StopAll);
    }

    public virtual void Idle()
    {
        // Idle fades in over 0.2 s, faster than the 0.5 s run fades.
        GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)idlePlayerAnim).name, 0.2f, PlayMode.StopAll);
    }

    public virtual void Main()
    {
    }
}
