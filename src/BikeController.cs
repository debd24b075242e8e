using UnityEngine;


/// <summary>
/// Sits on the bike's body and applies, each physics step, the actions that the control buttons
/// hold: leaning turns the body, accelerating turns the rear wheel, braking stops it.
/// </summary>
public class BikeController : MonoBehaviour {
	public Rigidbody2D rearWheel;
	public float leanTorque;
	public float wheelTorque;
	private Rigidbody2D body;
	private bool leaningBack;
	private bool leaningForward;
	private bool braking;
	private bool accelerating;

	void Start () {
		body = GetComponent<Rigidbody2D> ();
	}

	/// <summary>
	/// Positive torque turns counter-clockwise: leaning back lifts the front of a bike riding to
	/// the right, and the rear wheel rolls it forward by turning clockwise.
	/// </summary>
	void FixedUpdate () {
		if (leaningBack) {
			body.AddTorque (leanTorque);
		}
		if (leaningForward) {
			body.AddTorque (-leanTorque);
		}
		if (accelerating) {
			rearWheel.AddTorque (-wheelTorque);
		}
		if (braking) {
			rearWheel.angularVelocity = 0;
		}
	}

	public void doLeanBack(){
		leaningBack = true;
	}

	public void stopLeanBack(){
		leaningBack = false;
	}

	public void doLeanForward(){
		leaningForward = true;
	}

	public void stopLeanForward(){
		leaningForward = false;
	}

	public void doBrake(){
		braking = true;
	}

	public void stopBrake(){
		braking = false;
	}

	public void doAccelerate(){
		accelerating = true;
	}

	public void stopAccelerate(){
		accelerating = false;
	}
}
