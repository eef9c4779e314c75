/*
 * Saves this skin texture through the first NativeSaveImage found, then loads that saver's web
 * view at its home URL and shows it.
 */
using UnityEngine;

public class SkinUploader : MonoBehaviour {

	public Texture2D skin = null;

	public void UploadTexture()
	{
		Debug.Log("Uploading skin " + skin.name);
		NativeSaveImage saver = FindObjectOfType<NativeSaveImage>();
		saver._NativeSaveImage(skin);

		UniWebView webView = saver.webView.GetComponent<UniWebView>();
		webView.url = saver.webView.GetComponent<MyWebViewGameObject>().homeURL;
		webView.Load();
		webView.Show();
	}
}
