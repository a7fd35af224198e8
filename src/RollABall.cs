/*
 * Pushes the rigidbody by device tilt each frame and spins the ball to match the distance it
 * travels.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour
{
	public Vector3 tilt = Vector3.zero;
	public float speed;
	private float circ; // Circumference
	private Vector3 previousPosition;

	public void Start() {
		circ = 2 * Mathf.PI * collider.bounds.extents.x;
		previousPosition = transform.position;
	}

	public void Update() {
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;

		rigidbody.AddForce(tilt * speed * Time.deltaTime);
	}

	public void LateUpdate() {
		Vector3 deltaPosition = transform.position - previousPosition;
		deltaPosition = new Vector3(deltaPosition.z, 0, -deltaPosition.x);
		// The movement is turned into a rotation about the horizontal axis perpendicular to it;
		// travelling one circumference spins the ball 360 degrees.
		transform.Rotate( deltaPosition / circ * 360, Space.World );
		previousPosition = transform.position;
	}
}
