/*
 * Gives the Rigidbody a random spin on each axis at Start, and can stop it and restore that same
 * spin.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]

public class RandomSpin : MonoBehaviour {

	[HideInInspector] public float minAngularVelocity;
	[HideInInspector] public float maxAngularVelocity;
	private Vector3 randomAngularVelocity;

	// Use this for initialization
	void Start () {

		// Each axis draws a magnitude between the two limits and then gets a random sign; e.g.
		// limits 1 and 3 give values in -3 to -1 or 1 to 3.
		randomAngularVelocity.x = Random.Range(minAngularVelocity, maxAngularVelocity);
		randomAngularVelocity.y = Random.Range(minAngularVelocity, maxAngularVelocity);
		randomAngularVelocity.z = Random.Range(minAngularVelocity, maxAngularVelocity);
	
		if (Random.value < 0.5f)
			randomAngularVelocity.x *= -1;
		if (Random.value < 0.5f)
			randomAngularVelocity.y *= -1;
		if (Random.value < 0.5f)
			randomAngularVelocity.z *= -1;


		GetComponent<Rigidbody>().angularVelocity = randomAngularVelocity;
	}

    public void Pause()
    {
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
    }

    /// <summary>
    /// Restores the stored spin rather than drawing a new one.
    /// </summary>
    public void Resume()
    {
        GetComponent<Rigidbody>().angularVelocity = randomAngularVelocity;
    }
}
