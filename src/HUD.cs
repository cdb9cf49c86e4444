/*
 * Holds one static game-over flag, shared rather than per instance.
 */
using UnityEngine;

public class HUD : MonoBehaviour
{
	public static bool GameOver;
}
