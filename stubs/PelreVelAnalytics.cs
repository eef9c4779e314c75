// Stand-in for the analytics service: events and views are logged, not sent.
using UnityEngine;

public static class PelreVelAnalytics
{
	public static void SendEvent(string category, string action, string label) => Debug.Log("analytics event " + category + " " + action + " " + label);
	public static void SendView(string view) => Debug.Log("analytics view " + view);
}
