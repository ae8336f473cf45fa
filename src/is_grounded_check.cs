/// <summary>
/// Keeps an is_grounded flag in PlayerPrefs from wheel contacts with this collider. While a wheel
/// touches it and the is_jump_pressed flag written by the jump button is 1, it pushes the bike up.
/// Update reads the jump flag again each frame, so PlayerPrefs serves as the shared signal between
/// the two components.
/// </summary>
public class is_grounded_check : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GameObject motor_bike;
    public int is_jump_pressed;
    private void Start()
    {
        global::UnityEngine.PlayerPrefs.SetInt("is_grounded", 1);
    }
    private void Update()
    {
        this.is_jump_pressed = global::UnityEngine.PlayerPrefs.GetInt("is_jump_pressed");
    }
    private void OnCollisionStay(global::UnityEngine.Collision colliderObj)
    {
        if (colliderObj.collider.tag == "bikerearwheel" || colliderObj.collider.tag == "bikefrontwheel")
        {
            global::UnityEngine.PlayerPrefs.SetInt("is_grounded", 1);
            if (this.is_jump_pressed == 1)
            {
                this.jump_motor_bike();
            }
        }
    }
    private void OnCollisionExit(global::UnityEngine.Collision colliderObj)
    {
        if (colliderObj.collider.tag == "bikerearwheel")
        {
            global::UnityEngine.PlayerPrefs.SetInt("is_grounded", 0);
            this.is_jump_pressed = 0;
        }
    }
    private void jump_motor_bike()
    {
        // The upward force of 750 is added on each physics step the contact lasts, so holding jump
        // keeps pushing until the rear wheel leaves.
        this.motor_bike.rigidbody.AddForce(global::UnityEngine.Vector3.up * 750f);
    }
}
