using UnityEngine;

/// <summary>
/// Both callbacks are empty, so attaching this has no effect.
/// </summary>
public class Help : MonoBehaviour {


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
