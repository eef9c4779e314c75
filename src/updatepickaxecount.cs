using UnityEngine;

public class updatepickaxecount : MonoBehaviour 
{
	public TapManager tapm;
	tk2dTextMesh text;

	// Use this for initialization
	void Start () 
	{
		text = GetComponent<tk2dTextMesh> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Set the text only when the count changes, and skip while tapm is unassigned.
		if (tapm != null && text.text != tapm.pickAxeAmout.ToString ())
			text.text = tapm.pickAxeAmout.ToString ();
	}
}
