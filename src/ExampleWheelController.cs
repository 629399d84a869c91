using UnityEngine;

public class ExampleWheelController : MonoBehaviour {
	public float acceleration;

	public Renderer motionVectorRenderer;

	/// <summary>
	/// The property ID is cached once, so the shader string is not hashed again every frame.
	/// </summary>
	static class Uniforms {
		internal static readonly int _MotionAmount = Shader.PropertyToID( "_MotionAmount" );
	}

	Rigidbody m_Rigidbody;

	void Start() {
		m_Rigidbody = GetComponent<Rigidbody>();
		// The default angular velocity cap is much lower; raising it lets the wheel spin up to 100
		// rad/s.
		m_Rigidbody.maxAngularVelocity = 100.0f;
	}

	void Update() {
		if (Input.GetKey( KeyCode.UpArrow )) {
			m_Rigidbody.AddRelativeTorque( new Vector3( -1.0f * acceleration, 0.0f, 0.0f ), ForceMode.Acceleration );
		} else if (Input.GetKey( KeyCode.DownArrow )) {
			m_Rigidbody.AddRelativeTorque( new Vector3( 1.0f * acceleration, 0.0f, 0.0f ), ForceMode.Acceleration );
		}

		// Scaled down and clamped to ±0.25 below; for example, 20 rad/s gives 0.2, and 50 rad/s is
		// capped at 0.25.
		var motionForMaterial = -m_Rigidbody.angularVelocity.x / 100.0f;

		// Note that the recorded motion vectors render does not write motion vectors for inactive renderers.
		// The _MotionAmount value will remain whatever was last set unless it's set back to zero prior to setting
		// the flag that makes the Motion Vectors render deactivate the renderer. The result being that the velocity
		// buffer motion amount will also remain the same.
		//
		// This isn't an issue in this example, but for something more complex it's a good idea to avoid the drawing
		// updating motion when it's not rendered.
		if (motionVectorRenderer) {
			motionVectorRenderer.material.SetFloat( Uniforms._MotionAmount, Mathf.Clamp( motionForMaterial, -0.25f, 0.25f ) );
		}
	}
}
