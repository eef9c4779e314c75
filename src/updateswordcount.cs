using UnityEngine;

public class updateswordcount : MonoBehaviour {
	public TapManager tapm;
	tk2dTextMesh text;
	
	// Use this for initialization
	void Start () {
		text = GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
		// Compare first so the text is not reassigned every frame.
		if (tapm != null && text.text != tapm.swordAmount.ToString())
			text.text = tapm.swordAmount.ToString();
	}
}
