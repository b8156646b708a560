/*
 * Moves and turns a CharacterController player from two Joystick components, or from the
 * Horizontal and Vertical axes when running in the Windows editor, and picks run or idle clips on
 * the "SpartanKing" object. While playerHealth.PlayerDie is above zero, Update scales the move by
 * the dominant stick axis, then adds accumulated velocity and gravity and moves the controller. It
 * then eases the camera pivot's local position toward an offset and, only when grounded, applies
 * yaw to the player and pitch to the pivot. Clip changes are skipped while
 * DinoTriggerAttack.AttackAnim_bool is set, and OnEndGame disables both joysticks and this
 * component.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class PCRelativeControl : MonoBehaviour
{
    public Joystick moveJoystick = default;
    
    public Joystick rotateJoystick = default;
    
    public Transform cameraPivot = default;
    
    public float forwardSpeed = 4.0f;
    
    public float backwardSpeed = 1.0f;
    
    public float sidestepSpeed = 1.0f;
    
    public float jumpSpeed = 8.0f;
    
    /// <summary>
    /// Factor applied to horizontal movement while airborne; 0.25 keeps a quarter of ground speed.
    /// </summary>
    public float inAirMultiplier = 0.25f;
    
    /// <summary>
    /// Degrees per second at full stick deflection: x drives player yaw and y drives pivot pitch.
    /// </summary>
    public Vector2 rotationSpeed = new Vector2( 50, 25 );
    
    private Transform thisTransform = default;
    
    private CharacterController character = default;
    
    /// <summary>
    /// SmoothDamp state for the camera pivot, carried between frames.
    /// </summary>
    private Vector3 cameraVelocity = default;
    
    /// <summary>
    /// Fall velocity accumulated while airborne. Only y changes, and it is zeroed after any move
    /// that ends grounded.
    /// </summary>
    private Vector3 velocity = default;
    
    public AnimationClip runPlayerForwAnim = default;
    
    public AnimationClip runPlayerBackAnim = default;
    
    public AnimationClip runPlayerAimForwAnim = default;
    
    public AnimationClip runPlayerAimBackAnim = default;
    
    public AnimationClip runPlayerAimRightAnim = default;
    
    public AnimationClip runPlayerAimLeftAnim = default;
    
    public AnimationClip idlePlayerAnim = default;
    
    public AnimationClip shootFrontPlayerAnim = default;
    
    public AnimationClip deathAnim = default;
    
    public AudioClip FireSound = default;
    
    public bool startFireSound = false;
    
    private bool isEnabled = default;

    public virtual void Start()
    {
        deathAnim.wrapMode = WrapMode.Once;
        thisTransform = (Transform)GetComponent(typeof(Transform));
        character = (CharacterController)GetComponent(typeof(CharacterController));
        // If a "PlayerSpawn" object exists, the player starts at its position; otherwise it stays
        // where it was placed.
        var go = GameObject.Find("PlayerSpawn");
        if (null != (UnityEngine.Object)go)
            thisTransform.position = go.transform.position;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerForwAnim).name].layer = 10;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerBackAnim).name].layer = 11;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimForwAnim).name].layer = 12;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimBackAnim).name].layer = 13;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimRightAnim).name].layer = 14;
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)runPlayerAimLeftAnim).name].layer = 15;
        // Idle goes on layer 5, below the run clips on 10 to 15.
        GameObject.Find("SpartanKing").animation[((UnityEngine.Object)idlePlayerAnim).name].layer = 5;
    }

    public virtual void OnEndGame()
    {
        moveJoystick.Disable();
        rotateJoystick.Disable();
        // Disabling the component stops Update, so no further movement or camera changes happen.
        enabled = false;
    }

    public virtual void Update()
    {
        if (!(playerHealth.PlayerDie <= 0))
        {
            var moveDirection = default(Vector3);
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                moveDirection = thisTransform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")));
            }
            else
            {
                moveDirection = thisTransform.TransformDirection(new Vector3(moveJoystick.position.x, 0, moveJoystick.position.y));
            }
            
            // Flattens and normalises the vector so only direction remains; the magnitude comes
            // from the dominant axis below.
            moveDirection.y = 0;
            moveDirection.Normalize();
            
            var cameraDirection = Vector3.zero;
            
            var moveJoystickAbs = default(Vector2);
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                moveJoystickAbs = new Vector2(Mathf.Abs(Input.GetAxis("Horizontal")), Mathf.Abs(Input.GetAxis("Vertical")));
            }
            else
            {
                moveJoystickAbs = new Vector2(Mathf.Abs(moveJoystick.position.x), Mathf.Abs(moveJoystick.position.y));
            }
            
            // The dominant axis chooses the state. Stick (0.3, 0.8) moves forward at 4 * 0.8 = 3.2
            // units/s, and (-0.6, 0.2) sidesteps at 1 * 0.6. Equal magnitudes, including (0, 0),
            // keep the unit or zero direction and choose idle.
            if (moveJoystickAbs.y > moveJoystickAbs.x)
            {
                // A positive reading from either source counts as forward, so in the editor both
                // the stick and the axis feed this test.
                if (moveJoystick.position.y > 0 || Input.GetAxis("Vertical") > 0)
                {
                    moveDirection = moveDirection * (forwardSpeed * moveJoystickAbs.y);
                    RunForward();
                }
                else
                {
                    moveDirection = moveDirection * (backwardSpeed * moveJoystickAbs.y);
                    // When the Vertical axis reads 0, the camera offset comes from the stick at
                    // 0.75 scale; otherwise it comes from the axis directly.
                    cameraDirection.z = Input.GetAxis("Vertical") == 0 ? moveJoystick.position.y * 0.75f : Input.GetAxis("Vertical");
                    RunBackward();
                }
            }
            else if (moveJoystickAbs.y < moveJoystickAbs.x)
            {
                // A positive stick x, or any nonzero Horizontal axis in either direction, plays
                // the left clip.
                if (moveJoystick.position.x > 0 || Input.GetAxis("Horizontal") != 0)
                {
                    RunLeft();
                }
                else
                {
                    RunRight();
                }
                
                moveDirection = moveDirection * (sidestepSpeed * moveJoystickAbs.x);
                cameraDirection.x = Input.GetAxis("Horizontal") == 0 ? -moveJoystick.position.x * 0.5f : -Input.GetAxis("Horizontal");
                // In the sidestep branch, idle is cross-faded right after the left or right Play
                // call unless the attack flag is set.
                if (!DinoTriggerAttack.AttackAnim_bool)
                {
                    GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)idlePlayerAnim).name, 0.5f, PlayMode.StopAll);
                }
            }
            else
            {
                if (!DinoTriggerAttack.AttackAnim_bool)
                {
                    GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)idlePlayerAnim).name, 0.5f, PlayMode.StopAll);
                }
            }

            // While airborne, velocity.y gains Physics.gravity.y each second, and the camera z
            // target becomes -jumpSpeed * 0.25 = -2 with the default values.
            if (!character.isGrounded)
            {
                velocity.y = velocity.y + Physics.gravity.y * Time.deltaTime;
                cameraDirection.z = -jumpSpeed * 0.25f;
                moveDirection.x = moveDirection.x * inAirMultiplier;
                moveDirection.z = moveDirection.z * inAirMultiplier;
            }
            moveDirection = moveDirection + velocity;
            // Gravity is added every frame on top of velocity, so even a move on the ground pushes
            // down by gravity times deltaTime.
            moveDirection = moveDirection + Physics.gravity;
            moveDirection = moveDirection * Time.deltaTime;
            
            character.Move(moveDirection);
            
            if (character.isGrounded)
                velocity = Vector3.zero;
            
            var targetCameraPosition = cameraPivot.localPosition;
            // The pivot's x eases over 0.3 s and z over 0.5 s. cameraDirection stays zero unless a
            // branch above set it, so the pivot drifts back to the local origin on those axes.
            targetCameraPosition.x = Mathf.SmoothDamp(targetCameraPosition.x, cameraDirection.x, ref cameraVelocity.x, 0.3f);
            targetCameraPosition.z = Mathf.SmoothDamp(targetCameraPosition.z, cameraDirection.z, ref cameraVelocity.z, 0.5f);
            cameraPivot.localPosition = targetCameraPosition;
            
            var _rotationSpeed = default(Vector2);
            // Rotation applies only on the ground; the rotate stick is ignored in the air.
            if (character.isGrounded)
            {
                _rotationSpeed = rotateJoystick.position;
                _rotationSpeed.x = _rotationSpeed.x * rotationSpeed.x;
                _rotationSpeed.y = _rotationSpeed.y * rotationSpeed.y;
                // For example, stick x 0.5 * 50 gives 25 degrees/s, which at deltaTime 0.02
                // rotates the player 0.5 degrees this frame.
                _rotationSpeed = _rotationSpeed * Time.deltaTime;
                thisTransform.Rotate(0, _rotationSpeed.x, 0, Space.World);
                cameraPivot.Rotate(-_rotationSpeed.y, 0, 0);
            }
        }
    }
    
    public virtual void RunForward()
    {
        // Logs "Attack" on every call, which means every frame of forward movement.
        print("Attack");
        if (!DinoTriggerAttack.AttackAnim_bool)
            GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)runPlayerAimForwAnim).name, 0.5f, PlayMode.StopAll);
    }

    public virtual void RunBackward()
    {
        if (!DinoTriggerAttack.AttackAnim_bool)
            GameObject.Find("SpartanKing").animation.CrossFade(((UnityEngine.Object)runPlayerAimBackAnim).name, 0.5f, PlayMode.StopAll);
    }

    public virtual void RunLeft()
    {
        // Play switches to the clip instantly, unlike the cross-fades used for forward and
        // backward.
        if (!DinoTriggerAttack.AttackAnim_bool)
            GameObject.Find("SpartanKing").animation.Play(((UnityEngine.Object)runPlayerAimLeftAnim).name, PlayMode.StopAll);
    }

    public virtual void RunRight()
    {
        if (!DinoTriggerAttack.AttackAnim_bool)
            GameObject.Find("SpartanKing").animation.Play(((UnityEngine.Object)runPlayerAimRightAnim).name, PlayMode.StopAll);
    }

    public virtual void Main()
    {
    }
}
