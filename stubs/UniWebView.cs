// Stand-in for the UniWebView plug-in: loading and showing the page only log.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public string url;
	public bool Loaded;
	public void Load() => Debug.Log("web view loads " + url);
	public void Show() => Debug.Log("web view shown");
}
