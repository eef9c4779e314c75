using UnityEngine;
using System.Runtime.InteropServices;

public class NativeSaveImage : MonoBehaviour {
	
	public GameObject webView = null;
	#if UNITY_IOS
	[DllImport ("__Internal")]
	static extern void imageManager();
	#endif
	public void _NativeSaveImage (Texture2D skin) 
	{
		#if UNITY_IOS
		
		UniWebView UniWebViewSc	= webView.GetComponent<UniWebView>();
		UniWebViewSc.Loaded		= false;
		
		imageManager();
		
		#endif
	}
}
