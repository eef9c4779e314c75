// Stand-in for the app store's billing: every purchase answers unpaid; only a test sets paid.
using UnityEngine;

public static class Store
{
	public static bool paid;
	public static bool Buy(string product)
	{
		Debug.Log("store: " + product + (paid ? " paid" : " not paid"));
		return paid;
	}
}
