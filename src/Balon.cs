/*
 * Releases a balloon and lets it float upward once the player's death animation is under way with
 * health at 0.
 */
using UnityEngine;

public class Balon : MonoBehaviour 
{
    public RotacjaAllinOne Rotations;
    public AnimDeathPlayer animDeathPlayer;
    public Transform balon;
    public float speed;
    bool raz;

	void Start () 
    {
	
	}
    void Update()
    {
        if (animDeathPlayer.animDeath && animDeathPlayer.etap >= 1 && animDeathPlayer.statisticsManager.health == 0)
        {
            // Detaching and disabling the second rotation run only once; after that, the balloon
            // moves along its own Y axis at speed units per second.
            if (!raz)
            {
                balon.transform.parent = null;
                Rotations.Rotations[1].enabled = false;
                raz = true;
            }

            balon.Translate(new Vector3(0, speed * Time.deltaTime, 0));
        }
    }
}
