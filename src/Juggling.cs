/*
 * Ends a round when a ball hits "Plane": it plays the crash sound, raises the static death flags
 * and hides both balls.
 */
using UnityEngine;

public class Juggling : MonoBehaviour 
{
	public static bool PlayerDie = false;
	public static bool PlayerDie1;
	public GameObject Ball1;
	public GameObject Ball2;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// This is static, so hits from every Juggling instance add up; PlayerDeath sets it back to
	/// zero on the third hit.
	/// </summary>
	static int count;
	void OnCollisionEnter(Collision collision)
	{

		if (collision.gameObject.name == "Plane") 
		{
			GameObject.Find ("Main Camera").GetComponent<AudioController> ().PlayCrashSound ();
			PlayerDie = true;
			PlayerDie1 = true;

			Ball1.SetActive (false);
			Ball2.SetActive (false);
			count++;
			PlayerDeath ();
		}
	}	
	void PlayerDeath()
	{
		if (count == 3) 
		{
		
			count = 0;
		}
	}
}
