/*
 * Moves a first-person rigidbody each physics step. Look input rotates it, and move input
 * translates it along its own axes. Jump() sets a token that a small state machine reads: one tap
 * while grounded gives an upward velocity. A second tap within the threshold toggles gravity on or
 * off.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
public class Player : MonoBehaviour 
{
	public GameObject Audio;
	public float CameraSpeed;
	public float MoveSpeed;
	public float JumpForce;
	public Rigidbody rb;
	public float test;

	void Start()
	{
           rb = GetComponent<Rigidbody>();
	}
	void FixedUpdate () 
	{

		if (transform.rotation.eulerAngles.x != 270f && transform.rotation.eulerAngles.x != 90f) 
		{
			var turn = new Vector2 (CrossPlatformInputManager.GetAxisRaw ("HorizontalLook"), CrossPlatformInputManager.GetAxisRaw ("VerticalLook"));
			// Input is divided by CameraSpeed, so a larger value turns the view more slowly.
			transform.localEulerAngles += new Vector3 (-turn.y / CameraSpeed, turn.x / CameraSpeed, 0);
		}

		if (transform.rotation.eulerAngles.x == 270f)
		{
			transform.rotation = Quaternion.Euler (transform.rotation.x - 85f, transform.localRotation.y, transform.localRotation.z);
		}
		if (transform.rotation.eulerAngles.x == 90f)
		{
			transform.rotation = Quaternion.Euler (transform.rotation.x + 85f, transform.localRotation.y, transform.localRotation.z);
		}

		var move = new Vector2(CrossPlatformInputManager.GetAxisRaw("Horizontal"), CrossPlatformInputManager.GetAxisRaw("Vertical"));
		// FixedUpdate scales by Time.deltaTime, so the speed is in units per second.
		transform.Translate(Vector3.forward * move.y * Time.deltaTime * MoveSpeed);
		transform.Translate(Vector3.right * move.x * Time.deltaTime * MoveSpeed);
		
		creator_jump_listener_FSM ();

		// With gravity off, the velocity is cleared on each step, so only Translate moves the
		// body.
		if (!gameObject.GetComponent<Rigidbody> ().useGravity) 
		{
			rb.velocity = Vector3.zero;
		}
	}

	/// <summary>
	/// Set by Jump() and cleared by the state machine when it reads it.
	/// </summary>
	bool jump_token;

	public void Jump()
	{
		jump_token = true;
	}

	/// <summary>
	/// Time of the first tap, which the second tap is measured against.
	/// </summary>
	float time;
	public float jump_toggle_treshhold = 0.4f;
	public enum CreatorJumpTogglerState { WAIT_JUMP_1, JUMP, WAIT_JUMP_2, TOGGLE };
	public CreatorJumpTogglerState CreatorJumpTogglerListerner_state;
	public void creator_jump_listener_FSM()
	{
		switch (CreatorJumpTogglerListerner_state) 
		{
		case CreatorJumpTogglerState.WAIT_JUMP_1:
			if (jump_token) 
			{
				jump_token = false;
				time = Time.time;
				// A body with gravity and zero vertical velocity counts as grounded.
				if (gameObject.GetComponent<Rigidbody>().useGravity && rb.velocity.y == 0f) 
					CreatorJumpTogglerListerner_state = CreatorJumpTogglerState.JUMP;
				else
					CreatorJumpTogglerListerner_state = CreatorJumpTogglerState.WAIT_JUMP_2;
			}
			break;
		case CreatorJumpTogglerState.JUMP:
			rb.velocity = new Vector3 (0f, JumpForce, 0f);
			CreatorJumpTogglerListerner_state = CreatorJumpTogglerState.WAIT_JUMP_2;
			break;
		case CreatorJumpTogglerState.WAIT_JUMP_2:
			if (jump_token) 
			{
				jump_token = false;
				// With a 0.4 threshold, taps at 1.0 and 1.3 toggle gravity. With no second tap by
				// 1.4, the machine waits for a new first tap.
				if ((Time.time - time) < jump_toggle_treshhold) 
					CreatorJumpTogglerListerner_state = CreatorJumpTogglerState.TOGGLE;
			}
			if ((Time.time - time) > jump_toggle_treshhold)
				CreatorJumpTogglerListerner_state = CreatorJumpTogglerState.WAIT_JUMP_1;
			break;
		case CreatorJumpTogglerState.TOGGLE:
			gameObject.GetComponent<Rigidbody> ().useGravity = !gameObject.GetComponent<Rigidbody> ().useGravity;
			// Clears any velocity from the jump so the body holds still after the toggle.
			rb.velocity = Vector3.zero;		
			CreatorJumpTogglerListerner_state = CreatorJumpTogglerState.WAIT_JUMP_1;
			break;

		default:
			break;
		}
	}
}
