using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
	public float	SpeedV;

	void Update ()
	{
		// Game time runs at the stored "TimeScale": 0 in the menu, 1 in play.
		transform.position += new Vector3(0.0f,SpeedV*PlayerPrefs.GetFloat("TimeScale")*Time.deltaTime,0.0f);
	}
}
