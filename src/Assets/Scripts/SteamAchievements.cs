using UnityEngine;

public class SteamAchievements : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}


	/// <summary>
	/// Static, so it can be called without finding this component in the scene.
	/// </summary>
	public static void setAchievement(string achievement) 
	{

	}




}
