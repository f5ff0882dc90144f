/*
 * Holds the current wind value, which WindMenager moves toward its strength.
 */
using UnityEngine;

public class Wind : MonoBehaviour
{
	public float	WindInGame;
}
