/*
 * Holds one public level number, IdLevel, which starts at 1.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
	public int		IdLevel = 1;
}
