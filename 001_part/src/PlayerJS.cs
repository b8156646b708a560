/*
 * Moves this object's CharacterController from the inputs published by a JoystickTouchJS on the
 * assigned joystick object. Each frame it yaws by rightHorizontalInput and, when grounded, moves
 * in local space by the left inputs times speed.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerJS : MonoBehaviour
{
    public GameObject joystick = default;
    
    private JoystickTouchJS joystickTouch = default;
    
    public float speed = 6f;
    
    public float gravity = 20f;
    
    private Vector3 moveDirection = Vector3.zero;

    public virtual void Start()
    {
        // The joystick object must carry a JoystickTouchJS, or the first Update has no component
        // to read.
        joystickTouch = (JoystickTouchJS)joystick.GetComponent(typeof(JoystickTouchJS));
    }

    public virtual void Update()
    {
        transform.Rotate(0, joystickTouch.rightHorizontalInput, 0);
        var controller = (CharacterController)GetComponent(typeof(CharacterController));
        if (controller.isGrounded)
        {
            moveDirection = new Vector3(joystickTouch.leftHorizontalInput, 0, joystickTouch.leftVerticalInput);
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection = moveDirection * speed;
        }
        // On the ground y is reset each frame, so gravity accumulates only while airborne.
        moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
        controller.Move(moveDirection * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
