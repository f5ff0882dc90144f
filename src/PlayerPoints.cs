/*
 * Holds the player's point count as one public integer field.
 */
using UnityEngine;

public class PlayerPoints : MonoBehaviour
{
	public int		point;
}
