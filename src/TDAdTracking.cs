/*
 * Register and login tracking hooks with empty bodies, so every call does nothing.
 */
using UnityEngine;
using MiniJSON;

public class TDAdTracking
{
	public static void TrackRegister(string userId)
	{
	}

	public static void TrackLogin(string userId) 
	{
	}
}
