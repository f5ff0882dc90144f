/*
 * Holds a list of behaviours; Scenes fills it with two Animators.
 */
using UnityEngine;
using System.Collections.Generic;

public class RotacjaAllinOne : MonoBehaviour
{
	public List<Behaviour>	Rotations;
}
