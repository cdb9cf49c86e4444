using UnityEngine;

public class TriggerEnter : MonoBehaviour
{
	public static int Score;

	// Each ball that passes through the trigger scores one.
	void OnTriggerEnter (Collider other)
	{
		Score++;
	}
}
